// Stand-in for the Unity engine: input as the host sets it. Down and up events last one frame; a touch
// that began or moved is Stationary in later frames until it ends or is cancelled.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttonsDown = new HashSet<string>(), buttonsUp = new HashSet<string>();
        static readonly List<Touch> touchList = new List<Touch>();
        static bool mouseDown, mouseUp;

        // Screen pixels, origin bottom-left; set by the host.
        public static Vector3 mousePosition;

        public static Touch[] touches { get { return touchList.ToArray(); } }

        /// <summary>
        /// An axis never set reads 0 here, while Unity throws an ArgumentException for an axis that
        /// is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
        public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
        public static bool GetButtonUp(string buttonName) { return buttonsUp.Contains(buttonName); }
        /// <summary>
        /// Only button 0 can report down or up here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static void SetButton(string buttonName, bool down) { (down ? buttonsDown : buttonsUp).Add(buttonName); }

        public static void SetMouseButton(bool down) { if (down) mouseDown = true; else mouseUp = true; }

        public static void SetTouch(int fingerId, TouchPhase phase, Vector2 position)
        {
            var touch = new Touch { fingerId = fingerId, phase = phase, position = position };
            int i = touchList.FindIndex(t => t.fingerId == fingerId);
            if (i < 0) touchList.Add(touch); else touchList[i] = touch;
        }

        internal static void EndFrame()
        {
            buttonsDown.Clear();
            buttonsUp.Clear();
            mouseDown = mouseUp = false;
            touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < touchList.Count; i++)
                touchList[i] = new Touch { fingerId = touchList[i].fingerId, position = touchList[i].position, phase = TouchPhase.Stationary };
        }
    }
}

// Stand-in for the Unity engine: the components and assets the scripts use. No physics, no renderer:
// the host sets what physics would report, and what would be drawn or heard is recorded or printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        // Screen pixels, origin bottom-left.
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;

        public void Play() { Console.WriteLine("AudioSource.Play " + (clip ? clip.name : "(no clip)")); }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public Vector3 centerOfMass;
        // The forces added in the last physics step, with where they act.
        public readonly List<KeyValuePair<Vector3, Vector3>> forces = new List<KeyValuePair<Vector3, Vector3>>();

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            forces.Add(new KeyValuePair<Vector3, Vector3>(force, position));
        }
    }

    public class Collider : Component { }

    public struct WheelHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.2f;
        public float motorTorque, brakeTorque, steerAngle;
        // Set by the host in place of physics: wheel speed, and the ground contact (none while its
        // collider is null).
        public float rpm;
        public WheelHit contact;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = contact;
            return contact.collider != null;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}

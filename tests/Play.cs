using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example host's scenes through its commands, from a clean start.
public abstract class Play
{
    protected Play()
    {
        if (Application.buildScene == null) Host.Start();
        foreach (var t in Input.touches) Input.SetTouch(t.fingerId, TouchPhase.Ended, t.position);
        Input.SetAxis("Vertical", 0);
        Time.timeScale = 1;
        PlayerPrefs.values.Clear();
        crash.hp = 6000;
        zaman.Star = 0;
        zaman.BusSayac = 0;
        Run("wheel touch", "mouse 0 0");
    }

    protected static void Run(params string[] lines) { foreach (var line in lines) Host.Run(line); }

    // What the commands print.
    protected static string Output(params string[] lines)
    {
        var old = Console.Out;
        var s = new StringWriter();
        Console.SetOut(s);
        try { Run(lines); } finally { Console.SetOut(old); }
        return s.ToString();
    }

    protected static GameObject Obj(string name) { return PlayerLoop.scene.First(o => o.name == name); }

    protected static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }

    protected static CarControl Bus { get { return Get<CarControl>("Car"); } }

    protected static GUI.Drawn Drawn(string kind, string text = null)
    {
        return GUI.drawn.FirstOrDefault(d => d.kind == kind && (text == null || d.text.StartsWith(text)));
    }

    // Loads a level and parks the bus on it; the round ends on that frame.
    protected static void Park(int level)
    {
        Run("load level" + level, "frames 1", "ground Park", "frames 2");
    }
}

// The host's part, in place of Unity: builds the scenes in code, reads commands from standard input,
// runs frames through the stand-in's player loop and prints what the screen and the game state show.
// All coordinates here are screen pixels with the origin top-left, like GUI rects.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Invariant culture makes "1.5" parse and print the same way whatever the system locale is.
    /// </summary>
    static readonly CultureInfo inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// Wheels are always listed FL, FR, RL, RR. BuildLevel, Wheels and the per-wheel numbers of the
    /// ground command all depend on this order.
    /// </summary>
    static readonly string[] wheelNames = { "WheelFL", "WheelFR", "WheelRL", "WheelRR" };
    /// <summary>
    /// This is read only when a level is built, so a wheel command takes effect at the next load.
    /// It starts false, which gives the touch wheel.
    /// </summary>
    static bool mouseWheel;

    /// <summary>
    /// Main runs one command per input line until input ends.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    // The build list: 0 levelMenu, 1..30 level1..level30, then menupu3 and Final. Play starts in menupu3.
    public static void Start()
    {
        // This gives index 0 for levelMenu, 1 to 30 for level1 to level30, 31 for menupu3 and 32
        // for Final, so "load 31" and "load menupu3" are the same.
        Application.levels = new[] { "levelMenu" }.Concat(Enumerable.Range(1, 30).Select(n => "level" + n)).Concat(new[] { "menupu3", "Final" }).ToArray();
        // This must be set before the first load, because LoadPending calls buildScene.
        Application.buildScene = Build;
        // LoadLevel only marks the scene as pending, so LoadPending is called here to build the
        // menu before the first command is read.
        Application.LoadLevel("menupu3");
        Application.LoadPending();
    }

    /// <summary>
    /// The index is the name's place in Application.levels. A name that is not listed gets -1 and
    /// falls through to the empty branch.
    /// </summary>
    static void Build(string name, int index)
    {
        Console.WriteLine("scene " + name + " (" + index + ")");
        if (name == "menupu3")
        {
            Set(Tex("home", 100, 100, 300, 150).gameObject.AddComponent<home>(), "customSkin=menu");
            Set(Tex("facebook", 1100, 600, 100, 100).gameObject.AddComponent<facebook>(), "ExitNormal=facebook ExitHover=facebook_hover");
        }
        else if (index >= 1 && index <= 30) BuildLevel(index);
        else Console.WriteLine("scene " + name + " is not in this code: it loads empty");
    }

    /// <summary>
    /// Objects are created before the Set calls that name them, because Parse looks up referenced
    /// objects in the scene by name. For example, WheelFL must exist before CarControl's
    /// Wheel_FL=WheelFL is applied.
    /// </summary>
    static void BuildLevel(int n)
    {
        // Even i is left (x=-1) and i below 2 is front (z=2). So WheelFL sits at (-1,0,2) and
        // WheelRR at (1,0,-2).
        for (int i = 0; i < 4; i++)
            new GameObject(wheelNames[i]).AddComponent<WheelCollider>().transform.position = new Vector3(i % 2 == 0 ? -1 : 1, 0, i < 2 ? 2 : -2);
        new GameObject("COM").transform.localPosition = new Vector3(0, -0.5f, 0);
        foreach (var light in new[] { "BrakeLightL1", "BrakeLightL2", "BrakeLightR1", "BrakeLightR2" }) new GameObject(light);
        Tex("Brake_Pedal", 40, 560, 100, 140);
        Tex("Brake_Pedal_N", 40, 560, 100, 140);
        Tex("Gas_Pedal", 160, 560, 100, 140);
        Tex("Gas_Pedal_N", 160, 560, 100, 140);
        Tex("ileri_vites", 60, 250, 100, 100);
        // The reverse-gear texture starts inactive. Parse still finds it for gerivites, because it
        // searches all scene objects, while GameObject.Find would skip it.
        Tex("geri_vites", 60, 250, 100, 100).active = false;
        for (int hp = 4; hp >= 0; hp--) Tex("hp" + hp, 560, 10, 160, 40);
        new GameObject("TimeText").AddComponent<GUIText>();
        new GameObject("BusJumpText").AddComponent<GUIText>();

        var wheel = new GameObject("Direksiyon");
        // The cast to Component gives both branches of the conditional one type. Either wheel
        // script gets the same direksiyonTexture field.
        Set(mouseWheel ? (Component)wheel.AddComponent<Direksiyon>() : wheel.AddComponent<DireksiyonAndroid>(), "direksiyonTexture=steering_wheel");

        var car = new GameObject("Car");
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();
        // GearRatio goes through Parse's float[] branch and becomes {4, 3, 2, 1.5, 1}. This is why
        // pairs are separated by spaces and list items by commas.
        Set(car.AddComponent<CarControl>(), "Wheel_FL=WheelFL Wheel_FR=WheelFR Wheel_RL=WheelRL Wheel_RR=WheelRR GearRatio=4,3,2,1.5,1 COM=COM"
            + " lightL1=BrakeLightL1 lightL2=BrakeLightL2 lightR1=BrakeLightR1 lightR2=BrakeLightR2 ilerivites=ileri_vites gerivites=geri_vites tgskin=gear");
        // Each AddComponent returns a new AntiRollBar, so one bar links the front pair and the
        // other the rear pair.
        Set(car.AddComponent<AntiRollBar>(), "WheelL=WheelFL WheelR=WheelFR");
        Set(car.AddComponent<AntiRollBar>(), "WheelL=WheelRL WheelR=WheelRR");
        Set(car.AddComponent<crash>(), "hp4=hp4 hp3=hp3 hp2=hp2 hp1=hp1 hp0=hp0 Crash=crash ButtonClcik=click SkinCrash=death skin4=restart Cerceve=frame");
        Set(car.AddComponent<zaman>(), "TimeString=TimeText BusJumpSayac=BusJumpText wheelFL=WheelFL wheelFR=WheelFR wheelRL=WheelRL wheelRR=WheelRR skin1=hud");

        // The unlocker is looked up by name in the scripts' assembly; for level 5 that is
        // "Level5_Unlocker". A level without such a class gets no unlocker.
        var unlocker = typeof(zaman).Assembly.GetType("Level" + n + "_Unlocker");
        if (unlocker != null)
        {
            var o = new GameObject("Level" + n + "_Unlocker");
            o.AddComponent<AudioSource>();
            // Levels 1 to 8 and levels above 8 get different field sets. A field the class lacks
            // throws ArgumentException, which Run reports as "cannot:", leaving the scene partly
            // built.
            Set(o.AddComponent(unlocker), "ButtonClcik=click " + (n <= 8
                ? "Direksiyon=Direksiyon skin1=results skinNext=next skinTryAgain=tryagain skinMenu=menu"
                : "skin1=next customskin1=tryagain customskin2=menu"));
        }
        Set(new GameObject("yenile").AddComponent<yenile>(), "yenileskin=restart pauseskin=pause menuiconskin=menu");
        Set(Tex("pauseandplay", 600, 100, 64, 64).gameObject.AddComponent<pauseandplay>(), "ExitNormal=pauseandplay ExitHover=pauseandplay_hover");
    }

    // A GUITexture with a blank placeholder texture named after its object.
    static GUITexture Tex(string name, float x, float y, float w, float h)
    {
        var t = new GameObject(name).AddComponent<GUITexture>();
        // This converts a top-left y to pixelInset's bottom-left origin as height - y - h.
        // Brake_Pedal at y=560 with h=140 on a 720 screen gets 20.
        t.pixelInset = new Rect(x, Screen.height - y - h, w, h);
        // The texture carries the object's name so that Show can print it.
        t.texture = new Texture2D { name = name };
        return t;
    }

    // Sets fields as the inspector would, from "field=value" pairs; values are parsed by the field's type.
    static void Set(object target, string assignments)
    {
        // Pairs are split on spaces with empty entries dropped, so no value can contain a space.
        foreach (var pair in assignments.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // Only the first '=' separates name and value. A pair without '=' makes kv[1] throw
            // IndexOutOfRangeException, which Run reports.
            var kv = pair.Split('=', 2);
            // GetField(string) finds only public fields, so a private field name throws here.
            var f = target.GetType().GetField(kv[0]) ?? throw new ArgumentException(target.GetType().Name + " has no field " + kv[0]);
            f.SetValue(target, Parse(f.FieldType, kv[1]));
        }
    }

    // Scene objects and their components by name; textures, skins, clips and styles as new named placeholders.
    static object Parse(Type type, string text)
    {
        // The specific types are checked before the general UnityEngine.Object branch. Lists and
        // vectors are comma-separated and parsed in invariant culture.
        if (type == typeof(float[])) return text.Split(',').Select(s => float.Parse(s, inv)).ToArray();
        if (type == typeof(Vector2)) { var v = text.Split(','); return new Vector2(float.Parse(v[0], inv), float.Parse(v[1], inv)); }
        if (type == typeof(GUIStyle)) return new GUIStyle { name = text };
        if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
        {
            // This takes the first object with that name, active or not.
            var o = PlayerLoop.scene.FirstOrDefault(g => g.name == text) ?? throw new ArgumentException("no object " + text);
            // The first component that is an instance of the field's type is used. A Collider
            // field given WheelFL gets its WheelCollider.
            return type == typeof(GameObject) ? o : o.components.FirstOrDefault(type.IsInstanceOfType) ?? throw new ArgumentException(text + " has no " + type.Name);
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            // The type needs a public parameterless constructor. It gets a fresh named object such
            // as a Texture2D, AudioClip or GUISkin.
            var asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = text;
            return asset;
        }
        // Anything else (int, float, bool, string) goes through Convert.ChangeType, so a bool
        // value must read "true" or "false".
        return Convert.ChangeType(text, type, inv);
    }

    static float F(string s) { return float.Parse(s, inv); }

    /// <summary>
    /// This flips command coordinates to the mouse's bottom-left origin: y=100 becomes 620 on a 720
    /// screen.
    /// </summary>
    static Vector2 ScreenPoint(string x, string y) { return new Vector2(F(x), Screen.height - F(y)); }

    /// <summary>
    /// Find skips inactive and absent objects. Outside a level this gives a NullReferenceException,
    /// which Run reports.
    /// </summary>
    static WheelCollider[] Wheels() { return wheelNames.Select(n => GameObject.Find(n).GetComponent<WheelCollider>()).ToArray(); }

    public static void Run(string line)
    {
        // Text from '#' onward is dropped.
        int hash = line.IndexOf('#');
        // A null separator array splits on any whitespace.
        var a = (hash < 0 ? line : line.Substring(0, hash)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0) return;
        Console.WriteLine("> " + string.Join(" ", a));
        try
        {
            switch (a[0])
            {
                case "load":
                    int index;
                    // A number is taken as a build index; anything else is a scene name.
                    if (int.TryParse(a[1], out index)) Application.LoadLevel(index); else Application.LoadLevel(a[1]);
                    // The load happens at once, not at the end of the next frame.
                    Application.LoadPending();
                    break;
                case "frames":
                    // The default step is 0.02 s. Frame multiplies it by Time.timeScale, so frames
                    // run while the time scale is 0 advance no time.
                    for (int i = int.Parse(a[1]); i > 0; i--) PlayerLoop.Frame(a.Length > 2 ? F(a[2]) : 0.02f);
                    break;
                case "axis": Input.SetAxis(a[1], F(a[2])); break;
                // Any word other than "down" counts as a release.
                case "button": Input.SetButton(a[1], a[2] == "down"); break;
                case "mouse":
                    Input.mousePosition = ScreenPoint(a[1], a[2]);
                    // The optional fourth word presses or releases button 0 for the next frame
                    // only, since Input.EndFrame clears it.
                    if (a.Length > 3) Input.SetMouseButton(a[3] == "down");
                    break;
                case "touch":
                    // The phase name is matched case-insensitively, as in "touch 0 began 640 360".
                    Input.SetTouch(int.Parse(a[1]), (TouchPhase)Enum.Parse(typeof(TouchPhase), a[2], true), ScreenPoint(a[3], a[4]));
                    break;
                case "wheel":
                    // Any word other than "mouse" selects the touch wheel.
                    mouseWheel = a[1] == "mouse";
                    Console.WriteLine("levels loaded from now on get the " + (mouseWheel ? "mouse" : "touch") + " wheel");
                    break;
                case "ground":
                    // "none" gives a null collider, so GetGroundHit reports no contact. Any other
                    // word adds a new object tagged with it on every call.
                    var ground = a[1] == "none" ? null : new GameObject("ground " + a[1]) { tag = a[1] }.AddComponent<Collider>();
                    var wheels = Wheels();
                    for (int i = 0; i < 4; i++)
                    {
                        // Optional travels are given per wheel in FL, FR, RL, RR order and default
                        // to 0.5.
                        float travel = a.Length > 2 + i ? F(a[2 + i]) : 0.5f;
                        var w = wheels[i];
                        // The contact point lies travel * suspensionDistance + radius below the
                        // wheel. With the defaults 0.5, 0.2 and 0.5 that is 0.6, so a wheel at y=0
                        // touches at y=-0.6.
                        w.contact = new WheelHit { collider = ground, point = w.transform.position - Vector3.up * (travel * w.suspensionDistance + w.radius) };
                    }
                    break;
                // All four wheels get the same rpm.
                case "rpm": foreach (var w in Wheels()) w.rpm = F(a[1]); break;
                // Only forward (z) velocity is set.
                case "speed": GameObject.Find("Car").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, F(a[1])); break;
                // The hit object is named and tagged with the word. SendMessage passes the
                // Collision to every behaviour on Car that has OnCollisionEnter.
                case "hit": GameObject.Find("Car").SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(a[1]) { tag = a[1] } }); break;
                case "add":
                    var type = typeof(zaman).Assembly.GetType(a[1]) ?? throw new ArgumentException("no script " + a[1]);
                    // Words after the script name are its field=value pairs.
                    Set(new GameObject(a[1]).AddComponent(type), string.Join(" ", a.Skip(2)));
                    break;
                case "show": Show(); break;
                default: Console.WriteLine("unknown command " + a[0]); break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
        {
            Console.WriteLine("cannot: " + e.Message);
        }
    }

    static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevelName + " (" + Application.loadedLevel + "), time " + Time.timeSinceLevelLoad.ToString("0.00", inv) + " s, time scale " + Time.timeScale);
        // After a load, GUI.drawn is empty until a frame has run.
        foreach (var d in GUI.drawn) Console.WriteLine("  draw " + d);
        foreach (var o in PlayerLoop.scene.Where(o => o.active))
        {
            var t = o.guiTexture;
            var text = o.GetComponent<GUIText>();
            // The y is turned back to top-left, so a texture prints the numbers that Tex was
            // given.
            if (t) Console.WriteLine("  guitexture " + o.name + " [" + t.pixelInset.x + "," + (Screen.height - t.pixelInset.y - t.pixelInset.height) + " " + t.pixelInset.width + "x" + t.pixelInset.height + "] " + (t.texture ? t.texture.name : ""));
            // A disabled GUIText is not printed.
            if (text && text.enabled) Console.WriteLine("  guitext " + o.name + " \"" + text.text + "\"");
        }
        // PlayerPrefs.values is sorted by key, so prefs print in key order.
        Console.WriteLine("  prefs " + string.Join(" ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
        var car = GameObject.Find("Car");
        var cc = car ? car.GetComponent<CarControl>() : null;
        // Scenes without a bus end the printout here.
        if (!cc) return;
        // Adding 0f turns -0 into 0, so "-0" never prints.
        Func<float, string> n = v => (v + 0f).ToString("0.##", inv);
        Console.WriteLine("  bus gear " + cc.CurrentGear + ", speed " + n(cc.Speed) + " km/h, drag " + n(cc.rigidbody.drag)
            + ", torque FL " + n(cc.Wheel_FL.motorTorque) + " FR " + n(cc.Wheel_FR.motorTorque)
            + ", brake FL " + n(cc.Wheel_FL.brakeTorque) + " FR " + n(cc.Wheel_FR.brakeTorque) + " RL " + n(cc.Wheel_RL.brakeTorque) + " RR " + n(cc.Wheel_RR.brakeTorque)
            + ", steer FL " + n(cc.Wheel_FL.steerAngle) + " FR " + n(cc.Wheel_FR.steerAngle) + ", pitch " + n(cc.audio.pitch)
            + ", brake lights " + (cc.lightL1.active ? "on" : "off") + ", hp " + crash.hp);
        // Frame clears forces only in frames whose time scale is not 0, so a paused bus still
        // shows its last step's forces.
        foreach (var f in cc.rigidbody.forces) Console.WriteLine("  force " + f.Key + " at " + f.Value);
    }
}

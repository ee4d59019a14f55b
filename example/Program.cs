// The host's part: builds each scene in code as Unity would load it, with the inspector's values,
// runs the frames with the player's keys from standard input and prints what happens.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Game
{
    const float HudY = 20;
    public static GameObject player;
    public static GameObject[] hearts;

    public static void Main(string[] args)
    {
        // Makes the {…:F1} numbers in Status and the int.Parse in Play use a dot as decimal mark
        // on every machine; Vector3.ToString already formats invariantly on its own.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start(args.Length > 0 ? args[0] : "Lion");
        for (string line; (line = Console.ReadLine()) != null;)
            if (Play(line)) Console.WriteLine(Status());
            else Console.Error.WriteLine($"skipped, not KEYS [FRAMES]: {line}");
    }

    public static void Start(string scene)
    {
        // Must be set before Load, which calls it, and it stays set for the later scene loads that
        // SceneManager.LoadScene queues during Host.Step.
        Host.build = Build;
        Host.Load(scene);
    }

    // KEYS [FRAMES]: d is Horizontal +1, a is -1, w is W down on the first frame, . is no key.
    public static bool Play(string line)
    {
        // One or more of d, a, w and dot, then an optional count of at most six digits, so
        // int.Parse cannot overflow; "dw 3" matches, while "d x" and "jump" do not.
        var m = Regex.Match(line, @"^\s*([daw.]+)(?:\s+(\d{1,6}))?\s*$");
        if (!m.Success) return false;
        string keys = m.Groups[1].Value;
        int frames = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 1;
        for (int i = 0; i < frames; i++)
        {
            Input.horizontal = (keys.Contains('d') ? 1 : 0) - (keys.Contains('a') ? 1 : 0);
            // W is added on the first frame only; Host.Step clears keysDown after each frame, so
            // GetKeyDown(W) is true for exactly one frame per line.
            if (i == 0 && keys.Contains('w')) Input.keysDown.Add(KeyCode.W);
            Host.Step();
        }
        return true;
    }

    public static string Status()
    {
        // A scene name Build does not know leaves Host.objects empty; this returns before player
        // and hearts are read, since they still point at the last built scene's objects.
        if (Host.objects.Count == 0) return $"{Host.scene} frame {Host.frame}: empty scene, no scripts for {Host.scene}";
        string who = Host.objects.Contains(player) ? $"{player.name} at {player.transform.position}" : $"{player.name} gone";
        // Instantiate names each copy after its original plus "(Clone)", so [..^7] cuts those
        // seven characters to group by prefab, e.g. "Ring(Clone)" becomes Ring, with its count and
        // lowest and highest x.
        var kinds = Host.objects.Where(g => g.name.EndsWith("(Clone)")).GroupBy(g => g.name[..^7])
            .Select(k => $"{k.Key} {k.Count()} x {k.Min(g => g.transform.position.x):F1}..{k.Max(g => g.transform.position.x):F1}");
        return $"{Host.scene} frame {Host.frame}: {who}, hearts {Hearts()}; {string.Join(", ", kinds)}";
    }

    /// <summary>
    /// A heart counts only while its y is exactly HudY, where Hud places it; any other height
    /// counts as lost.
    /// </summary>
    public static int Hearts() => hearts.Count(h => h.transform.position.y == HudY);

    static void Build(string scene)
    {
        if (scene == "Lion") Lion();
        if (scene == "Monkey") Monkey();
    }

    static void Lion()
    {
        // The solid Floor spans y -1 to 0; the Tiger's box, 2 high at y 1, sits on it without
        // overlapping, since Overlaps treats touching faces as apart, yet it does overlap the
        // Ground trigger spanning y 0 to 0.5.
        Obj("Floor", 100, -0.5f, 0).Box(400, 1, 40);
        Obj("Ground", 100, 0.25f, 0).Box(400, 0.5f, 40, true);
        player = Obj("Tiger", -33, 1, 0).Box(2, 2, 2);
        player.transform.eulerAngles = new Vector3(0, 90, 0);
        var tiger = player.AddComponent<TigerLogic>();
        (tiger.SpeedMov, tiger.JumpForce, tiger.gravity) = (10, 15, 2);
        tiger.rb = player.AddComponent<Rigidbody>();
        tiger.soundJump = JumpSound();
        Hud();
        var plane = Obj("Plane", 0, 0, 0).AddComponent<PlaneController>();
        (plane.Wall, plane.Steps, plane.Flash) = Stands();
        plane.Jug = Prefab("Jug").Box(1.5f, 2, 1);
        plane.Jug.AddComponent<JugController>();
        plane.Ring = Prefab("Ring").Box(1, 2.4f, 1);
        plane.Ring.AddComponent<RingController>().rb = plane.Ring.AddComponent<Rigidbody>();
        Lights();
        Obj("Horse", -45, 1, 10).AddComponent<Animator>().gameObject.AddComponent<CharlieMoved>();
        // ResetRing and Goal are solid boxes with no Rigidbody, so Host.Step treats them as walls:
        // a body moving into one is put back, stopped, and both objects get OnCollisionEnter.
        Obj("ResetRing", -68, 3, 0).Box(2, 10, 10).AddComponent<ResetRing>();
        Obj("Goal", 256, 5, 0).Box(2, 20, 10).AddComponent<SceneController>();
    }

    static void Monkey()
    {
        // Same fit as the Lion floor: the Rope's top at 9.4 meets the bottom of Charlie's 3-high
        // box at 10.9, and the RopeTop trigger from 9.4 to 9.9 overlaps him; all share z 7.11.
        Obj("Rope", 80, 9.15f, 7.11f).Box(400, 0.5f, 1);
        Obj("RopeTop", 80, 9.65f, 7.11f).Box(400, 0.5f, 1, true);
        player = Obj("Charlie", -51, 10.9f, 7.11f).Box(1.5f, 3, 1.5f);
        player.transform.eulerAngles = new Vector3(0, 90, 0);
        player.AddComponent<Animator>();
        var charlie = player.AddComponent<CharlieMoved1>();
        (charlie.SpeedMov, charlie.JumpForce, charlie.gravity) = (8, 14, 2);
        charlie.rb = player.AddComponent<Rigidbody>();
        charlie.soundJump = JumpSound();
        Hud();
        var plane = Obj("Plane", 0, 0, 0).AddComponent<PlaneMonkeyController>();
        (plane.Wall, plane.Steps, plane.Flash) = Stands();
        plane.Monkey = Prefab("Monkey").Box(1.5f, 2, 1.5f);
        plane.Monkey.AddComponent<MonkeyBasicController>().velo = 4;
        plane.Monkey.AddComponent<Rigidbody>();
        Obj("ResetMonkey", -70, 10.9f, 7.11f).Box(2, 10, 10).AddComponent<ResetMonkey>();
        Obj("Goal", 206, 10.9f, 7.11f).Box(2, 20, 10).AddComponent<SceneController>().countScene = 1;
        Lights();
    }

    static void Hud()
    {
        var hud = Obj("Hud", -60, HudY, 0).AddComponent<HudController>();
        // The array holds the same objects as the HudController fields, so Hearts sees whatever
        // the controller does to them.
        hearts = new[] { hud.life1 = Obj("Life1", -60, HudY, 0), hud.life2 = Obj("Life2", -58, HudY, 0),
            hud.life3 = Obj("Life3", -56, HudY, 0), hud.life4 = Obj("Life4", -54, HudY, 0) };
    }

    static (GameObject, GameObject, GameObject) Stands()
    {
        var steps = Prefab("Steps");
        steps.AddComponent<StepsController>();
        return (Prefab("Wall"), steps, Prefab("Flash"));
    }

    static void Lights()
    {
        var lights = Obj("StageLights", 0, 0, 0).AddComponent<LigthController>();
        (lights.LightBlue, lights.LightGreen, lights.LightPurple, lights.LightRed, lights.LightYellow) =
            (Light("LightBlue"), Light("LightGreen"), Light("LightPurple"), Light("LightRed"), Light("LightYellow"));
    }

    static GameObject Light(string name)
    {
        var light = Prefab(name);
        light.AddComponent<LightController>();
        return light;
    }

    static GameObject JumpSound()
    {
        var sound = Prefab("JumpSound");
        sound.AddComponent<SoundController>();
        return sound;
    }

    static GameObject Obj(string name, float x, float y, float z)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// A prefab is kept out of Host.objects, so it gets no messages, movement or collisions; the
    /// copy Instantiate makes is a scene object.
    /// </summary>
    static GameObject Prefab(string name) => new GameObject(name, true);

    /// <summary>
    /// Size is the box's full extent on each axis, centred on the object's position; the object is
    /// returned so calls can chain.
    /// </summary>
    static GameObject Box(this GameObject g, float x, float y, float z, bool trigger = false)
    {
        var c = g.AddComponent<Collider>();
        (c.size, c.isTrigger) = (new Vector3(x, y, z), trigger);
        return g;
    }
}

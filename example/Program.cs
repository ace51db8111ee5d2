// The start: plays Unity's part for the game's scripts. It builds the objects that the scenes would hold,
// wires the scripts as the scenes do, and runs frames and the commands typed on standard input
// (see README.md). It draws nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Hosts the game's scripts: the constructor creates each scene object and fills the scripts'
/// fields, Frame runs one fixed step, and Command turns a typed line into a wait, tap, touch, tilt
/// or printout. All scene state sits in the static GameObject.live list, which the tests clear
/// before building each World.
/// </summary>
public class World
{
    /// <summary>
    /// Kept here because Prefab takes them out of GameObject.live, so Find can't reach them; Show
    /// counts clones by their names.
    /// </summary>
    readonly GameObject[] prefabs;
    /// <summary>
    /// HashSet.Add is false for an object already in, so each object gets Start once, on the first
    /// frame it is live and active.
    /// </summary>
    readonly HashSet<GameObject> started = new HashSet<GameObject>();

    public World()
    {
        new GameObject("Menu", typeof(ui));
        var shop = new GameObject("Shop", typeof(coins)).GetComponent<coins>();
        // The tests expect a purchase to turn an item's On object on and its Off object off.
        Hold(shop, false, "TestItemOn", "SmileItemOn", "RgbItemOn", "PacmanItemOn", "FootballItemOn", "BasketItemOn", "SunItemOn");
        Hold(shop, true, "TestItemOff", "SmileItemOff", "RgbItemOff", "PacmanItemOff", "FootballItemOff", "BasketItemOff", "SunItemOff");
        shop.textmy = Label("textmy");
        Hold(new GameObject("Skins", typeof(skin)).GetComponent<skin>(), false,
            "TestSkinOn", "ClassicSkinOn", "SmileSkinOn", "RgbSkinOn", "PacmanSkinOn", "FootSkinOn", "BasketSkinOn", "SunSkinOn");
        var applesLabel = Label("ApplesLabel");
        applesLabel.gameObject.AddComponent<applestext>().textmytttt = applesLabel;
        var coinsLabel = Label("CoinsLabel");
        coinsLabel.gameObject.AddComponent<coinstext>().textmy = coinsLabel;

        var player = new GameObject("Player", typeof(Rigidbody2D), typeof(Collider2D), typeof(playerax), typeof(axilirom), typeof(eatplayer)) { tag = "Player" };
        player.transform.position = new Vector3(0, -4, 0);
        player.GetComponent<playerax>().speed = 1;
        var tilt = player.GetComponent<axilirom>();
        tilt.DoodleRigid = player.GetComponent<Rigidbody2D>();
        Hold(tilt, false, "LowModeObject", "MediumModeObject", "HighModeObject");
        Hold(tilt, true, "TutorialObject");
        var gameOver = player.GetComponent<eatplayer>();
        Hold(gameOver, false, "Panel");
        Hold(gameOver, true, "HudElementOne", "HudElementTwo", "HudElementThree");
        var pausing = new GameObject("Pause", typeof(pause)).GetComponent<pause>();
        Hold(pausing, false, "panel");
        // Pause gets the very objects that game over holds, so both switch one set of HUD objects.
        pausing.PauseHudOne = gameOver.HudElementOne;
        pausing.PauseHudTwo = gameOver.HudElementTwo;
        pausing.PauseHudThree = gameOver.HudElementThree;
        new GameObject("Floor", typeof(Collider2D)) { tag = "Finish" }.transform.position = new Vector3(0, -5, 0);

        var apple = Prefab("Apple", typeof(eat));
        var coin = Prefab("Coin", typeof(getcoin));
        var hardItem = Prefab("HardItem", typeof(eatloop));
        // Two spawners clone the apple, so the first frame makes two apple clones, as the first
        // test expects.
        Spawner("AppleSpawner", typeof(RandomSpawn), apple);
        Spawner("CoinSpawner", typeof(RandomSpawnStart2), coin);
        var startSpawner = Spawner("StartSpawner", typeof(RandomSpawnStart), apple);
        Hold(startSpawner, false, "ActivatedObject");
        Hold(startSpawner, true, "DeactivatedObject");
        Spawner("HardSpawner", typeof(RandomSpeedSpawn), hardItem);
        prefabs = new[] { apple, coin, hardItem };
    }

    // Sets a field as Unity's serializer does, private ones with [SerializeField] included.
    static void Set(Component script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);

    // Gives each field an object of its own, named after it.
    static void Hold(Component script, bool active, params string[] fields)
    {
        // Each held object joins GameObject.live and is set active or not before any frame, so an
        // inactive one gets no Start or message until something turns it on.
        foreach (var field in fields)
        {
            var o = new GameObject(field);
            o.SetActive(active);
            Set(script, field, o);
        }
    }

    static Text Label(string name)
    {
        var label = new GameObject(name, typeof(Text)).GetComponent<Text>();
        label.text = "0";
        return label;
    }

    // A prefab is an asset, not a scene object: only its clones run.
    static GameObject Prefab(string name, Type script)
    {
        // Instantiate copies each component with MemberwiseClone, so the direction and speed set
        // here carry into every clone: one made at y 5 and moved 0.05 on each of 9 later steps
        // ends at 4.55, as a test expects.
        var prefab = new GameObject(name, typeof(Collider2D), script, typeof(applephysics));
        var fall = prefab.GetComponent<applephysics>();
        fall.direction = new Vector2(0, -1);
        fall.speed = 0.05f;
        // Out of GameObject.live, the prefab gets no Start, Update or message and Physics2D skips
        // it; only its clones take part.
        GameObject.live.Remove(prefab);
        return prefab;
    }

    static MonoBehaviour Spawner(string name, Type script, GameObject prefab)
    {
        // Transform isn't a MonoBehaviour, so this finds the spawner script whatever its type.
        var spawner = new GameObject(name, script).GetComponent<MonoBehaviour>();
        spawner.transform.position = new Vector3(0, 5, 0);
        Set(spawner, "obj", prefab);
        return spawner;
    }

    // The oldest live object of that name.
    public GameObject Find(string name) =>
        GameObject.live.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object named " + name);

    /// <summary>
    /// Iterates a snapshot, so a clone a script makes during the loop doesn't break the enumeration
    /// and first gets the method on a later call.
    /// </summary>
    static void Send(string method)
    {
        foreach (var o in GameObject.live.ToArray()) o.SendMessage(method, null, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Steps run in this order: game time, Start, FixedUpdate and physics, Update, then removal of
    /// destroyed objects. With timeScale 0 the clock stays put and FixedUpdate and physics are
    /// skipped, but Update still runs.
    /// </summary>
    public void Frame()
    {
        Time.Advance(Time.fixedDeltaTime);
        foreach (var o in GameObject.live.ToArray())
            if (o.activeSelf && started.Add(o)) o.SendMessage("Start", null, SendMessageOptions.DontRequireReceiver);
        if (Time.timeScale > 0)
        {
            Send("FixedUpdate");
            Physics2D.Simulate(Time.fixedDeltaTime);
        }
        Send("Update");
        GameObject.EndFrame();
    }

    public void Wait(float seconds)
    {
        // Rounds rather than truncates, since the float quotient can fall just short of a whole
        // number: Wait(0.1) runs 5 frames, Wait(1.98) 99.
        for (var i = (int)Math.Round(seconds / Time.fixedDeltaTime); i > 0; i--) Frame();
    }

    /// <summary>
    /// With RequireReceiver, a method no script on the object has throws MissingMethodException,
    /// which Command prints; an inactive object ignores the call.
    /// </summary>
    public void Tap(string name, string method) => Find(name).SendMessage(method);

    /// <summary>
    /// Both colliders are looked up first, so a missing one throws before either side hears of the
    /// touch. Each side then gets OnTriggerEnter2D with the other's collider, and EndFrame makes
    /// any Destroy take effect at once, so clone counts drop before the next command.
    /// </summary>
    public void Touch(string a, string b)
    {
        GameObject first = Find(a), second = Find(b);
        Collider2D firstCollider = Collider(first), secondCollider = Collider(second);
        first.SendMessage("OnTriggerEnter2D", secondCollider, SendMessageOptions.DontRequireReceiver);
        second.SendMessage("OnTriggerEnter2D", firstCollider, SendMessageOptions.DontRequireReceiver);
        GameObject.EndFrame();
    }

    static Collider2D Collider(GameObject o) => o.GetComponent<Collider2D>() ?? throw new ArgumentException(o.name + " has no collider");

    public void Show()
    {
        Console.WriteLine("prefs: " + string.Join(" ", PlayerPrefs.all.Select(p => p.Key + "=" + p.Value)));
        Console.WriteLine("objects: " + string.Join(" ", GameObject.live.Where(o => !o.name.EndsWith("(Clone)")).Select(o =>
            o.name + "=" + (o.activeSelf ? "on" : "off") + (o.GetComponent<Text>() is Text label ? "(" + label.text + ")" : ""))));
        Console.WriteLine("clones: " + string.Join(" ", prefabs.Select(p => p.name + "=" + GameObject.live.Count(o => o.name == p.name + "(Clone)"))));
        var player = Find("Player");
        Console.WriteLine($"player: position {(Vector2)player.transform.position} velocity {player.GetComponent<Rigidbody2D>().velocity}");
        Console.WriteLine(FormattableString.Invariant(
            $"time {Time.time:F2} timeScale {Time.timeScale} volume {AudioListener.volume} scene {SceneManager.lastLoaded}"));
    }

    const string usage = "; try wait S, tap OBJECT METHOD, touch A B, tilt X, show";

    /// <summary>
    /// Empty words are dropped, so a blank line does nothing and extra words are ignored. A missing
    /// word surfaces as IndexOutOfRangeException; unknown names, missing receivers and bad numbers
    /// are printed, and any other exception ends the program.
    /// </summary>
    public void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                case "tap": Tap(words[1], words[2]); break;
                case "touch": Touch(words[1], words[2]); break;
                // Only x is set; y and z go back to 0.
                case "tilt": Input.acceleration = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), 0, 0); break;
                case "show": Show(); break;
                default: Console.WriteLine("unknown command " + words[0] + usage); break;
            }
        }
        catch (IndexOutOfRangeException)
        {
            Console.WriteLine("missing word" + usage);
        }
        catch (Exception e) when (e is ArgumentException || e is MissingMethodException || e is FormatException)
        {
            Console.WriteLine(e.Message);
        }
    }

    public static void Main()
    {
        var world = new World();
        var quit = false;
        Application.quitting += () => quit = true;
        // quit is checked before each read, so no line after the one that quits is run.
        for (string line; !quit && (line = Console.ReadLine()) != null;) world.Command(line);
        PlayerPrefs.Save(); // Unity also writes PlayerPrefs when the game ends
    }
}

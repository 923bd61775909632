// The start: does Unity's part for the game's scripts on the stand-ins in stubs/. It builds each scene's objects in code,
// sends Unity's messages each frame and takes the player's keys, touches and clicks as typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Scene names in play order; a level's index here plus 2 is how many trash pieces Build makes
    /// for it, from 2 in Tutorial_Level to 5 in Level_03.
    /// </summary>
    static readonly string[] levels = { "Tutorial_Level", "Level_01", "Level_02", "Level_03" };
    /// <summary>
    /// Buttons by name: the action a click runs and the objects that must all be active for the
    /// button to count as shown. Build refills this for each scene.
    /// </summary>
    static readonly Dictionary<string, (Action click, GameObject[] on)> buttons = new();
    /// <summary>
    /// zones are the named triggers that enter and leave refer to; inside holds those entered and
    /// not yet left, and each running frame sends them as stays; trash holds the untouched pieces,
    /// first in, first out.
    /// </summary>
    static readonly Dictionary<string, Collider2D> zones = new();
    static readonly HashSet<Collider2D> inside = new();
    static readonly Queue<Collider2D> trash = new();
    static GameObject submarine;
    static Func<string> shows;
    /// <summary>
    /// The sceneLoaded event sets loaded and Build clears it, so Run can tell that a command
    /// switched scenes; quit ends Main's loop once Application.quitting fires.
    /// </summary>
    static bool loaded, quit;

    static Game()
    {
        SceneManager.sceneLoaded += (scene, mode) => loaded = true;
        Application.quitting += () => quit = true;
    }

    public static void Main()
    {
        Load("Menu");
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// Build must follow LoadScene, because loading only swaps in an empty object list. The load
    /// also sets loaded, which Build clears again.
    /// </summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Build();
    }

    // runs one typed command and tells what the scene shows after it
    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Sources are gathered before the command runs, so a sound started just before a scene
        // switch is still reported from the old scene. Only the first AudioSource on each root
        // object is seen.
        AudioSource[] sources = SceneManager.GetActiveScene().GetRootGameObjects().Select(o => o.GetComponent<AudioSource>()).Where(s => s != null).ToArray();
        string arg = words.Length > 1 ? words[1] : "";
        switch (words.FirstOrDefault())
        {
            // The axes stay set for later commands. Frames run while the counter is below n, so
            // 2.5 runs 3 frames, and zero or less runs none.
            case "keys" when words.Length == 4 && Number(words[1], out float h) && Number(words[2], out float v) && Number(words[3], out float n):
                Input.axes["Horizontal"] = h;
                Input.axes["Vertical"] = v;
                for (int frame = 0; frame < n; frame++)
                {
                    Frame();
                }
                break;
            // Entering a zone that is already inside sends OnTriggerEnter2D again, but the set
            // holds it once, so it still gets one stay per frame.
            case "enter" when zones.ContainsKey(arg):
                inside.Add(zones[arg]);
                submarine.SendMessage("OnTriggerEnter2D", zones[arg]);
                break;
            // An unknown name gives null, which is never in inside, so Remove fails and the
            // command falls to default.
            case "leave" when inside.Remove(zones.GetValueOrDefault(arg)):
                submarine.SendMessage("OnTriggerExit2D", zones[arg]);
                break;
            // Hands the next untouched piece to the submarine as a trigger entry, Trash 1 first.
            // An empty queue falls to default.
            case "touch" when trash.Count > 0:
                submarine.SendMessage("OnTriggerEnter2D", trash.Dequeue());
                break;
            // A button that stands on no objects always counts as shown, because All is true on an
            // empty array.
            case "click" when buttons.TryGetValue(arg, out var button) && button.on.All(o => o.activeSelf):
                button.click();
                break;
            default:
                // Returns at once, so no sound is stopped and no rebuild happens.
                return "no such command, or button shown: " + line;
        }
        string sounds = string.Concat(sources.Where(s => s.isPlaying).Select(s => " " + s.clip.name));
        // Stopping every source here means the next report lists only sounds that its own command
        // started.
        Array.ForEach(sources, s => s.Stop());
        // A command that loaded a scene left an empty object list. Rebuilding here lets this
        // report and the next command see the new scene.
        if (loaded)
        {
            Build();
        }
        return $"{SceneManager.GetActiveScene().name}{shows()} timeScale {Time.timeScale} sounds:{sounds}";
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on any locale.
    /// </summary>
    static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    // Update, then FixedUpdate and the trigger stays while time runs
    static void Frame()
    {
        // Active roots are taken once, before any Update, so objects made or toggled during Update
        // don't change which objects get FixedUpdate in this frame.
        GameObject[] active = SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.activeSelf).ToArray();
        foreach (GameObject o in active)
        {
            o.SendMessage("Update");
        }
        // At timeScale 0 only Update runs; FixedUpdate and trigger stays wait until time runs
        // again.
        if (Time.timeScale > 0)
        {
            foreach (GameObject o in active)
            {
                o.SendMessage("FixedUpdate");
            }
            foreach (Collider2D zone in inside)
            {
                submarine.SendMessage("OnTriggerStay2D", zone);
            }
        }
    }

    // the loaded scene's objects, as its scene file holds them, then Start
    static void Build()
    {
        // Clears all per-scene state first, so no button, zone or trash piece from the previous
        // scene survives.
        loaded = false;
        buttons.Clear();
        zones.Clear();
        inside.Clear();
        trash.Clear();
        shows = () => "";
        string scene = SceneManager.GetActiveScene().name;
        // Menu is not in levels, which gives 1 here, but only level scenes use amount.
        int amount = Array.IndexOf(levels, scene) + 2;
        if (scene == "Menu")
        {
            GameObject menu = new GameObject("Canvas");
            MenuScript menuScript = menu.AddComponent<MenuScript>();
            Button_Script buttonScript = menu.AddComponent<Button_Script>();
            SoundEffectsMenu sound = menu.AddComponent<SoundEffectsMenu>();
            sound.src = menu.AddComponent<AudioSource>();
            sound.menu_click = new AudioClip { name = "menu_click" };
            Button("Play", () => { sound.Button(); menuScript.PlayGame(); });
            Button("Quit", () => { sound.Button(); menuScript.QuitGame(); });
            Button("Exit", () => { sound.Button(); buttonScript.ExitGame(); });
            foreach (string level in levels)
            {
                Button(level, () => { sound.Button(); buttonScript.MoveToScene(level); });
            }
        }
        else if (levels.Contains(scene))
        {
            submarine = new GameObject("submarine_PNG2");
            Valmebex_Submarine_Movement movement = submarine.AddComponent<Valmebex_Submarine_Movement>();
            Rigidbody2D body = movement.rb = submarine.AddComponent<Rigidbody2D>();
            movement.moveSpeed = 3;
            movement.sinking = 0.5f;
            movement.rising = 1;
            ParticleSystem trail = submarine.AddComponent<ParticleSystem>();
            Score score = submarine.AddComponent<Score>();
            score.Level_name = scene;
            score.amount_of_trash = amount;
            score.ScoreText = new GameObject("Score").AddComponent<Text>();
            AudioSource pickUp = submarine.AddComponent<AudioSource>();
            pickUp.clip = new AudioClip { name = "pickup" };
            // Score's pickup sound field is private, so it is set by reflection; if no such field
            // exists, GetField gives null and SetValue throws.
            typeof(Score).GetField("pickUpTrashSound", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(score, pickUp);
            submarine.AddComponent<Kyslik_Generator>();
            submarine.AddComponent<Veterny_prud>().verticality = 0.5f;
            // Queues Trash 1 up to Trash amount, the order in which touch sends them.
            for (int piece = 1; piece <= amount; piece++)
            {
                trash.Enqueue(Zone("Trash " + piece, "TrashTag"));
            }
            zones["Bublina"] = Zone("Air bubble", "Bublina");
            zones["Vietor"] = Zone("Wind", "Vietor");
            GameObject panel = new GameObject("Panel");
            GameObject resume = new GameObject("Continue");
            GameObject bar = new GameObject("Oxygen bar");
            Image image = bar.AddComponent<Image>();
            Animator animator = bar.AddComponent<Animator>();
            OxygenTimer timer = bar.AddComponent<OxygenTimer>();
            timer.countDown = true;
            timer.Time_piece_down = 4000;
            timer.air_leakage_accelerator = 2;
            timer.air_getback_accelerator = 3;
            timer.Gameover = panel;
            timer.Continue = resume;
            Pause_menu pause = new GameObject("Pause").AddComponent<Pause_menu>();
            pause.Gameover = panel;
            // Continue needs both the panel and its resume object active; Restart, Menu and Exit
            // need only the panel; Pause needs nothing.
            Button("Pause", pause.Pausegame);
            Button("Continue", pause.Continue, panel, resume);
            Button("Restart", pause.RestartLevel, panel);
            Button("Menu", pause.toMenu, panel);
            Button("Exit", pause.ExitGame, panel);
            // Reads live component state each time a report is made, with oxygen to three
            // decimals.
            shows = () => $" oxygen {image.fillAmount:F3} low {animator.GetBool("Islow")} velocity {body.velocity} trail {trail.enableEmission}"
                + $" score {score.ScoreText.text} panel {panel.activeSelf} continue {resume.activeSelf}";
        }
        // Start is sent only after every object and reference is in place, so each script's Start
        // can use what the others hold.
        foreach (GameObject o in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            o.SendMessage("Start");
        }
    }

    // a button, shown while the objects it stands on show
    static void Button(string name, Action click, params GameObject[] on) => buttons[name] = (click, on);

    /// <summary>
    /// Each zone is its own root object with a tagged Collider2D, so scripts tell zones apart by
    /// tag.
    /// </summary>
    static Collider2D Zone(string name, string tag) => new GameObject(name) { tag = tag }.AddComponent<Collider2D>();
}

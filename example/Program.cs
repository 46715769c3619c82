// The start: does the engine's part for the game's scripts. It builds a scene, then runs one frame of a
// fixed step for each typed command and prints what the frame logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns typed lines into engine input for the game's scripts and prints what each run of frames
/// logged. Load must run first: it registers the scenes, clears the quitting flag and axes and
/// centres the mouse before the scene loads. Each command in Run either changes the shared Input,
/// GUI or cursor state, or builds a contacts action that Frames passes to the first Engine.Step
/// only. Frames clears Debug.log, steps the engine, reads the OS cursor back into
/// Input.mousePosition after every frame, and folds repeated log lines into one.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Print(Load(args.Length > 0 ? args[0] : "HAjimaru"));
        string line;
        // The quitting check comes first, so no further line is read once a frame has quit the
        // game; end of input or "quit" also stops.
        while (!Application.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Print(Run(line));
        }
    }

    static void Print(List<string> lines) => lines.ForEach(Console.WriteLine);

    // Opens a scene and runs its first frame.
    public static List<string> Load(string scene)
    {
        Scenes.Register();
        Application.quitting = false;
        Input.axes.Clear();
        SetCursor(Screen.width / 2, Screen.height / 2);
        Engine.Load(scene);
        // The first frame gets no contacts.
        return Frames(null, 1);
    }

    public static List<string> Run(string line)
    {
        // Runs of spaces are dropped, and rest rejoins the remaining words with single spaces, so
        // a name containing a double space never matches.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) { return new List<string>(); }
        string rest = string.Join(' ', w.Skip(1));
        Action contacts = null;
        int frames = 1;
        try
        {
            switch (w[0])
            {
                // An unknown key name throws ArgumentException, which the catch below reports, but
                // keys parsed before it stay added.
                case "key": foreach (string k in w.Skip(1)) { Input.keys.Add(Enum.Parse<KeyCode>(k)); } break;
                case "button": Input.buttons.Add(rest); break;
                // A missing word throws IndexOutOfRangeException and a bad number throws
                // FormatException; both end up as the printed message.
                case "axis": Input.axes[w[1]] = Number(w[2]); break;
                case "touch":
                    GameObject wall = Named(rest);
                    Collider solid = wall.GetComponent<Collider>();
                    if (solid == null || solid.isTrigger) { return new List<string> { rest + " is not solid: nothing to run into" }; }
                    // The player is looked up only when the action runs inside the frame, so that
                    // lookup is outside this try, unlike the one for enter and exit.
                    contacts = () => Player().SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = wall });
                    break;
                case "enter":
                case "exit":
                    GameObject zone = Named(rest), player = Player();
                    Collider trigger = zone.GetComponent<Collider>();
                    if (trigger == null || !trigger.isTrigger) { return new List<string> { rest + " is not a trigger" }; }
                    string message = w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                    // Both sides get the message: the player gets the zone's trigger, and the zone
                    // gets the player's collider, which is null if the player has none.
                    contacts = () => { player.SendMessage(message, trigger); zone.SendMessage(message, player.GetComponent<Collider>()); };
                    break;
                case "collide":
                    GameObject a = Named(w[1]), b = Named(w[2]);
                    contacts = () => { a.SendMessage("OnCollisionEnter", new Collision { gameObject = b }); b.SendMessage("OnCollisionEnter", new Collision { gameObject = a }); };
                    break;
                case "cursor": SetCursor(Number(w[1]), Number(w[2])); break;
                case "hover":
                    // The old object gets OnMouseExit at once, outside any frame; "hover" with no
                    // name only clears it.
                    Input.hovered?.SendMessage("OnMouseExit");
                    Input.hovered = w.Length > 1 ? Named(rest) : null;
                    break;
                case "mousedown":
                    GameObject clicked = Named(rest);
                    contacts = () => clicked.SendMessage("OnMouseDown");
                    break;
                case "click":
                    // Needs an exact text match on an active object that also has a Button; a
                    // label with no such button goes into GUI.clicks instead.
                    Button button = Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Text>()?.text == rest).Select(o => o.GetComponent<Button>()).FirstOrDefault(x => x != null);
                    if (button != null) { contacts = button.onClick; } else { GUI.clicks.Add(rest); }
                    break;
                // Seconds become frames: if Time.deltaTime is 0.02, "wait 1" gives 50 frames, and
                // a result of 0 or less runs none.
                case "wait": frames = (int)Math.Round(Number(w[1]) / Time.deltaTime); break;
                // Runs no frame.
                case "show": return rest == "" ? ShowScreen() : ShowObject(rest);
                default: return new List<string> { "unknown command: " + w[0] };
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            return new List<string> { e.Message };
        }
        return Frames(contacts, frames);
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse whatever the machine's locale is.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// Only active objects are found, so commands cannot target inactive ones, although "show name"
    /// can.
    /// </summary>
    static GameObject Named(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

    static GameObject Player() => GameObject.FindWithTag("GameController") ?? throw new ArgumentException("no player in this scene");

    // The OS cursor (GUIsetting's user32 calls) counts y down from the top; the mouse follows it.
    static void SetCursor(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        // With a height of 600, y 100 becomes OS row 500; the cast truncates fractions.
        GUIsetting.SetCursorPos((int)x, Screen.height - (int)y);
    }

    // Runs the frames; a line repeated within them prints once, with its count.
    static List<string> Frames(Action contacts, int frames)
    {
        Debug.log.Clear();
        for (int i = 0; i < frames && !Application.quitting; i++)
        {
            Engine.Step(i == 0 ? contacts : null);
            GUIsetting.POINT p = new GUIsetting.POINT();
            GUIsetting.GetCursorPos(ref p);
            // Lets a script that moved the OS cursor during the frame be seen as the new mouse
            // position.
            Input.mousePosition = new Vector3(p.X, Screen.height - p.Y, 0);
        }
        // Groups follow the order in which each line first appeared, and repeats that are not next
        // to each other merge too: "hit, jump, hit" gives "hit (x2)" then "jump".
        List<string> lines = Debug.log.GroupBy(l => l).Select(g => g.Count() > 1 ? g.Key + " (x" + g.Count() + ")" : g.Key).ToList();
        if (Application.quitting) { lines.Add("the game quit"); }
        return lines;
    }

    static List<string> ShowScreen()
    {
        List<string> lines = new List<string> { "scene " + Engine.scene + ", fog " + (RenderSettings.fog ? "on" : "off") + ", mouse " + Input.mousePosition + ", cursor " + Cursor.lockState };
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            Text text = o.GetComponent<Text>();
            RawImage image = o.GetComponent<RawImage>();
            // Objects with empty text are skipped.
            if (text != null && text.text != "") { lines.Add(o.name + ": " + text.text + (o.GetComponent<Button>() != null ? " [button]" : "")); }
            if (image != null) { lines.Add(o.name + ": image " + image.texture?.name); }
        }
        return lines.Concat(GUI.drawn).ToList();
    }

    static List<string> ShowObject(string name)
    {
        // Searches inactive objects too and takes the first one with that name.
        GameObject o = Engine.objects.FirstOrDefault(x => x.name == name);
        if (o == null) { return new List<string> { "no object " + name }; }
        List<string> lines = new List<string> { name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", position " + o.transform.position + ", rotation " + o.transform.eulerAngles };
        foreach (Component c in o.GetComponents<Component>())
        {
            string on = c.enabled ? "on" : "off";
            // Arms are tried in order, so a behaviour that matches an earlier type gets that arm's
            // line; anything unmatched prints its type name.
            lines.Add(c switch
            {
                Renderer r => "colour " + r.material.color + ", texture " + r.material.mainTexture?.name + ", offset " + r.material.textureOffset,
                Light l => "light " + on + ", colour " + l.color + ", intensity " + l.intensity + ", culling mask " + l.cullingMask,
                AudioSource s => "sound " + on + ", last " + s.played + (s.isPlaying ? ", playing" : ""),
                Animation a => "animation " + a.playing,
                Collider k => "collider " + (k.isTrigger ? "trigger" : "solid"),
                Text t => "text " + t.text,
                MonoBehaviour m => m.GetType().Name + " " + on,
                _ => c.GetType().Name
            });
        }
        return lines;
    }
}

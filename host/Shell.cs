/*
 * Turns text commands into engine frames. Start gives Engine the build list and Scenes.Build, then
 * builds the first scene at once. Run parses one line; most commands run one or more Engine.Step
 * frames, passing an input action that fires inside the frame after any pending Start messages and
 * before trigger checks and Update. A missing word or a bad number prints the usage line instead
 * of ending the run. Run returns false after quit, or once Application.Quit has set Engine.Quit.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start's commands, one a line: wait S, click NAME, drag NAME X Y [FRAMES],
/// send NAME MESSAGE [ARG], add NAME COMPONENT..., load SCENE, show NAME, quit.
/// </summary>
public static class Shell
{
    /// <summary>
    /// A drag takes this many frames to reach its target; any extra hold frames stay on the target.
    /// </summary>
    const int Moves = 10;

    /// <summary>Opens SplashScene, the first scene of the build list.</summary>
    public static void Start()
    {
        Engine.Reset();
        Engine.BuildList = Scenes.BuildList;
        Engine.SceneBuilder = Scenes.Build;
        Application.LoadLevel(Scenes.BuildList[0]);
        // LoadLevel only records the scene. LoadPending builds it now, so its objects exist before
        // the first command.
        Engine.LoadPending();
    }

    /// <summary>Runs one command; false once the run has ended.</summary>
    public static bool Run(string line)
    {
        // Empty entries are dropped, so repeated spaces do not shift the arguments.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (w.Length == 0 ? "" : w[0])
            {
                case "": break;
                case "quit": return false;
                case "wait":
                    // The count is seconds times 30, rounded: wait 0.5 runs 15 frames. It stops
                    // early if a frame quits.
                    for (int i = (int)Math.Round(Number(w[1]) * 30); i > 0 && !Engine.Quit; i--)
                        Engine.Step();
                    break;
                case "click": Click(w[1]); break;
                case "drag": Drag(w[1], Number(w[2]), Number(w[3]), w.Length > 4 ? int.Parse(w[4]) : 0); break;
                case "send": Send(w[1], w[2], w.Length > 3 ? Argument(w[3]) : null); break;
                case "add": Add(w[1], w.Skip(2)); break;
                case "load":
                    Application.LoadLevel(w[1]);
                    // The scene is built at once, with no frame passing, just as at Start.
                    Engine.LoadPending();
                    break;
                case "show": Show(w[1]); break;
                default: Engine.Log("unknown command: " + w[0]); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            Engine.Log("usage: wait S | click NAME | drag NAME X Y [FRAMES] | send NAME MESSAGE [ARG] | add NAME COMPONENT... | load SCENE | show NAME | quit");
        }
        return !Engine.Quit;
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static object Argument(string text)
    {
        // A whole number becomes an int, then a float is tried, then the text stays a string. So
        // "2" gives 2, "1.5" gives 1.5f and "red" gives "red".
        if (int.TryParse(text, out int i))
            return i;
        if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
            return f;
        return text;
    }

    /// <summary>The object of that name, an active one first; a missing name is said.</summary>
    static GameObject Find(string name)
    {
        // OrderBy keeps the list order for ties, so among objects with the same name, the first
        // one made wins.
        GameObject go = Engine.Objects.Where(o => o.name == name).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
        if (go == null)
            Engine.Log("no object named " + name);
        return go;
    }

    /// <summary>A tap: only an active object whose button and collider are enabled sends the button's message.</summary>
    static void Click(string name)
    {
        GameObject go = Find(name);
        if (go == null)
            return;
        // The checks run inside the frame, after pending Start messages, so a button that a Start
        // hides or locks counts as such.
        Engine.Step(() =>
        {
            tk2dButton button = go.GetComponent<tk2dButton>();
            BoxCollider box = go.GetComponent<BoxCollider>();
            if (!go.activeInHierarchy || button == null || !button.enabled || box == null || !box.enabled)
            {
                Engine.Log("click " + name + ": nothing happened (" + (!go.activeInHierarchy ? "inactive" : button == null ? "no button" : "locked") + ")");
                return;
            }
            Engine.Log("click " + name + ": " + button.targetObject.name + "." + button.messageName + (button.messageArg == null ? "" : " " + button.messageArg));
            button.targetObject.SendMessage(button.messageName, button.messageArg);
        });
    }

    /// <summary>Press on the object, move to the world point X,Y over a few frames, hold, release.</summary>
    static void Drag(string name, float x, float y, int hold)
    {
        GameObject go = Find(name);
        if (go == null)
            return;
        Vector3 start = new Vector3(0, 0, 0);
        bool pressed = false;
        Engine.Step(() =>
        {
            Collider collider = go.GetComponent<Collider>();
            if (!go.activeInHierarchy || collider == null || !collider.enabled)
            {
                Engine.Log("drag " + name + ": nothing to press");
                return;
            }
            start = go.transform.position;
            start.z = 0;
            Input.mousePosition = start;
            pressed = true;
            go.SendMessage("OnMouseDown");
        });
        if (!pressed)
            return;
        // With hold 0, frames 1 to 10 move a tenth of the way each; frame 5 is halfway. With hold
        // 3, frames 11 to 13 stay on (x, y).
        for (int i = 1; i <= Moves + hold; i++)
        {
            Input.mousePosition = start + (new Vector3(x, y, 0) - start) * Math.Min(1f, i / (float)Moves);
            Engine.Step(() => go.SendMessage("OnMouseDrag"));
        }
        // mouseUp is true only during the release frame, so GetMouseButtonUp(0) is true in that
        // frame alone.
        Input.mouseUp = true;
        Engine.Step(() => go.SendMessage("OnMouseUp"));
        Input.mouseUp = false;
    }

    static void Send(string name, string message, object arg)
    {
        GameObject go = Find(name);
        if (go != null)
            Engine.Step(() => go.SendMessage(message, arg));
    }

    /// <summary>As the editor's Add Component: the object is made if missing.</summary>
    static void Add(string name, System.Collections.Generic.IEnumerable<string> components)
    {
        // A made object is a root that the next load destroys unless it is kept. An existing
        // object is taken whether or not it is active.
        GameObject go = Engine.Objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
        foreach (string component in components)
        {
            // The game's assembly is searched before the engine's. Within each, the name is tried
            // as given, then with the UnityEngine and UnityEngine.UI prefixes, and only a
            // Component type counts.
            Type type = new[] { typeof(MainMenu).Assembly, typeof(GameObject).Assembly }
                .Select(a => a.GetType(component) ?? a.GetType("UnityEngine." + component) ?? a.GetType("UnityEngine.UI." + component))
                .FirstOrDefault(t => t != null && typeof(Component).IsAssignableFrom(t));
            if (type == null)
                Engine.Log("no component named " + component);
            else
                go.AddComponent(type);
        }
    }

    static void Show(string name)
    {
        GameObject go = Find(name);
        if (go == null)
            return;
        var line = new StringBuilder(name + ": " + (go.activeInHierarchy ? "active" : "inactive"));
        line.Append(" pos " + go.transform.position + " scale " + go.transform.localScale + " z " + F(go.transform.localEulerAngles.z));
        tk2dSprite sprite = go.GetComponent<tk2dSprite>();
        if (sprite != null)
        {
            // The sprite's name is printed only when spriteId is a valid index into its
            // collection; otherwise "?" is printed.
            bool named = sprite.Collection != null && sprite.spriteId >= 0 && sprite.spriteId < sprite.Collection.spriteNames.Count;
            line.Append(" sprite '" + (named ? sprite.Collection.spriteNames[sprite.spriteId] : "?") + "' alpha " + F(sprite.color.a));
        }
        Component[] parts = { go.GetComponent<tk2dButton>(), go.GetComponent<Collider>(), go.GetComponent<Renderer>() };
        foreach (Component part in parts.Where(p => p != null))
            line.Append(" " + part.GetType().Name + (part.enabled ? " on" : " off"));
        if (go.GetComponent<AudioSource>() != null)
            line.Append(" sound " + (go.GetComponent<AudioSource>().isPlaying ? "playing" : "stopped"));
        if (go.GetComponent<ParticleSystem>() != null)
            line.Append(" particles " + (go.GetComponent<ParticleSystem>().isPlaying ? "playing" : "stopped"));
        if (go.GetComponent<Image>() != null)
            line.Append(" fill " + F(go.GetComponent<Image>().fillAmount));
        Engine.Log(line.ToString());
    }

    /// <summary>
    /// Two decimals, with a point in any culture: 0.5 prints as 0.50.
    /// </summary>
    static string F(float value) => value.ToString("0.00", CultureInfo.InvariantCulture);
}

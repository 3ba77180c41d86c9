// The start: loads the splash scene, runs the frame loop and reads the player's commands from
// standard input (see README.md), printing what the UI shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Host
{
    readonly TextWriter output;
    GameObject hovered;

    public Host(string dataPath, string persistentDataPath, TextWriter output)
    {
        this.output = output;
        Engine.Reset();
        Application.dataPath = dataPath;
        Application.persistentDataPath = persistentDataPath;
        Directory.CreateDirectory(persistentDataPath);
        Engine.sceneBuilder = Scene.Build;
        Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0f); // not on an edge, where the view scrolls
        Engine.onException = x => output.WriteLine("exception: " + x.GetType().Name + ": " + x.Message + " " + x.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        Debug.logger = s => output.WriteLine("log: " + s);
        Engine.LoadNow("splash");
    }

    public static int Main(string[] args)
    {
        string root = FindRoot();
        string save = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TOWER_SAVE_PATH") ?? Path.Combine(root, "save");
        var host = new Host(Path.Combine(root, "src", "Data"), save, Console.Out);
        string line;
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
            if (!host.Run(line)) break;
        return 0;
    }

    public static string FindRoot()
    {
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "Tower.sln"))) return d.FullName;
        return Directory.GetCurrentDirectory();
    }

    public void Frames(int n)
    {
        for (int i = 0; i < n && !Engine.quitRequested; i++) Engine.Frame(1f / 60f);
    }

    static IEnumerable<MonoBehaviour> Scripts()
    {
        return UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
    }

    /// <summary>Runs one command; false when the host should end.</summary>
    public bool Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return true;
        try
        {
            Engine.StartNew(); // the new scripts start before the player's input reaches them, as in a frame
            switch (w[0])
            {
                case "frames": Frames(int.Parse(w[1])); break;
                case "click": Click(w[1], w.Skip(2).ToArray()); break;
                case "set": Set(w[1], int.Parse(w[2]), string.Join(" ", w.Skip(3))); Frames(1); break;
                case "key": Hold(Enum.Parse<KeyCode>(w[1], true), w.Length > 2 ? int.Parse(w[2]) : 1); break;
                case "mouse":
                    MoveTo(new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0f));
                    if (w.Length > 3) Input.Press(KeyCode.Mouse0 + int.Parse(w[3]));
                    Frames(1);
                    break;
                case "drag": Drag(float.Parse(w[1]), float.Parse(w[2]), int.Parse(w[3]), w.Length > 4 ? int.Parse(w[4]) : 0); break;
                case "wheel": Input.SetAxis("Mouse ScrollWheel", float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); Frames(1); break;
                case "hover": Hover(w[1]); break;
                case "show": Show(); break;
                case "quit": return false;
                default: output.WriteLine("unknown command: " + w[0]); break;
            }
        }
        catch (Exception x) when (!(x is TargetInvocationException))
        {
            output.WriteLine("error: " + x.Message + (Environment.GetEnvironmentVariable("TOWER_DEBUG") != null ? x.StackTrace : ""));
        }
        catch (TargetInvocationException x)
        {
            output.WriteLine("exception: " + x.InnerException.GetType().Name + ": " + x.InnerException.Message + " " + x.InnerException.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }
        return !Engine.quitRequested;
    }

    // Calls a public method of the scene's script that has it (or of OBJECT's, for OBJECT.METHOD), as a UI event does:
    // in a frame in which the mouse button goes up over the UI.
    void Click(string name, string[] args)
    {
        IEnumerable<MonoBehaviour> scripts = Scripts();
        int dot = name.LastIndexOf('.');
        if (dot >= 0)
        {
            GameObject g = Find(name.Substring(0, dot));
            if (g == null) { output.WriteLine("unknown object: " + name.Substring(0, dot)); return; }
            scripts = g.GetComponents<MonoBehaviour>();
            name = name.Substring(dot + 1);
        }
        foreach (MonoBehaviour m in scripts)
        {
            MethodInfo mi = m.GetType().GetMethods().FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
            if (mi == null) continue;
            object[] values = mi.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            Over(m.gameObject);
            Input.Press(KeyCode.Mouse0);
            try
            {
                object r = mi.Invoke(m, values);
                if (r is System.Collections.IEnumerator e) m.StartCoroutine(e);
            }
            finally
            {
                Frames(1);
                Over(hovered);
            }
            return;
        }
        output.WriteLine("unknown method: " + name);
    }

    // An active object by name, then /CHILD or /N (its Nth child, from 0) any number of times.
    static GameObject Find(string path)
    {
        string[] p = path.Split('/');
        GameObject g = GameObject.Find(p[0]);
        for (int i = 1; i < p.Length && g; i++) g = (int.TryParse(p[i], out int n) ? (n < g.transform.childCount ? g.transform.GetChild(n) : null) : g.transform.Find(p[i]))?.gameObject;
        return g;
    }

    // Sets ARRAY[I] as the player does: a toggle, slider, dropdown or input field.
    void Set(string array, int index, string value)
    {
        foreach (MonoBehaviour m in Scripts())
        {
            if (!(m.GetType().GetField(array)?.GetValue(m) is GameObject[] a)) continue;
            GameObject g = a[index];
            if (g.GetComponent<Toggle>() is Toggle t && t) t.isOn = bool.Parse(value);
            else if (g.GetComponent<Slider>() is Slider s && s) s.value = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            else if (g.GetComponent<Dropdown>() is Dropdown d && d) d.value = int.Parse(value);
            else if (g.GetComponent<InputField>() is InputField f && f) { f.text = value; f.onEndEdit.Invoke(value); }
            else output.WriteLine("not settable: " + array + "[" + index + "]");
            return;
        }
        output.WriteLine("unknown array: " + array);
    }

    void Hold(KeyCode k, int frames)
    {
        for (int i = 0; i < frames; i++) { Input.Press(k, i == 0, false); Frames(1); }
        Input.Release(k); // up on the frame after the last one held
        Frames(1);
    }

    // Holds mouse button B while the mouse moves from where it is to (x, y) over the frames.
    void Drag(float x, float y, int frames, int button)
    {
        Vector3 from = Input.mousePosition;
        for (int i = 1; i <= frames; i++)
        {
            MoveTo(Vector3.Lerp(from, new Vector3(x, y, 0f), (float)i / frames));
            Input.Press(KeyCode.Mouse0 + button, i == 1, i == frames);
            Frames(1);
        }
    }

    void Hover(string name)
    {
        GameObject g = GameObject.Find(name);
        if (g == null) { output.WriteLine("unknown object: " + name); return; }
        Point(g);
        Frames(1);
    }

    // The mouse moves: off the UI object it was over, if it moves at all.
    void MoveTo(Vector3 p)
    {
        if (p != Input.mousePosition) Point(null);
        Input.mousePosition = p;
    }

    // The pointer leaves the UI object it is over and enters G (none: it is over no UI).
    void Point(GameObject g)
    {
        var data = new PointerEventData { position = Input.mousePosition };
        if (hovered) foreach (IPointerExitHandler h in hovered.GetComponents<IPointerExitHandler>()) h.OnPointerExit(data);
        hovered = g;
        if (g) foreach (IPointerEnterHandler h in g.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(data);
        Over(g);
    }

    static void Over(GameObject g)
    {
        foreach (EventSystem e in UnityEngine.Object.FindObjectsOfType<EventSystem>()) e.hovered = g; // the scene's and the placeholders of the scripts' EventSystem fields
    }

    public void Show()
    {
        foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.gameObject))
            output.WriteLine(g.name + ": " + g.GetComponent<Text>().text);
    }
}

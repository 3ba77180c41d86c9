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
            switch (w[0])
            {
                case "frames": Frames(int.Parse(w[1])); break;
                case "click": Click(w[1], w.Skip(2).ToArray()); break;
                case "set": Set(w[1], int.Parse(w[2]), string.Join(" ", w.Skip(3))); Frames(1); break;
                case "key": Hold(Enum.Parse<KeyCode>(w[1], true), w.Length > 2 ? int.Parse(w[2]) : 1); break;
                case "mouse":
                    Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0f);
                    if (w.Length > 3) Input.Press(KeyCode.Mouse0 + int.Parse(w[3]));
                    Frames(1);
                    break;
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

    // Calls a public method of the scene's script that has it, as a UI event does.
    void Click(string name, string[] args)
    {
        foreach (MonoBehaviour m in Scripts())
        {
            MethodInfo mi = m.GetType().GetMethods().FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
            if (mi == null) continue;
            object[] values = mi.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            object r = mi.Invoke(m, values);
            if (r is System.Collections.IEnumerator e) m.StartCoroutine(e);
            return;
        }
        output.WriteLine("unknown method: " + name);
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
            else if (g.GetComponent<InputField>() is InputField f && f) f.text = value;
            else output.WriteLine("not settable: " + array + "[" + index + "]");
            return;
        }
        output.WriteLine("unknown array: " + array);
    }

    void Hold(KeyCode k, int frames)
    {
        for (int i = 0; i < frames; i++) { Input.Press(k, i == 0, i == frames - 1); Frames(1); }
    }

    void Hover(string name)
    {
        GameObject g = GameObject.Find(name);
        if (g == null) { output.WriteLine("unknown object: " + name); return; }
        var data = new PointerEventData { position = Input.mousePosition };
        if (hovered) foreach (IPointerExitHandler h in hovered.GetComponents<IPointerExitHandler>()) h.OnPointerExit(data);
        hovered = g;
        foreach (IPointerEnterHandler h in g.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(data);
        foreach (EventSystem e in UnityEngine.Object.FindObjectsOfType<EventSystem>()) e.hovered = g; // the scene's and the placeholders of the scripts' EventSystem fields
        Frames(1);
    }

    public void Show()
    {
        foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.gameObject))
            output.WriteLine(g.name + ": " + g.GetComponent<Text>().text);
    }
}

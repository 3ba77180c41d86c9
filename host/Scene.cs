// Builds the scenes the scripts expect (the splash and s001) from blank placeholders, as
// listed in scene.txt: what is not in the repository (scenes, prefabs, art) stays blank.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Scene
{
    static readonly Assembly[] assemblies = { typeof(mainScript).Assembly, typeof(GameObject).Assembly };
    static Dictionary<string, List<string>> sections;
    static GameObject assets, holder;
    static Dictionary<string, GameObject> roots;

    static Type FindType(string name)
    {
        foreach (Assembly a in assemblies)
        {
            Type t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
            if (t != null) return t;
        }
        throw new Exception("scene.txt: no component type " + name);
    }

    /// <summary>Builds the named scene ("splash" or "s001").</summary>
    public static void Build(string name)
    {
        if (sections == null)
        {
            sections = new Dictionary<string, List<string>>();
            List<string> current = null;
            foreach (string raw in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scene.txt")))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                if (line.StartsWith("[")) sections[line.Trim('[', ']')] = current = new List<string>();
                else current.AddRange(Expand(line));
            }
        }
        roots = new Dictionary<string, GameObject>();
        assets = new GameObject("Assets");
        assets.SetActive(false);
        holder = new GameObject("Scene");
        holder.SetActive(false);
        foreach (string line in sections[name])
        {
            int colon = line.IndexOf(':');
            string path = line.Substring(0, colon).Trim();
            bool asset = path.StartsWith("!");
            GameObject go = Resolve(path.TrimStart('!'), asset);
            if (go == null && line.Substring(colon + 1).Trim().Length > 0) throw new Exception("scene.txt: " + path + " holds no object");
            foreach (string token in line.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                Apply(go, token);
        }
        foreach (MonoBehaviour m in holder.GetComponentsInChildren<MonoBehaviour>(true)) Inspector(m);
        foreach (Transform t in holder.transform.Cast<Transform>().ToArray()) t.SetParent(null, false);
        UnityEngine.Object.DestroyImmediate(holder);
    }

    // A line with ranges [a-b] (or {a-b}) stands for one line for each index.
    static IEnumerable<string> Expand(string line)
    {
        Match number = Regex.Match(line, @"\{(\d+)-(\d+)\}"); // {a-b}: the bare number, as in a child's name
        if (number.Success)
            return Enumerable.Range(int.Parse(number.Groups[1].Value), int.Parse(number.Groups[2].Value) - int.Parse(number.Groups[1].Value) + 1)
                .SelectMany(i => Expand(line.Replace(number.Value, i.ToString())));
        Match range = Regex.Match(line, @"\[(\d+)-(\d+)\]");
        if (!range.Success) return new[] { line };
        return Enumerable.Range(int.Parse(range.Groups[1].Value), int.Parse(range.Groups[2].Value) - int.Parse(range.Groups[1].Value) + 1)
            .SelectMany(i => Expand(line.Replace(range.Value, "[" + i + "]")));
    }

    // A field shown in the inspector (public, not HideInInspector) holding a GameObject or an engine
    // component was set in the editor: it gets a blank placeholder.
    static void Inspector(MonoBehaviour m)
    {
        foreach (FieldInfo f in m.GetType().GetFields())
        {
            if (f.IsDefined(typeof(HideInInspector)) || f.IsNotSerialized || f.GetValue(m) is UnityEngine.Object o && o) continue;
            if (f.FieldType == typeof(GameObject) || typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly == typeof(GameObject).Assembly && !f.FieldType.IsAbstract)
                f.SetValue(m, Slot(null, f.FieldType, f.Name, holder.transform, out _));
        }
    }

    // Sets a value (tag=, layer=, active=, a field of one of its components or an element field[N]=)
    // or adds a component.
    static void Apply(GameObject go, string token)
    {
        int eq = token.IndexOf('=');
        if (eq < 0)
        {
            Type t = FindType(token);
            if (!go.GetComponent(t)) Add(go, t);
            return;
        }
        string key = token.Substring(0, eq), value = token.Substring(eq + 1);
        if (key == "tag") { go.tag = value; return; }
        if (key == "layer") { go.layer = int.Parse(value); return; }
        if (key == "active") { go.SetActive(bool.Parse(value)); return; }
        if (key == "parent") { go.transform.SetParent(Resolve(value, go.transform.IsChildOf(assets.transform)).transform, false); return; }
        if (key == "call") { Call(go, value); return; }
        Match same = Regex.Match(key + value, @"^(\w+)\.(\w+)(\[(\d+)\])?@(.+)$");
        if (same.Success) // script.field[N]=@PATH or script.field=@PATH: the slot holds the object at PATH (one object, two names)
        {
            Component script = go.GetComponent(FindType(same.Groups[1].Value));
            FieldInfo f = script.GetType().GetField(same.Groups[2].Value);
            if (!same.Groups[3].Success) { f.SetValue(script, Resolve(same.Groups[5].Value, false)); return; }
            Array a = (Array)f.GetValue(script);
            int i = int.Parse(same.Groups[4].Value);
            if (a.GetValue(i) is GameObject old && old) UnityEngine.Object.DestroyImmediate(old);
            a.SetValue(Resolve(same.Groups[5].Value, false), i);
            return;
        }
        Match element = Regex.Match(key, @"^(\w+)\[(\d+)\]$");
        foreach (Component c in go.GetComponents(typeof(Component)).OrderBy(c => c is Transform)) // a script's own field before the transform's (rotation)
        {
            if (element.Success && c.GetType().GetField(element.Groups[1].Value)?.GetValue(c) is Array a)
            {
                a.SetValue(Convert(value, a.GetType().GetElementType()), int.Parse(element.Groups[2].Value));
                return;
            }
            FieldInfo f = c.GetType().GetField(key);
            if (f != null) { f.SetValue(c, Convert(value, f.FieldType)); return; }
            PropertyInfo p = c.GetType().GetProperty(key);
            if (p != null && p.CanWrite) { p.SetValue(c, Convert(value, p.PropertyType)); return; }
        }
        throw new Exception("scene.txt: no field " + key + " on " + go.name);
    }

    // call=SCRIPT.METHOD or SCRIPT.METHOD(N): the listener set in the editor; a change of the toggle, slider or dropdown, or the end
    // of an input field's edit, calls METHOD of the scene's object that has SCRIPT.
    static void Call(GameObject go, string value)
    {
        string[] w = value.Split('.', '(', ')'); // SCRIPT.METHOD or SCRIPT.METHOD(N): the int argument set in the editor
        Component script = roots.Values.Select(r => r.GetComponent(FindType(w[0]))).First(c => c);
        MethodInfo m = script.GetType().GetMethod(w[1], w.Length > 2 ? new[] { typeof(int) } : Type.EmptyTypes) ?? throw new Exception("scene.txt: no method " + value);
        Action call = () => m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, w.Length > 2 ? new object[] { int.Parse(w[2]) } : null, null);
        if (go.GetComponent<UnityEngine.UI.Toggle>() is UnityEngine.UI.Toggle t && t) t.onValueChanged.AddListener(_ => call());
        else if (go.GetComponent<UnityEngine.UI.Slider>() is UnityEngine.UI.Slider s && s) s.onValueChanged.AddListener(_ => call());
        else if (go.GetComponent<UnityEngine.UI.Dropdown>() is UnityEngine.UI.Dropdown d && d) d.onValueChanged.AddListener(_ => call());
        else if (go.GetComponent<UnityEngine.UI.InputField>() is UnityEngine.UI.InputField f && f) f.onEndEdit.AddListener(_ => call());
        else throw new Exception("scene.txt: " + go.name + " has no value to call " + value);
    }

    static object Convert(string value, Type t)
    {
        if (t.IsEnum) return Enum.Parse(t, value);
        if (t.IsArray) return Array.CreateInstance(t.GetElementType(), int.Parse(value)); // empty slots
        if (t == typeof(Vector3)) { float[] v = value.Split(',').Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray(); return new Vector3(v[0], v[1], v[2]); }
        if (Regex.IsMatch(value, @"^\[\d+\]$")) value = value.Trim('[', ']'); // a range's index: id=[0-140]
        return System.Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
    }

    static Component Add(GameObject go, Type t)
    {
        Component c = go.AddComponent(t);
        if (c is RectTransform) go.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        return c;
    }

    // A path: Root, then /Child or .script.field or .script.field[N], any number of times. The slot
    // of an asset is its child, unless the field names a prefab of its own (prefab..., extern..., ...Prefabs).
    static GameObject Resolve(string path, bool asset)
    {
        MatchCollection parts = Regex.Matches(path, @"^[^/.]+|/[^/.]+|\.\w+\.\w+(\[\d+\])?");
        string rootName = parts[0].Value;
        if (!roots.TryGetValue(rootName, out GameObject go))
        {
            go = new GameObject(rootName);
            go.transform.SetParent(asset ? assets.transform : holder.transform, false);
            roots[rootName] = go;
        }
        for (int i = 1; i < parts.Count; i++)
        {
            string part = parts[i].Value;
            if (part.StartsWith("/"))
            {
                string child = part.Substring(1);
                Transform t = go.transform.Find(child);
                if (t == null) { t = new GameObject(child).transform; t.SetParent(go.transform, false); }
                go = t.gameObject;
                continue;
            }
            Match m = Regex.Match(part, @"^\.(\w+)\.(\w+)(?:\[(\d+)\])?$");
            Type st = FindType(m.Groups[1].Value);
            Component script = go.GetComponent(st) ?? Add(go, st);
            FieldInfo f = st.GetField(m.Groups[2].Value) ?? throw new Exception("scene.txt: no field " + part);
            bool prefab = m.Groups[2].Value.StartsWith("prefab") || m.Groups[2].Value.StartsWith("extern") || m.Groups[2].Value.EndsWith("Prefabs");
            Transform parent = !asset ? holder.transform : go.transform.IsChildOf(assets.transform) && !prefab ? go.transform : assets.transform;
            if (m.Groups[3].Success)
            {
                int index = int.Parse(m.Groups[3].Value);
                Type et = f.FieldType.GetElementType();
                Array a = (Array)f.GetValue(script) ?? Array.CreateInstance(et, 0);
                if (a.Length <= index)
                {
                    Array b = Array.CreateInstance(et, index + 1);
                    Array.Copy(a, b, a.Length);
                    for (int j = a.Length; j < b.Length; j++) b.SetValue(Slot(null, et, f.Name + "[" + j + "]", parent, out _), j);
                    f.SetValue(script, a = b);
                }
                a.SetValue(Slot(a.GetValue(index), et, f.Name + "[" + index + "]", parent, out go), index);
            }
            else
            {
                f.SetValue(script, Slot(f.GetValue(script), f.FieldType, f.Name, parent, out go));
            }
        }
        return go;
    }

    // A blank placeholder of the given type: a GameObject (with the component), an asset, or a value.
    static object Slot(object current, Type type, string name, Transform parent, out GameObject go)
    {
        go = current is Component c && c ? c.gameObject : current as GameObject;
        if (go || (current != null && !(current is UnityEngine.Object))) return current;
        if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
        {
            go = new GameObject(name);
            go.transform.SetParent(parent, false);
            return type == typeof(GameObject) ? go : (object)Add(go, type);
        }
        if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) return type.IsValueType ? Activator.CreateInstance(type) : null;
        var o = (UnityEngine.Object)(type == typeof(Texture2D) ? new Texture2D(1, 1) : Activator.CreateInstance(type));
        o.name = name;
        return o;
    }
}

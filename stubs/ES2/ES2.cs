// Stand-in for Easy Save 2 (ES2, ES2Reader, ES2Writer): tagged values, arrays and 2D arrays kept
// in a file of our own format (one JSON line a tag) under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public class ES2Entry
{
    public int[] dims { get; set; }
    public string[] values { get; set; }
}

public static class ES2
{
    internal static (string file, string tag) Split(string path)
    {
        string tag = null;
        int q = path.IndexOf("?tag=", StringComparison.Ordinal);
        if (q >= 0) { tag = path.Substring(q + 5); path = path.Substring(0, q); }
        return (Path.IsPathRooted(path) ? path : Path.Combine(Application.persistentDataPath, path), tag);
    }

    internal static Dictionary<string, ES2Entry> Load(string file)
    {
        var d = new Dictionary<string, ES2Entry>();
        if (!File.Exists(file)) return d;
        foreach (string line in File.ReadAllLines(file))
        {
            int i = line.IndexOf('\t');
            if (i > 0) d[line.Substring(0, i)] = JsonSerializer.Deserialize<ES2Entry>(line.Substring(i + 1));
        }
        return d;
    }

    public static bool Exists(string path)
    {
        var (file, tag) = Split(path);
        return tag == null ? File.Exists(file) : Load(file).ContainsKey(tag);
    }

    public static void Delete(string path)
    {
        var (file, tag) = Split(path);
        if (tag == null) { if (File.Exists(file)) File.Delete(file); return; }
        var d = Load(file);
        if (d.Remove(tag)) ES2Writer.Store(file, d);
    }
}

public class ES2Writer : IDisposable
{
    readonly string file;
    readonly Dictionary<string, ES2Entry> entries = new Dictionary<string, ES2Entry>();
    ES2Writer(string file) { this.file = file; }
    public static ES2Writer Create(string path) { return new ES2Writer(ES2.Split(path).file); }

    static string Text(object v)
    {
        return v is float f ? f.ToString("R", CultureInfo.InvariantCulture)
             : v is double d ? d.ToString("R", CultureInfo.InvariantCulture)
             : Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    public void Write<T>(T value, string tag)
    {
        object v = value;
        if (v is Array a)
        {
            var dims = Enumerable.Range(0, a.Rank).Select(a.GetLength).ToArray();
            entries[tag] = new ES2Entry { dims = dims, values = a.Cast<object>().Select(Text).ToArray() };
        }
        else entries[tag] = new ES2Entry { dims = new int[0], values = new[] { Text(v) } };
    }

    internal static void Store(string file, Dictionary<string, ES2Entry> d)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllLines(file, d.Select(p => p.Key + "\t" + JsonSerializer.Serialize(p.Value)));
    }

    public void Save()
    {
        var d = ES2.Load(file);
        foreach (var p in entries) d[p.Key] = p.Value;
        Store(file, d);
    }

    public void Dispose() { }
}

public class ES2Reader : IDisposable
{
    readonly Dictionary<string, ES2Entry> entries;
    ES2Reader(string file) { entries = ES2.Load(file); }
    public static ES2Reader Create(string path) { return new ES2Reader(ES2.Split(path).file); }

    ES2Entry Entry(string tag)
    {
        if (!entries.TryGetValue(tag, out ES2Entry e)) throw new Exception("ES2: tag '" + tag + "' does not exist");
        return e;
    }
    static T Parse<T>(string s)
    {
        if (typeof(T) == typeof(string)) return (T)(object)s;
        if (typeof(T) == typeof(bool)) return (T)(object)bool.Parse(s);
        // Only types that Convert.ChangeType handles can be read back in this stub, whereas Easy
        // Save 2 also reads Unity types such as Vector3.
        return (T)Convert.ChangeType(s, typeof(T), CultureInfo.InvariantCulture);
    }

    public T Read<T>(string tag) { return Parse<T>(Entry(tag).values[0]); }
    public T[] ReadArray<T>(string tag) { return Entry(tag).values.Select(Parse<T>).ToArray(); }
    public T[,] Read2DArray<T>(string tag)
    {
        ES2Entry e = Entry(tag);
        var a = new T[e.dims[0], e.dims[1]];
        for (int i = 0; i < e.dims[0]; i++)
            for (int j = 0; j < e.dims[1]; j++) a[i, j] = Parse<T>(e.values[i * e.dims[1] + j]);
        return a;
    }
    public void Dispose() { }
}

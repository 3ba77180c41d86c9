// Stand-in for the UnityScript/Boo runtime the converted scripts call (Boo.Lang generators,
// Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Array and Extensions), written from their calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang
{
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
    {
        protected T _current;
        protected int _state;
        public T Current { get { return _current; } }
        object IEnumerator.Current { get { return _current; } }
        public abstract bool MoveNext();
        public void Reset() { _state = 0; }
        public void Dispose() { }
        protected bool Yield(int state, T value) { _state = state; _current = value; return true; }
        protected bool YieldDefault(int state) { _state = state; _current = default(T); return true; }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static bool Numeric(object o) { return o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal; }

        public static string op_Addition(string a, string b) { return a + b; }
        public static string op_Addition(string a, object b) { return a + Convert.ToString(b, CultureInfo.InvariantCulture); }
        public static string op_Addition(object a, string b) { return Convert.ToString(a, CultureInfo.InvariantCulture) + b; }
        public static object op_Addition(object a, object b)
        {
            if (a is string || b is string) return Convert.ToString(a, CultureInfo.InvariantCulture) + Convert.ToString(b, CultureInfo.InvariantCulture);
            if (a is double || b is double || a is float || b is float)
                return (a is double || b is double) ? Convert.ToDouble(a) + Convert.ToDouble(b) : (object)(Convert.ToSingle(a) + Convert.ToSingle(b));
            if (a is long || b is long) return Convert.ToInt64(a) + Convert.ToInt64(b);
            return Convert.ToInt32(a) + Convert.ToInt32(b);
        }

        public static bool ToBool(object o)
        {
            if (o == null) return false;
            if (o is bool b) return b;
            if (Numeric(o)) return Convert.ToDouble(o) != 0.0;
            if (o is UnityEngine.Object u) return u;
            return true;
        }

        public static int UnboxInt32(object o) { return Convert.ToInt32(o); }

        public static bool EqualityOperator(object a, object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a == null) return b.Equals(null);
            if (b == null) return a.Equals(null);
            if (Numeric(a) && Numeric(b)) return Convert.ToDouble(a) == Convert.ToDouble(b);
            return a.Equals(b);
        }
    }
}

namespace UnityScript.Lang
{
    /// <summary>UnityScript's growing Array.</summary>
    public class Array : CollectionBase
    {
        public Array() { }
        public Array(params object[] items) { foreach (object o in items) InnerList.Add(o); }
        public int length { get { return Count; } set { while (Count > value) InnerList.RemoveAt(Count - 1); while (Count < value) InnerList.Add(null); } }
        public object this[int i] { get { return InnerList[i]; } set { InnerList[i] = value; } }
        public int Push(object o) { InnerList.Add(o); return Count; }
        public int Add(object o) { return Push(o); }
        public void Remove(object o) { InnerList.Remove(o); }
        public static implicit operator Array(System.Array a) { return new Array((object[])a); }
        public void Sort() { InnerList.Sort(); }
        public System.Array ToBuiltin(Type type)
        {
            System.Array a = System.Array.CreateInstance(type, Count);
            InnerList.CopyTo(a, 0);
            return a;
        }
    }

    public static class Extensions
    {
        public static int get_length(System.Array a) { return a.Length; }
        public static int get_length(string s) { return s.Length; }
    }
}

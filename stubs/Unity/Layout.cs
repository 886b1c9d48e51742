// Stand-in for the Unity engine (not Unity): builds a scene or prefab from its plain layout data, one
// object a line, indented two spaces per level:
//   [-]Name [#Tag] [: Component field=value ..., Component ...]
// "-" starts the object inactive; fields take numbers, words (_ for a space), r,g,b,a colours, other
// objects of the same file by name, comma-separated arrays ("-" for null) and Object.Method for a
// persistent event call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Layout
    {
        private static Dictionary<string, Type> types;

        internal static List<GameObject> Parse(string[] lines, string source)
        {
            var built = new List<GameObject>();
            var names = new Dictionary<string, GameObject>();
            var stack = new List<GameObject>();
            var fields = new List<Tuple<Component, string, string>>();
            foreach (string raw in lines.Where(l => l.Trim().Length > 0))
            {
                int depth = (raw.Length - raw.TrimStart(' ').Length) / 2;
                string line = raw.Trim();
                int colon = line.IndexOf(" :", StringComparison.Ordinal);
                string[] head = (colon < 0 ? line : line.Substring(0, colon)).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                string name = head[0].TrimStart('-');
                var go = new GameObject(name, true) { activeSelfValue = !head[0].StartsWith("-") };
                if (head.Length > 1)
                {
                    go.tag = head[1].TrimStart('#');
                }
                names.TryAdd(name, go);
                stack.RemoveRange(depth, stack.Count - depth);
                if (depth == 0)
                {
                    built.Add(go);
                }
                else
                {
                    go.transform.parentValue = stack[depth - 1].transform;
                    stack[depth - 1].transform.children.Add(go.transform);
                }
                stack.Add(go);
                Component current = null;
                string rest = colon < 0 ? "" : line.Substring(colon + 2);
                foreach (string token in rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(t => t.EndsWith(",") ? t.Substring(0, t.Length - 1) : t))
                {
                    int eq = token.IndexOf('=');
                    if (eq < 0)
                    {
                        current = go.AddComponent(FindType(token, source));
                    }
                    else
                    {
                        fields.Add(Tuple.Create(current, token.Substring(0, eq), token.Substring(eq + 1)));
                    }
                }
            }
            foreach (var f in fields)
            {
                Set(f.Item1, f.Item2, f.Item3, names, source);
            }
            return built;
        }

        private static Type FindType(string name, string source)
        {
            if (types == null)
            {
                try
                {
                    Assembly.Load("Game");
                }
                catch (Exception)
                {
                }
                types = new Dictionary<string, Type>();
                foreach (Type t in AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => SafeTypes(a)))
                {
                    if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        types.TryAdd(t.Name, t);
                    }
                }
            }
            if (!types.TryGetValue(name, out Type type))
            {
                throw new InvalidOperationException(source + ": no component type " + name);
            }
            return type;
        }

        private static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try
            {
                return a.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static void Set(Component c, string field, string value, Dictionary<string, GameObject> names, string source)
        {
            FieldInfo f = Engine.SerializedFields(c.GetType()).FirstOrDefault(x => x.Name == field);
            if (f == null)
            {
                throw new InvalidOperationException(source + ": " + c.GetType().Name + " has no field " + field);
            }
            object current = f.GetValue(c);
            if (current is UnityEventBase ev)
            {
                int dot = value.LastIndexOf('.');
                ev.persistent.Add(new KeyValuePair<GameObject, string>(Find(value.Substring(0, dot), names, source), value.Substring(dot + 1)));
                return;
            }
            f.SetValue(c, Convert(f.FieldType, value, names, source));
        }

        private static object Convert(Type type, string value, Dictionary<string, GameObject> names, string source)
        {
            if (type.IsArray)
            {
                string[] parts = value.Split(',');
                Array a = Array.CreateInstance(type.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++)
                {
                    a.SetValue(parts[i] == "-" ? null : Convert(type.GetElementType(), parts[i], names, source), i);
                }
                return a;
            }
            if (type == typeof(GameObject))
            {
                return Find(value, names, source);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return Find(value, names, source).GetComponent(type);
            }
            if (type == typeof(Sprite))
            {
                // A sprite here holds only its name, with no texture or size behind it, unlike a
                // sprite loaded in Unity.
                return new Sprite { name = value };
            }
            if (type == typeof(Color))
            {
                float[] c = value.Split(',').Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
                return new Color(c[0], c[1], c[2], c[3]);
            }
            if (type == typeof(string))
            {
                return value.Replace('_', ' ');
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, value);
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static GameObject Find(string name, Dictionary<string, GameObject> names, string source)
        {
            if (!names.TryGetValue(name, out GameObject go))
            {
                throw new InvalidOperationException(source + ": no object " + name);
            }
            return go;
        }
    }
}

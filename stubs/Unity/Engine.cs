// Stand-in for the Unity engine (not Unity): the frame loop, the layout loader and the driver that the
// player and the tests use to start a scene, let time pass, tap, pause and print the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
        }

        public static float FrameTime = 1f / 30f;
        public static TextWriter Out = Console.Out;
        public static string DataRoot = AppContext.BaseDirectory;
        public static string SceneName { get; private set; }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        private static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
        private static string pendingScene;

        public static void Print(string line)
        {
            Out.WriteLine(line);
        }

        internal static void Error(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null)
            {
                e = t.InnerException;
            }
            Print("[error] " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }

        /// <summary>Destroys every object, kept ones too, and starts the clock again.</summary>
        public static void Reset()
        {
            foreach (GameObject go in LiveObjects().ToArray())
            {
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
            }
            roots.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            DG.Tweening.DOTween.tweens.Clear();
            Animator.playing.Clear();
            pendingScene = null;
            Time.time = 0;
        }

        /// <summary>Loads a scene at once and runs its first frame.</summary>
        public static void Boot(string scene)
        {
            LoadSceneNow(scene);
            Frame();
        }

        public static void Advance(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        /// <summary>
        /// This stub never calls LateUpdate or FixedUpdate. Unity sends LateUpdate to active
        /// behaviours after every Update, and FixedUpdate on its own fixed step.
        /// </summary>
        public static void Frame()
        {
            // Every frame lasts exactly FrameTime times timeScale here. In Unity, deltaTime
            // follows the real time each frame took.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;

            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.started && b.awoken && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    Call(b, "Update");
                }
            }
            foreach (Invocation i in invokes.Where(i => i.at <= Time.time).ToArray())
            {
                invokes.Remove(i);
                if (i.owner)
                {
                    Call(i.owner, i.method);
                }
            }
            coroutines.RemoveAll(c => c.done || !c.owner || !c.owner.gameObject.activeInHierarchy);
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.Ready)
                {
                    c.Step();
                }
            }
            DG.Tweening.DOTween.Step(Time.deltaTime);
            Animator.Step();

            foreach (Object o in destroyQueue.ToArray())
            {
                DestroyNow(o);
            }
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadSceneNow(scene);
            }
        }

        internal static void LoadScene(string name)
        {
            pendingScene = name;
        }

        private static void LoadSceneNow(string name)
        {
            foreach (GameObject go in roots.Where(r => !r.keep).ToArray())
            {
                DestroyNow(go);
            }
            string path = Path.Combine(DataRoot, "Scenes", name + ".txt");
            if (!File.Exists(path))
            {
                Print("[error] scene not found: " + name);
                return;
            }
            SceneName = name;
            Print("[scene] " + name);
            GoLive(Layout.Parse(File.ReadAllLines(path), name).ToArray());
        }

        internal static GameObject LoadPrefab(string path)
        {
            if (!prefabs.TryGetValue(path, out GameObject prefab))
            {
                string file = Path.Combine(DataRoot, "Resources", path + ".txt");
                prefab = File.Exists(file) ? Layout.Parse(File.ReadAllLines(file), path).Single() : null;
                prefabs[path] = prefab;
            }
            return prefab;
        }

        /// <summary>Copies a hierarchy as Instantiate does: the serialized fields of every component,
        /// with references inside the hierarchy pointed at the copies.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component).ToArray())
            {
                CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }
            GoLive(copy);
            return copy;
        }

        private static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, true) { tag = src.tag, activeSelfValue = src.activeSelfValue };
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            go.transform.localEulerAngles = src.transform.localEulerAngles;
            if (parent != null)
            {
                go.transform.parentValue = parent;
                parent.children.Add(go.transform);
            }
            foreach (Component c in src.components.Skip(1))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = go;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.children)
            {
                CloneTree(child.gameObject, go.transform, map);
            }
            return go;
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly)
                    {
                        yield return f;
                    }
                }
            }
        }

        private static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
            {
                object v = f.GetValue(src);
                Type ft = f.FieldType;
                if (v is Object o)
                {
                    f.SetValue(dst, map.TryGetValue(o, out Object m) ? m : o);
                }
                else if (v is Array a && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                {
                    Array n = Array.CreateInstance(ft.GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++)
                    {
                        object e = a.GetValue(i);
                        n.SetValue(e is Object eo && map.TryGetValue(eo, out Object em) ? em : e, i);
                    }
                    f.SetValue(dst, n);
                }
                else if (v is Events.UnityEventBase ev)
                {
                    f.SetValue(dst, ev.CloneFor(map));
                }
                else if (v == null || ft.IsValueType || ft == typeof(string) || ft.IsArray)
                {
                    f.SetValue(dst, v is Array arr ? arr.Clone() : v);
                }
            }
        }

        /// <summary>Puts a built hierarchy into the scene and wakes what is active in it.</summary>
        internal static void GoLive(params GameObject[] built)
        {
            var all = built.SelectMany(Tree).ToList();
            foreach (GameObject go in all)
            {
                go.isAsset = false;
            }
            roots.AddRange(built);
            foreach (GameObject go in all)
            {
                foreach (Component c in go.components)
                {
                    Register(c);
                }
            }
            foreach (GameObject go in all.Where(g => g.activeInHierarchy))
            {
                foreach (Component c in go.components.ToArray())
                {
                    Activate(c);
                }
            }
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour b && !behaviours.Contains(b))
            {
                behaviours.Add(b);
            }
        }

        internal static void Activate(Component c)
        {
            if (c is MonoBehaviour b && !c.destroyed)
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
                if (b.enabled && b.gameObject.activeInHierarchy)
                {
                    Call(b, "OnEnable");
                }
            }
        }

        internal static List<KeyValuePair<GameObject, bool>> ActiveStates(GameObject go)
        {
            return Tree(go).Select(g => new KeyValuePair<GameObject, bool>(g, g.activeInHierarchy)).ToList();
        }

        internal static void ActiveChanged(List<KeyValuePair<GameObject, bool>> before)
        {
            foreach (var pair in before)
            {
                bool now = pair.Key.activeInHierarchy;
                if (now == pair.Value)
                {
                    continue;
                }
                foreach (Component c in pair.Key.components.ToArray())
                {
                    if (now)
                    {
                        Activate(c);
                    }
                    else if (c is MonoBehaviour b && b.awoken && b.enabled)
                    {
                        Call(b, "OnDisable");
                    }
                }
            }
        }

        internal static void QueueDestroy(Object o)
        {
            if (o && !destroyQueue.Contains(o))
            {
                destroyQueue.Add(o);
            }
        }

        private static void DestroyNow(Object o)
        {
            if (!o)
            {
                return;
            }
            if (o is Component comp)
            {
                comp.gameObject.components.Remove(comp);
                Kill(comp);
                return;
            }
            GameObject go = (GameObject)o;
            var all = Tree(go).ToList();
            foreach (GameObject g in all)
            {
                bool active = g.activeInHierarchy;
                foreach (Component c in g.components)
                {
                    if (active && c is MonoBehaviour b && b.awoken && b.enabled)
                    {
                        Call(b, "OnDisable");
                    }
                    if (c is MonoBehaviour d && d.awoken)
                    {
                        Call(d, "OnDestroy");
                    }
                }
            }
            if (go.transform.parent != null)
            {
                go.transform.parent.children.Remove(go.transform);
            }
            roots.Remove(go);
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                foreach (Component c in g.components)
                {
                    Kill(c);
                }
            }
        }

        private static void Kill(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour b)
            {
                behaviours.Remove(b);
                invokes.RemoveAll(i => i.owner == b);
                coroutines.RemoveAll(co => co.owner == b);
            }
        }

        /// <summary>Calls a message method (private ones too) if the behaviour has it; a script's
        /// exception is printed and the game goes on.</summary>
        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            MethodInfo m = FindMethod(b.GetType(), method, args.Length);
            if (m == null)
            {
                return;
            }
            Safe(() =>
            {
                if (m.Invoke(b, args) is IEnumerator routine)
                {
                    b.StartCoroutine(routine);
                }
            });
        }

        /// <summary>Looked up once a type, since Start and Update are asked for every frame.</summary>
        internal static MethodInfo FindMethod(Type type, string method, int argCount)
        {
            var key = Tuple.Create(type, method, argCount);
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                methods[key] = found = LookUp(type, method, argCount);
            }
            return found;
        }

        private static MethodInfo LookUp(Type type, string method, int argCount)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == argCount);
                if (m != null)
                {
                    return m;
                }
            }
            return null;
        }

        internal static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Error(e);
            }
        }

        /// <summary>Every live object, scene roots in order and each depth first.</summary>
        public static IEnumerable<GameObject> LiveObjects()
        {
            return roots.ToArray().SelectMany(Tree);
        }

        /// <summary>An object and all below it, depth first.</summary>
        private static IEnumerable<GameObject> Tree(GameObject go)
        {
            return new[] { go }.Concat(go.transform.Descendants().Select(t => t.gameObject));
        }

        /// <summary>A person's tap: the active object of that name drawn on top (a name may be a
        /// path's end, as Parent/Child; a clone answers to its prefab's name), then the nearest object that takes the tap gets pointer
        /// down, up and click.</summary>
        public static bool Tap(string name)
        {
            GameObject hit = LiveObjects().LastOrDefault(g => g.activeInHierarchy && ("/" + PathOf(g).Replace("(Clone)", "")).EndsWith("/" + name));
            if (hit == null)
            {
                Print("[tap] " + name + ": no such object on the screen");
                return false;
            }
            Transform t = hit.transform;
            while (t != null && !TakesTap(t.gameObject))
            {
                t = t.parent;
            }
            if (t == null)
            {
                Print("[tap] " + name + ": nothing happens");
                return false;
            }
            GameObject target = t.gameObject;
            Fire(target, EventTriggerType.PointerDown);
            Fire(target, EventTriggerType.PointerUp);
            foreach (Component c in target.components.ToArray())
            {
                if (c is Button b && b.enabled && b.interactable)
                {
                    b.onClick.Invoke();
                }
                else if (c is EventTrigger)
                {
                    Fire(target, EventTriggerType.PointerClick);
                }
            }
            return true;
        }

        private static bool TakesTap(GameObject go)
        {
            return go.components.Any(c => (c is Button b && b.enabled && b.interactable) || c is EventTrigger);
        }

        private static void Fire(GameObject go, EventTriggerType type)
        {
            foreach (EventTrigger trigger in go.GetComponents<EventTrigger>())
            {
                foreach (EventTrigger.Entry e in trigger.triggers.Where(e => e.eventID == type).ToArray())
                {
                    e.callback.Invoke(new PointerEventData());
                }
            }
        }

        public static string PathOf(GameObject go)
        {
            return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
        }

        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.isActiveAndEnabled)
                {
                    Call(b, "OnApplicationPause", paused);
                }
            }
        }

        /// <summary>What a person sees: the active objects, with their texts and sprite names; a
        /// star marks what takes a tap.</summary>
        public static string Screen()
        {
            var sb = new StringBuilder("== " + SceneName + " ==\n");
            foreach (GameObject r in roots.ToArray())
            {
                if (!r.keep || Visible(r))
                {
                    Describe(r, 0, sb);
                }
            }
            return sb.ToString();
        }

        private static bool Visible(GameObject go)
        {
            return go.activeInHierarchy && (go.components.Any(c => c is Graphic || c is SpriteRenderer || c is Button)
                || go.transform.children.Any(c => Visible(c.gameObject)));
        }

        private static void Describe(GameObject go, int depth, StringBuilder sb)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            sb.Append(new string(' ', depth * 2)).Append(go.name);
            if (TakesTap(go))
            {
                sb.Append(" *");
            }
            foreach (Component c in go.components)
            {
                if (c is TMPro.TextMeshProUGUI tm && !string.IsNullOrEmpty(tm.text))
                {
                    sb.Append(" \"").Append(tm.text.Replace("\n", "\\n")).Append('"');
                }
                Sprite s = (c as Image)?.sprite ?? (c as SpriteRenderer)?.sprite;
                if (s != null)
                {
                    sb.Append(" [").Append(s.name).Append(']');
                }
                Color? color = (c as Image)?.color ?? (c as SpriteRenderer)?.color;
                if (color.HasValue && color.Value.a < 1)
                {
                    sb.Append(" alpha=").Append(color.Value.a.ToString("0.##", CultureInfo.InvariantCulture));
                }
            }
            sb.Append('\n');
            foreach (Transform c in go.transform.children.ToArray())
            {
                Describe(c.gameObject, depth + 1, sb);
            }
        }
    }
}

// Stand-in for the Unity engine (not Unity): objects, components and the hierarchy, kept plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string _name = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        /// <summary>
        /// Only a GameObject can be cloned here: passing a component fails the cast with
        /// InvalidCastException, whereas Unity clones the component's object and returns the
        /// matching component of the copy.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            return Engine.Clone((GameObject)original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static void Destroy(Object obj)
        {
            Engine.QueueDestroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Unity accepts only root objects, or components on them, and warns otherwise; this
            // stub instead keeps the root of whatever hierarchy the target sits in.
            go.transform.root.gameObject.keep = true;
        }

        /// <summary>
        /// Gives the bare name, while Unity's Object.ToString also appends the type in parentheses.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activeSelfValue = true;
        internal bool isAsset;
        internal bool keep;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (!asset)
            {
                Engine.roots.Add(this);
            }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get { return !isAsset && !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value)
            {
                return;
            }
            var before = Engine.ActiveStates(this);
            activeSelfValue = value;
            Engine.ActiveChanged(before);
        }

        /// <summary>
        /// A plain string comparison: a tag that is not defined just gives false here, whereas
        /// Unity reports it as an error.
        /// </summary>
        public bool CompareTag(string t)
        {
            return tag == t;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (!isAsset)
            {
                Engine.Register(c);
                if (activeInHierarchy)
                {
                    Engine.Activate(c);
                }
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Engine.Call(b, methodName, value == null ? new object[0] : new[] { value });
                }
            }
        }

        /// <summary>
        /// Matches only the exact name, while Unity's GameObject.Find also accepts a
        /// slash-separated path through parents and children.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.LiveObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    /// <summary>Thrown, as in Unity, when a destroyed component is still used.</summary>
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }

    public class Component : Object
    {
        private GameObject owner;

        public GameObject gameObject
        {
            get
            {
                if (destroyed)
                {
                    throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
                }
                return owner;
            }
            internal set { owner = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string t)
        {
            return gameObject.CompareTag(t);
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                if (gameObject.activeInHierarchy && this is MonoBehaviour b && b.awoken)
                {
                    Engine.Call(b, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            Engine.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in Engine.coroutines.Where(c => c.owner == this))
            {
                co.done = true;
            }
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Time.time + time });
        }

        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(i => i.owner == this);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        internal Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return parentValue; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return parentValue == null ? this : parentValue.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// Returns the local position, not the world position Unity computes through the parents,
        /// so the two differ for any child whose ancestors are moved.
        /// </summary>
        public Vector3 position
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        /// <summary>
        /// Local angles again, where Unity gives the world rotation.
        /// </summary>
        public Vector3 eulerAngles
        {
            get { return localEulerAngles; }
            set { localEulerAngles = value; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Looks only at direct children by exact name, while Unity's Transform.Find also follows
        /// slash-separated paths to deeper descendants.
        /// </summary>
        public Transform Find(string n)
        {
            return children.FirstOrDefault(c => c.name == n);
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        /// <summary>
        /// worldPositionStays is ignored: local position, scale and angles are kept as they are,
        /// where Unity, given true, would adjust them so the world placement stays the same.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            var before = Engine.ActiveStates(gameObject);
            if (parentValue != null)
            {
                parentValue.children.Remove(this);
            }
            else
            {
                Engine.roots.Remove(gameObject);
            }
            parentValue = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            else if (!gameObject.isAsset)
            {
                Engine.roots.Add(gameObject);
            }
            Engine.ActiveChanged(before);
        }

        public IEnumerable<Transform> Descendants()
        {
            foreach (Transform c in children.ToArray())
            {
                yield return c;
                foreach (Transform d in c.Descendants())
                {
                    yield return d;
                }
            }
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;
        internal Coroutine waitFor;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready
        {
            get { return !done && Time.time >= resumeAt && (waitFor == null || waitFor.done); }
        }

        internal void Step()
        {
            waitFor = null;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Engine.Error(e);
                    done = true;
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds w)
                {
                    resumeAt = Time.time + w.seconds;
                }
                else if (y is Coroutine c)
                {
                    waitFor = c;
                }
                return;
            }
            done = true;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}

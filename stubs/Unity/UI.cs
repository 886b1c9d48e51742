// Stand-in for the Unity engine (not Unity): events, UI buttons and images, event triggers and
// TextMeshPro texts, kept plain.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        /// <summary>Persistent calls set in the layout data: a method of the target object's components.</summary>
        internal readonly List<KeyValuePair<GameObject, string>> persistent = new List<KeyValuePair<GameObject, string>>();

        internal UnityEventBase CloneFor(Dictionary<Object, Object> map)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (var call in persistent)
            {
                GameObject target = map.TryGetValue(call.Key, out Object m) ? (GameObject)m : call.Key;
                copy.persistent.Add(new KeyValuePair<GameObject, string>(target, call.Value));
            }
            return copy;
        }

        protected void InvokePersistent()
        {
            foreach (var call in persistent.ToArray())
            {
                MonoBehaviour b = call.Key.GetComponents<MonoBehaviour>().FirstOrDefault(c => Engine.FindMethod(c.GetType(), call.Value, 0) != null);
                if (b != null)
                {
                    Engine.Call(b, call.Value);
                }
            }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            InvokePersistent();
            foreach (UnityAction l in listeners.ToArray())
            {
                Engine.Safe(() => l());
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke(T0 arg0)
        {
            InvokePersistent();
            foreach (UnityAction<T0> l in listeners.ToArray())
            {
                Engine.Safe(() => l(arg0));
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;

        /// <summary>
        /// Does nothing in this stub, whereas Unity's Image.SetNativeSize resizes the image's
        /// RectTransform to the native pixel size of its sprite.
        /// </summary>
        public void SetNativeSize()
        {
        }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        PointerEnter,
        PointerExit,
        PointerDown,
        PointerUp,
        PointerClick,
    }

    public class BaseEventData
    {
    }

    public class PointerEventData : BaseEventData
    {
    }

    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : Events.UnityEvent<BaseEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        /// <summary>
        /// A plain field here; in TextMeshPro, text is a property whose setter also marks the text
        /// for a mesh and layout rebuild.
        /// </summary>
        public string text;
    }
}

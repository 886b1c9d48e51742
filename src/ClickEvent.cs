using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Registers click, press and release handlers through the object's EventTrigger.
/// </summary>
public static class ClickEvent
{
    /// <summary>
    /// isAdd false replaces the object's handlers of the same kind; true adds beside them, as the
    /// puzzle buttons do next to their ButtonAction press feedback. index places the handler in the
    /// trigger's list; -1 appends it.
    /// </summary>
    public static void SetOnClickEvent(GameObject target, UnityAction action, bool isAdd = false, int index = -1)
    {
        SetEvent(target, EventTriggerType.PointerClick, action, isAdd, index);
    }

    public static void SetOnPressEvent(GameObject target, UnityAction action, bool isAdd = false)
    {
        SetEvent(target, EventTriggerType.PointerDown, action, isAdd, -1);
    }

    public static void SetOnReleaseEvent(GameObject target, UnityAction action, bool isAdd = false)
    {
        SetEvent(target, EventTriggerType.PointerUp, action, isAdd, -1);
    }

    private static void SetEvent(GameObject target, EventTriggerType type, UnityAction action, bool isAdd, int index)
    {
        EventTrigger trigger = target.GetComponent<EventTrigger>();
        if (trigger == null)
        {
            trigger = target.AddComponent<EventTrigger>();
        }

        if (!isAdd)
        {
            trigger.triggers.RemoveAll(e => e.eventID == type);
        }

        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = type;
        entry.callback.AddListener(data => action());

        if (index < 0 || index > trigger.triggers.Count)
        {
            trigger.triggers.Add(entry);
        }
        else
        {
            trigger.triggers.Insert(index, entry);
        }
    }
}

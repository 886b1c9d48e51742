using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Collects the objects of a layout by name. Each GetAllGameObject fills a new dictionary, so a
/// caller that keeps ObjectGO keeps its own objects while other layouts collect theirs.
/// </summary>
public static class ObjectController
{
    public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject>();

    /// <summary>
    /// Every descendant of root, active or not, keyed by name; the first of a repeated name is kept.
    /// </summary>
    public static void GetAllGameObject(GameObject root)
    {
        ObjectGO = new Dictionary<string, GameObject>();
        AddChildren(root.transform);
    }

    private static void AddChildren(Transform parent)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (!ObjectGO.ContainsKey(child.name))
            {
                ObjectGO.Add(child.name, child.gameObject);
            }
            AddChildren(child);
        }
    }

    /// <summary>
    /// Hides the collected objects tagged "Hide"; the controllers show them again by their flags.
    /// </summary>
    public static void HideDictionary()
    {
        foreach (GameObject go in ObjectGO.Values)
        {
            if (go.CompareTag("Hide"))
            {
                go.SetActive(false);
            }
        }
    }
}

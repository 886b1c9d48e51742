/*
 * Plain data holder for one item: number, name, text, image names, face and synthesis fields.
 */
using UnityEngine;

public class ItemSettingBase
{
    public int itemNumber;
    public string itemName;
    public string itemText;
    public string itemImage;
    public string itemGetImage;
    public string face;
    public bool isSynthesis;
    public int synthesisNumber;
    public int completionNumber;
}

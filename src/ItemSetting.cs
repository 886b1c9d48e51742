/*
 * Builds two lookup tables of item definitions keyed by item ID, one with Japanese names and one
 * with Chinese names, and hands out copies of single entries on request. The constructor fills
 * both tables with thirty entries each, keys 1 through 30, so the data is ready as soon as the
 * component object exists. GetItemData picks a table by comparing Initializer.language with
 * "Japanese" and copies the chosen entry's fields into a fresh ItemSettingBase. Image names always
 * come from the Japanese table, so an ID must be present there whatever the language.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Exposes the tables as public fields and through GetItemData; nothing in this class changes them
/// after the constructor finishes.
/// </summary>
public class ItemSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese table keyed by item ID. In each entry, itemNumber equals its key, and the image
    /// names are "Item_" or "ItemGet_" followed by that ID. GetItemData reads every field from here
    /// when the language is Japanese, and only the two image fields otherwise.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting;
    /// <summary>
    /// Chinese table with the same thirty keys and the same image names as itemSetting. For any
    /// language other than "Japanese", GetItemData reads every field except the images from here,
    /// so this table's image fields are set but never read by this class.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting_Overseas;
    
    /// <summary>
    /// Fills both tables in the instance constructor rather than in Awake or Start, so the data is
    /// present from the moment the component object is created. Dictionary.Add throws
    /// ArgumentException on a repeated key. An entry given an ID already in use therefore makes
    /// construction fail with an exception instead of replacing the old entry.
    /// </summary>
    public ItemSetting()
	{
		// Both dictionaries are created before any Add call. Each starts empty and ends with
		// thirty entries.
		itemSetting = new Dictionary<int, ItemSettingBase>();
		// Built alongside itemSetting, and the constructor fills both tables whatever
		// Initializer.language holds, so either table can be read without further setup.
		itemSetting_Overseas = new Dictionary<int, ItemSettingBase>();

        // Every entry in both tables leaves itemText and face empty, sets isSynthesis to false,
        // and sets both synthesisNumber and completionNumber to -1. Only itemNumber, itemName and
        // the two image names differ. A new item should set itemNumber to its key, because
        // GetItemData copies itemNumber from the stored entry, not from the requested ID.
        itemSetting.Add(1, new ItemSettingBase()
        {
            itemNumber = 1,
            itemName = "鍵",
            itemText = "",
            itemImage = "Item_1",
            itemGetImage = "ItemGet_1",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Keys are added in ascending order here, but Dictionary lookups do not depend on
        // insertion order, so a new entry can go anywhere as long as its key is unique.
        itemSetting.Add(2, new ItemSettingBase()
        {
            itemNumber = 2,
            itemName = "ペンチ",
            itemText = "",
            itemImage = "Item_2",
            itemGetImage = "ItemGet_2",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(3, new ItemSettingBase()
        {
            itemNumber = 3,
            itemName = "ハサミ",
            itemText = "",
            itemImage = "Item_3",
            itemGetImage = "ItemGet_3",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Image names are plain strings built from the key: key 4 gives "Item_4" and "ItemGet_4".
        // Nothing here checks that anything with those names exists.
        itemSetting.Add(4, new ItemSettingBase()
        {
            itemNumber = 4,
            itemName = "乾電池",
            itemText = "",
            itemImage = "Item_4",
            itemGetImage = "ItemGet_4",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(5, new ItemSettingBase()
        {
            itemNumber = 5,
            itemName = "懐中電灯",
            itemText = "",
            itemImage = "Item_5",
            itemGetImage = "ItemGet_5",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(6, new ItemSettingBase()
        {
            itemNumber = 6,
            itemName = "長針",
            itemText = "",
            itemImage = "Item_6",
            itemGetImage = "ItemGet_6",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(7, new ItemSettingBase()
        {
            itemNumber = 7,
            itemName = "ボタン",
            itemText = "",
            itemImage = "Item_7",
            itemGetImage = "ItemGet_7",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Key 8 and key 13 carry the same itemName, as do keys 1 and 14. Items are told apart only
        // by ID and by their distinct image names, so matching items by name would be ambiguous.
        itemSetting.Add(8, new ItemSettingBase()
        {
            itemNumber = 8,
            itemName = "取手",
            itemText = "",
            itemImage = "Item_8",
            itemGetImage = "ItemGet_8",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(9, new ItemSettingBase()
        {
            itemNumber = 9,
            itemName = "ゴム手袋",
            itemText = "",
            itemImage = "Item_9",
            itemGetImage = "ItemGet_9",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(10, new ItemSettingBase()
        {
            itemNumber = 10,
            itemName = "釘抜き",
            itemText = "",
            itemImage = "Item_10",
            itemGetImage = "ItemGet_10",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(11, new ItemSettingBase()
        {
            itemNumber = 11,
            itemName = "ピンセット",
            itemText = "",
            itemImage = "Item_11",
            itemGetImage = "ItemGet_11",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(12, new ItemSettingBase()
        {
            itemNumber = 12,
            itemName = "注射器",
            itemText = "",
            itemImage = "Item_12",
            itemGetImage = "ItemGet_12",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Repeats the name of key 8. The Chinese table repeats this pair in the same way at keys 8
        // and 13.
        itemSetting.Add(13, new ItemSettingBase()
        {
            itemNumber = 13,
            itemName = "取手",
            itemText = "",
            itemImage = "Item_13",
            itemGetImage = "ItemGet_13",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(14, new ItemSettingBase()
        {
            itemNumber = 14,
            itemName = "鍵",
            itemText = "",
            itemImage = "Item_14",
            itemGetImage = "ItemGet_14",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(15, new ItemSettingBase()
        {
            itemNumber = 15,
            itemName = "カッター",
            itemText = "",
            itemImage = "Item_15",
            itemGetImage = "ItemGet_15",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(16, new ItemSettingBase()
        {
            itemNumber = 16,
            itemName = "数字の書かれたボタン",
            itemText = "",
            itemImage = "Item_16",
            itemGetImage = "ItemGet_16",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(17, new ItemSettingBase()
        {
            itemNumber = 17,
            itemName = "レントゲン写真",
            itemText = "",
            itemImage = "Item_17",
            itemGetImage = "ItemGet_17",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // itemNumber here is 18, matching the key. GetItemData returns this stored number, so a
        // mismatch would give callers a number different from the ID they asked for.
        itemSetting.Add(18, new ItemSettingBase()
        {
            itemNumber = 18,
            itemName = "赤色のボタン",
            itemText = "",
            itemImage = "Item_18",
            itemGetImage = "ItemGet_18",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(19, new ItemSettingBase()
        {
            itemNumber = 19,
            itemName = "糸切りバサミ",
            itemText = "",
            itemImage = "Item_19",
            itemGetImage = "ItemGet_19",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(20, new ItemSettingBase()
        {
            itemNumber = 20,
            itemName = "緑色のボタン",
            itemText = "",
            itemImage = "Item_20",
            itemGetImage = "ItemGet_20",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(21, new ItemSettingBase()
        {
            itemNumber = 21,
            itemName = "スパナ",
            itemText = "",
            itemImage = "Item_21",
            itemGetImage = "ItemGet_21",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(22, new ItemSettingBase()
        {
            itemNumber = 22,
            itemName = "輸血パック",
            itemText = "",
            itemImage = "Item_22",
            itemGetImage = "ItemGet_22",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(23, new ItemSettingBase()
        {
            itemNumber = 23,
            itemName = "ドライバー",
            itemText = "",
            itemImage = "Item_23",
            itemGetImage = "ItemGet_23",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(24, new ItemSettingBase()
        {
            itemNumber = 24,
            itemName = "ハンマー",
            itemText = "",
            itemImage = "Item_24",
            itemGetImage = "ItemGet_24",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Keys 25 and 26 also share one name in both tables. That makes three duplicate-name pairs
        // in all: 1 and 14, 8 and 13, and 25 and 26.
        itemSetting.Add(25, new ItemSettingBase()
        {
            itemNumber = 25,
            itemName = "赤い十字架",
            itemText = "",
            itemImage = "Item_25",
            itemGetImage = "ItemGet_25",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(26, new ItemSettingBase()
        {
            itemNumber = 26,
            itemName = "赤い十字架",
            itemText = "",
            itemImage = "Item_26",
            itemGetImage = "ItemGet_26",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(27, new ItemSettingBase()
        {
            itemNumber = 27,
            itemName = "コード",
            itemText = "",
            itemImage = "Item_27",
            itemGetImage = "ItemGet_27",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(28, new ItemSettingBase()
        {
            itemNumber = 28,
            itemName = "五芒星の紙",
            itemText = "",
            itemImage = "Item_28",
            itemGetImage = "ItemGet_28",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting.Add(29, new ItemSettingBase()
        {
            itemNumber = 29,
            itemName = "御神酒",
            itemText = "",
            itemImage = "Item_29",
            itemGetImage = "ItemGet_29",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Last Japanese entry. With keys 1 through 30 filled, any ID outside that range, including
        // 0 or a negative number, is absent from the table.
        itemSetting.Add(30, new ItemSettingBase()
        {
            itemNumber = 30,
            itemName = "はしご",
            itemText = "",
            itemImage = "Item_30",
            itemGetImage = "ItemGet_30",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // 中国語のデータ.

        itemSetting_Overseas.Add(1, new ItemSettingBase()
        {
            itemNumber = 1,
            itemName = "钥匙",
            itemText = "",
            itemImage = "Item_1",
            itemGetImage = "ItemGet_1",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Each Chinese entry matches the Japanese entry with the same key in every field except,
        // at most, itemName. Adding an item therefore means adding it to both tables under the
        // same key: for non-Japanese languages, GetItemData reads image names from itemSetting and
        // the other fields from this table, and a key missing from either one throws.
        itemSetting_Overseas.Add(2, new ItemSettingBase()
        {
            itemNumber = 2,
            itemName = "老虎钳",
            itemText = "",
            itemImage = "Item_2",
            itemGetImage = "ItemGet_2",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(3, new ItemSettingBase()
        {
            itemNumber = 3,
            itemName = "剪刀",
            itemText = "",
            itemImage = "Item_3",
            itemGetImage = "ItemGet_3",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(4, new ItemSettingBase()
        {
            itemNumber = 4,
            itemName = "干电池",
            itemText = "",
            itemImage = "Item_4",
            itemGetImage = "ItemGet_4",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // The image fields repeat the Japanese ones for the same key. GetItemData never reads them
        // here, but keeping them equal makes both public tables hold the same image names.
        itemSetting_Overseas.Add(5, new ItemSettingBase()
        {
            itemNumber = 5,
            itemName = "手电筒",
            itemText = "",
            itemImage = "Item_5",
            itemGetImage = "ItemGet_5",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(6, new ItemSettingBase()
        {
            itemNumber = 6,
            itemName = "分针",
            itemText = "",
            itemImage = "Item_6",
            itemGetImage = "ItemGet_6",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(7, new ItemSettingBase()
        {
            itemNumber = 7,
            itemName = "按钮",
            itemText = "",
            itemImage = "Item_7",
            itemGetImage = "ItemGet_7",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(8, new ItemSettingBase()
        {
            itemNumber = 8,
            itemName = "把手",
            itemText = "",
            itemImage = "Item_8",
            itemGetImage = "ItemGet_8",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(9, new ItemSettingBase()
        {
            itemNumber = 9,
            itemName = "橡胶手套",
            itemText = "",
            itemImage = "Item_9",
            itemGetImage = "ItemGet_9",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(10, new ItemSettingBase()
        {
            itemNumber = 10,
            itemName = "取钉器",
            itemText = "",
            itemImage = "Item_10",
            itemGetImage = "ItemGet_10",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(11, new ItemSettingBase()
        {
            itemNumber = 11,
            itemName = "镊子",
            itemText = "",
            itemImage = "Item_11",
            itemGetImage = "ItemGet_11",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Same itemName string as Japanese key 12, and the same holds for key 29. For non-Japanese
        // languages the name is still read from this table.
        itemSetting_Overseas.Add(12, new ItemSettingBase()
        {
            itemNumber = 12,
            itemName = "注射器",
            itemText = "",
            itemImage = "Item_12",
            itemGetImage = "ItemGet_12",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(13, new ItemSettingBase()
        {
            itemNumber = 13,
            itemName = "把手",
            itemText = "",
            itemImage = "Item_13",
            itemGetImage = "ItemGet_13",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(14, new ItemSettingBase()
        {
            itemNumber = 14,
            itemName = "钥匙",
            itemText = "",
            itemImage = "Item_14",
            itemGetImage = "ItemGet_14",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(15, new ItemSettingBase()
        {
            itemNumber = 15,
            itemName = "裁纸刀",
            itemText = "",
            itemImage = "Item_15",
            itemGetImage = "ItemGet_15",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Name strings can differ in length between tables. Nothing here limits or pads them, and
        // GetItemData passes the stored string through as is.
        itemSetting_Overseas.Add(16, new ItemSettingBase()
        {
            itemNumber = 16,
            itemName = "写着数字的按钮",
            itemText = "",
            itemImage = "Item_16",
            itemGetImage = "ItemGet_16",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(17, new ItemSettingBase()
        {
            itemNumber = 17,
            itemName = "X光照片",
            itemText = "",
            itemImage = "Item_17",
            itemGetImage = "ItemGet_17",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(18, new ItemSettingBase()
        {
            itemNumber = 18,
            itemName = "红色按钮",
            itemText = "",
            itemImage = "Item_18",
            itemGetImage = "ItemGet_18",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(19, new ItemSettingBase()
        {
            itemNumber = 19,
            itemName = "裁缝剪",
            itemText = "",
            itemImage = "Item_19",
            itemGetImage = "ItemGet_19",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(20, new ItemSettingBase()
        {
            itemNumber = 20,
            itemName = "绿色按钮",
            itemText = "",
            itemImage = "Item_20",
            itemGetImage = "ItemGet_20",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(21, new ItemSettingBase()
        {
            itemNumber = 21,
            itemName = "扳手",
            itemText = "",
            itemImage = "Item_21",
            itemGetImage = "ItemGet_21",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(22, new ItemSettingBase()
        {
            itemNumber = 22,
            itemName = "输血袋",
            itemText = "",
            itemImage = "Item_22",
            itemGetImage = "ItemGet_22",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(23, new ItemSettingBase()
        {
            itemNumber = 23,
            itemName = "螺丝刀",
            itemText = "",
            itemImage = "Item_23",
            itemGetImage = "ItemGet_23",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(24, new ItemSettingBase()
        {
            itemNumber = 24,
            itemName = "锤子",
            itemText = "",
            itemImage = "Item_24",
            itemGetImage = "ItemGet_24",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(25, new ItemSettingBase()
        {
            itemNumber = 25,
            itemName = "红色十字架",
            itemText = "",
            itemImage = "Item_25",
            itemGetImage = "ItemGet_25",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Duplicate-name pair with key 25, as in the Japanese table.
        itemSetting_Overseas.Add(26, new ItemSettingBase()
        {
            itemNumber = 26,
            itemName = "红色十字架",
            itemText = "",
            itemImage = "Item_26",
            itemGetImage = "ItemGet_26",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(27, new ItemSettingBase()
        {
            itemNumber = 27,
            itemName = "电缆",
            itemText = "",
            itemImage = "Item_27",
            itemGetImage = "ItemGet_27",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(28, new ItemSettingBase()
        {
            itemNumber = 28,
            itemName = "五芒星的纸",
            itemText = "",
            itemImage = "Item_28",
            itemGetImage = "ItemGet_28",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        itemSetting_Overseas.Add(29, new ItemSettingBase()
        {
            itemNumber = 29,
            itemName = "御神酒",
            itemText = "",
            itemImage = "Item_29",
            itemGetImage = "ItemGet_29",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });

        // Last Chinese entry. Both tables end with the same key set, 1 through 30.
        itemSetting_Overseas.Add(30, new ItemSettingBase()
        {
            itemNumber = 30,
            itemName = "梯子",
            itemText = "",
            itemImage = "Item_30",
            itemGetImage = "ItemGet_30",
            face = "",
            isSynthesis = false,
            synthesisNumber = -1,
            completionNumber = -1
        });
    }

    /// <summary>
    /// Returns a new ItemSettingBase filled field by field from the table chosen by language, so
    /// the caller owns the result and changing it leaves the stored entry untouched. Every field is
    /// an int, a bool or a string, so no mutable state is shared with the tables. An itemID that is
    /// not a key makes the dictionary indexer throw KeyNotFoundException; there is no fallback or
    /// null result.
    /// </summary>
    public ItemSettingBase GetItemData(int itemID)
    {
        // Starts from a default ItemSettingBase. Both branches below overwrite all nine of its
        // fields.
        ItemSettingBase wkData = new ItemSettingBase();

        // This is an exact, case-sensitive string comparison. Only "Japanese" selects itemSetting;
        // any other value, including "japanese" or null, falls to the overseas branch.
        if (Initializer.language == "Japanese")
        {
            // Looks up the same key once per field. For ID 5, all nine values come from the one
            // entry stored under key 5 in itemSetting.
            wkData.itemNumber = itemSetting[itemID].itemNumber;
            wkData.itemName = itemSetting[itemID].itemName;
            wkData.itemText = itemSetting[itemID].itemText;
            wkData.itemImage = itemSetting[itemID].itemImage;
            wkData.itemGetImage = itemSetting[itemID].itemGetImage;
            wkData.face = itemSetting[itemID].face;
            wkData.isSynthesis = itemSetting[itemID].isSynthesis;
            wkData.synthesisNumber = itemSetting[itemID].synthesisNumber;
            wkData.completionNumber = itemSetting[itemID].completionNumber;
        }
        else
        {
            // itemNumber, name, text, face and the synthesis fields come from
            // itemSetting_Overseas.
            wkData.itemNumber = itemSetting_Overseas[itemID].itemNumber;
            wkData.itemName = itemSetting_Overseas[itemID].itemName;
            wkData.itemText = itemSetting_Overseas[itemID].itemText;
            // Image names are read from itemSetting even in this branch. For ID 17 the result gets
            // "Item_17" and "ItemGet_17" from the Japanese entry, so changing the image fields in
            // itemSetting_Overseas has no effect on what this method returns.
            wkData.itemImage = itemSetting[itemID].itemImage;
            wkData.itemGetImage = itemSetting[itemID].itemGetImage;
            // The remaining fields come from the overseas entry again. For ID 25 the result
            // therefore has the Chinese name but the Japanese entry's image names.
            wkData.face = itemSetting_Overseas[itemID].face;
            wkData.isSynthesis = itemSetting_Overseas[itemID].isSynthesis;
            wkData.synthesisNumber = itemSetting_Overseas[itemID].synthesisNumber;
            wkData.completionNumber = itemSetting_Overseas[itemID].completionNumber;
        }

        // The object is newly allocated on each call, so two calls with the same ID give two
        // separate objects.
        return wkData;
    }
}

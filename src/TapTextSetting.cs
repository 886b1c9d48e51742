/*
 * Holds two hard-coded lookup tables of tap-message entries, one with Japanese text and one with
 * Chinese text, keyed by the same string IDs, and hands out copies of single entries on request. A
 * caller passes an ID to GetTapTextData, which reads the global Initializer.language at that
 * moment to pick a table. It copies that entry's room number, text, icon name, sound name and
 * continuation flag into a fresh object stamped with the ID. Both tables are built when the
 * component is constructed and are public, so any code holding the component can read or change
 * them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity component whose only behaviour is the lookup in GetTapTextData; it defines no Unity
/// message methods, so nothing here runs by itself at startup or each frame. Both tables are plain
/// Dictionary fields, which Unity does not serialize, so their contents come only from the field
/// initializers below and cannot be edited in the Inspector or saved with a scene or prefab. Each
/// instance of the component builds its own separate pair of dictionaries.
/// </summary>
public class TapTextSetting : MonoBehaviour
{
    /// <summary>
    /// Japanese table, used by GetTapTextData only when Initializer.language equals "Japanese"
    /// exactly. Each key is the ID a caller passes in; each value carries a room number from 0 to
    /// 11, the message text, an icon name, a sound name and a continuation flag. Every entry sets
    /// iconImage to string.Empty and continuation to false, and many also leave se empty. Entries
    /// are grouped by room, but lookup is by key, so order carries no meaning; the white-cat
    /// entries at the end use rooms 1, 3, 7, 10, 10 and 0. A repeated key makes the initializer's
    /// Add throw ArgumentException while the component is constructed.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting = new Dictionary<string, TapTextSettingBase>
    {
        {
            "QuestClear",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "正解にゃ",
                iconImage = string.Empty,
                se = "answer",
                continuation = false
            }
        },
        {
            "QuestFailure",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "ハズレにゃ",
                iconImage = string.Empty,
                se = "hazure",
                continuation = false
            }
        },
        {
            "GetItemLiquorBefore",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "まだ薬を貰っていない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemLiquorAfter",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "鍵はかかってないはずなのに開かない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickOfuda",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "お札のようだ、破れてしまっている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemLadderBefore",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "高くて手が届かない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickSolt",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "塩が盛られている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemLiquorBefore",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "何も入ってない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GodShelfQuestClear",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "正解にゃ",
                iconImage = string.Empty,
                se = "special",
                continuation = false
            }
        },

        { "UseItemBatteryBefore", new TapTextSettingBase { roomNumber = 1, text = "電池が入ってない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        {
            "UseItemBattery",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "電気が付いた",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "GetItemHandLight",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "懐中電灯を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemButtonRed",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "赤色のボタンを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "OnClickWindow",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "誰もいないようだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "TelQuestClear",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "何かが落ちてきた",
                iconImage = string.Empty,
                se = "answer",
                continuation = false
            }
        },

        {
            "UseItemSafeKeyBefore",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "カギがかかっているようだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemSafeKey",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "カギが開いた",
                iconImage = string.Empty,
                se = "key_open",
                continuation = false
            }
        },
        {
            "GetItemPliers",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "ペンチを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemBarBefore",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "釘を抜かないと取れない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemGlovesBefore",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "汚い水の入った水槽だ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemTweezers",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "ピンセットを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemSpanner",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "スパナを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        { "GetItemSafeKey", new TapTextSettingBase { roomNumber = 3, text = "鍵を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        {
            "UseItemScissorsBefore",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "中に何か入っているようだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemScissors",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "クッションを切った",
                iconImage = string.Empty,
                se = "cutting_cushion",
                continuation = false
            }
        },
        {
            "UseItemPliersBefore",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "針金が邪魔をして開けられない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemPliers",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "針金を切った",
                iconImage = string.Empty,
                se = "penchi",
                continuation = false
            }
        },
        {
            "GetItemScissors",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "ハサミを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemBattery",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "乾電池を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "UseItemHandLightBefore",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "真っ暗で何も見えない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "SwitchChange",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "ブレーカーの電源を入れた",
                iconImage = string.Empty,
                se = "switch",
                continuation = false
            }
        },
        {
            "SwitchChangeAfter",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "電源はすでに入っている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemDoctorOfficeKeyBefore",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "カギがかかっているようだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemDoctorOfficeKey",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "カギが開いた",
                iconImage = string.Empty,
                se = "key_open",
                continuation = false
            }
        },

        {
            "UseItemHammerBefore",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "十字架を持った女の絵だ。額のガラスにヒビが入っている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemCross1",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "赤い十字架を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemHandleBefore",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "取手がないので開けられない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemGloves",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "ゴム手袋を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemDoctorOfficeKey",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "鍵を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "UseItemDriverBefore",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "ネジで止められている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemHammer",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "ハンマーを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemClockNeedleLong",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "時計の長針を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemBar",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "釘抜きを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "DeskQuestClear",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "何か床に落ちたようだ",
                iconImage = string.Empty,
                se = "answer",
                continuation = false
            }
        },
        {
            "GetItemButtonLight",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "ボタンを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "UseItemClockNeedleLongBefore",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "長針がないようだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemClockNeedleLong",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "時計の長針をはめた",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "GetItemHandle",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "取手を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemTweezersBefore",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "何かが詰まっているが手が届かない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemSyringe",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "注射器を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemBloodOtherSink",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "中の物が流れてしまっては困る。別の場所にしよう",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemSyringeBefore",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "蓋が開いている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickBottleOther",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "蓋はあきそうにない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemSyringeAfter",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "液体が変化したようだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "Room7ShowGhost",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "今のはなんだにゃ！？",
                iconImage = string.Empty,
                se = "kowai",
                continuation = false
            }
        },
        {
            "Room7ShowGhostAfter",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "こっこわいにゃ～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },

        {
            "OnClickClothesRack",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "白衣が掛けてある",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemScissors2Before",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "糸で縫われている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemScissors2",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "糸を切った",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemButtonGreen",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "緑色のボタンを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemKnife_Coat",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "糸以外の部分も切ってしまいそうだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemButtonGreenAfter",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "もう何も入っていないようだ",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemKnife",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "カッターを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemCodeBefore",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "電源が入っていない",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemCodeAfter",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "電源が入った",
                iconImage = string.Empty,
                se = "switch",
                continuation = false
            }
        },

        {
            "UseItemKnifeBefore",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "厚手のビニールで覆われている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemPhoto",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "レントゲン写真を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemButtonTel",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "数字の書かれたボタンを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemScissors2",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "糸切りバサミを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "FlagName",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "取っ手の上に十字の窪みがある",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemCross",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "ぴったりはまった",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "KeyOpen",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "鍵が開いたようだ",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "GetItemCode",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "コードを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemCross2",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "赤い十字架を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "GetItemLadder",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "はしごを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "PlateRemoveBefore",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "何も起こらなかった",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "BookShelfMove",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "棚が動き出した",
                iconImage = string.Empty,
                se = "slide_door",
                continuation = false
            }
        },
        {
            "UseItemSpannerBefore",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "ボルトでしっかりと固定されている",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "PlateRemove",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "金具を外した",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },

        {
            "GetItemMemoStar",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "五芒星の紙を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemDriver",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "ドライバーを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemBlood",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "輸血パックを手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemLiquor",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "御神酒を手に入れた",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "OnClickWhiteCatR1",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "誰かいませんかにゃ～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR3",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "風邪で震えがとまらないにゃ～別に怖いからじゃないにゃ～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR7",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "お医者さんはどこに居るんだにゃ～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR10Before",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "誰もいないにゃ…お昼休みかにゃ？夜だけど",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR10After",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "きっとこの中にお医者さんが隠れてるんだにゃ！",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR0",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "もう薬はいいからここから出してにゃ～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        }
    };
    /// <summary>
    /// Fallback table for every language setting other than "Japanese", holding Chinese-language
    /// text. It repeats the Japanese table's keys, and for each key the same room number, sound
    /// name, empty icon name and false continuation flag, so only the text differs. That parallel
    /// shape is kept by hand: a key added only to the Japanese table works for Japanese players but
    /// makes GetTapTextData throw KeyNotFoundException under any other language, and a key added
    /// only here fails the same way for Japanese. A duplicate key here also throws
    /// ArgumentException when the component is constructed.
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>
    {
        {
            "QuestClear",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "正确喵",
                iconImage = string.Empty,
                se = "answer",
                continuation = false
            }
        },
        {
            "QuestFailure",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "错误喵",
                iconImage = string.Empty,
                se = "hazure",
                continuation = false
            }
        },
        {
            "GetItemLiquorBefore",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "还没拿到药呢",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemLiquorAfter",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "明明没有上锁却打不开",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickOfuda",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "像咒符一样的东西被撕破了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemLadderBefore",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "太高了够不到啊",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickSolt",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "盛满了盐",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemLiquorBefore",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "空空如也",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GodShelfQuestClear",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "正确",
                iconImage = string.Empty,
                se = "special",
                continuation = false
            }
        },

        {
            "UseItemBatteryBefore",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "没有电池",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemBattery",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "灯亮了",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "GetItemHandLight",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "得到了手电筒",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemButtonRed",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "得到了红色按钮",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "OnClickWindow",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "谁也不在的样子",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "TelQuestClear",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "有什么东西落下来了",
                iconImage = string.Empty,
                se = "answer",
                continuation = false
            }
        },

        {
            "UseItemSafeKeyBefore",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "好像锁上了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemSafeKey",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "锁打开了",
                iconImage = string.Empty,
                se = "key_open",
                continuation = false
            }
        },
        {
            "GetItemPliers",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "得到了老虎钳",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemBarBefore",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "被钉子钉死了拿不下来",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemGlovesBefore",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "水槽里满是脏水",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemTweezers",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "得到了镊子",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemSpanner",
            new TapTextSettingBase
            {
                roomNumber = 2,
                text = "得到了扳手",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemSafeKey",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "得到了钥匙",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemScissorsBefore",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "里面好像有什么",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemScissors",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "坐垫被剪开了",
                iconImage = string.Empty,
                se = "cutting_cushion",
                continuation = false
            }
        },
        {
            "UseItemPliersBefore",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "被铁丝死死地缠住了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemPliers",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "铁丝被剪断了",
                iconImage = string.Empty,
                se = "penchi",
                continuation = false
            }
        },
        {
            "GetItemScissors",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "得到了剪刀",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemBattery",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "得到了干电池",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "UseItemHandLightBefore",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "漆黑一片什么也看不见喵",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "SwitchChange",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "打开了电源总开关",
                iconImage = string.Empty,
                se = "switch",
                continuation = false
            }
        },
        {
            "SwitchChangeAfter",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "开关已经打开了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemDoctorOfficeKeyBefore",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "好像上着锁",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemDoctorOfficeKey",
            new TapTextSettingBase
            {
                roomNumber = 4,
                text = "锁打开了",
                iconImage = string.Empty,
                se = "key_open",
                continuation = false
            }
        },

        {
            "UseItemHammerBefore",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "手持十字架的女子的画。画框的玻璃上有裂痕",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemCross1",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "得到了红色的十字架",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemHandleBefore",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "没有把手打不开",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemGloves",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "得到了橡胶手套",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemDoctorOfficeKey",
            new TapTextSettingBase
            {
                roomNumber = 5,
                text = "得到了钥匙",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "UseItemDriverBefore",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "用螺丝牢牢地固定着",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemHammer",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "得到了锤子",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemClockNeedleLong",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "得到了分针",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemBar",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "得到了取钉器",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "DeskQuestClear",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "有什么东西掉到地上了",
                iconImage = string.Empty,
                se = "answer",
                continuation = false
            }
        },
        {
            "GetItemButtonLight",
            new TapTextSettingBase
            {
                roomNumber = 6,
                text = "得到了按钮",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "UseItemClockNeedleLongBefore",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "还想没有分针啊",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemClockNeedleLong",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "把分针按上去了",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "GetItemHandle",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "得到了把手",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemTweezersBefore",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "好像被什么东西堵住了，我的手够不到",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemSyringe",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "得到了注射器",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemBloodOtherSink",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "里面液体洒一地就不好了。找个地方处理它吧",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemSyringeBefore",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "塞子打开了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickBottleOther",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "塞子很紧打不开",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemSyringeAfter",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "液体好像有了变化",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "Room7ShowGhost",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "刚刚那是什么!?",
                iconImage = string.Empty,
                se = "kowai",
                continuation = false
            }
        },
        {
            "Room7ShowGhostAfter",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "好、好恐怖啊～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },

        {
            "OnClickClothesRack",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "挂着白大褂",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemScissors2Before",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "被线缝着",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemScissors2",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "线剪开了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemButtonGreen",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "得到了绿色的按钮",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemKnife_Coat",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "会切到线以外的地方的",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemButtonGreenAfter",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "已经没有东西了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemKnife",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "得到了裁纸刀",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "UseItemCodeBefore",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "没有电",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemCodeAfter",
            new TapTextSettingBase
            {
                roomNumber = 8,
                text = "通电了",
                iconImage = string.Empty,
                se = "switch",
                continuation = false
            }
        },

        {
            "UseItemKnifeBefore",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "被厚厚的塑料布盖起来了",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "GetItemPhoto",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "得到了X光照片",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemButtonTel",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "得到了有数字的按钮",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemScissors2",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "得到了裁缝剪刀",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "FlagName",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "把手上方有十字架形状的凹槽",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "UseItemCross",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "刚刚好按上去了",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "KeyOpen",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "锁好像打开了",
                iconImage = string.Empty,
                se = "mono_in",
                continuation = false
            }
        },
        {
            "GetItemCode",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "得到了电线",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemCross2",
            new TapTextSettingBase
            {
                roomNumber = 9,
                text = "得到了红色十字架",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "GetItemLadder",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "得到了梯子",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "PlateRemoveBefore",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "什么反应都没有",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "BookShelfMove",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "书柜移动了",
                iconImage = string.Empty,
                se = "slide_door",
                continuation = false
            }
        },
        {
            "UseItemSpannerBefore",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "用螺栓死死的固定着",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "PlateRemove",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "拆掉了金属固定部分",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },

        {
            "GetItemMemoStar",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "得到了五芒星的纸",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemDriver",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "得到了螺丝刀",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemBlood",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "得到了输血袋",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },
        {
            "GetItemLiquor",
            new TapTextSettingBase
            {
                roomNumber = 11,
                text = "得到了御神酒",
                iconImage = string.Empty,
                se = "item_get",
                continuation = false
            }
        },

        {
            "OnClickWhiteCatR1",
            new TapTextSettingBase
            {
                roomNumber = 1,
                text = "有人在吗喵～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR3",
            new TapTextSettingBase
            {
                roomNumber = 3,
                text = "因为感冒所以全身发抖喵～其实一点都不害怕哦喵～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR7",
            new TapTextSettingBase
            {
                roomNumber = 7,
                text = "医生到底在哪啊喵～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR10Before",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "一个人都没看到喵…是午休了吗喵？虽然是晚上",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR10After",
            new TapTextSettingBase
            {
                roomNumber = 10,
                text = "医生肯定是藏在这里面了喵!",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        },
        {
            "OnClickWhiteCatR0",
            new TapTextSettingBase
            {
                roomNumber = 0,
                text = "药我不要啦让我出去吧喵～",
                iconImage = string.Empty,
                se = string.Empty,
                continuation = false
            }
        }
    };

    /// <summary>
    /// Builds the entry to show for textID in the current language. The language is read on every
    /// call rather than cached, so a change to Initializer.language takes effect on the next
    /// lookup, while objects already returned keep their old text. With "QuestFailure" it returns
    /// id "QuestFailure", room 0, text "ハズレにゃ" and se "hazure" when the language is "Japanese", and
    /// the same id, room and se with text "错误喵" otherwise. A null textID throws
    /// ArgumentNullException and an ID absent from the chosen table throws KeyNotFoundException;
    /// there is no fallback to the other table or to a default entry.
    /// </summary>
    public TapTextSettingBase GetTapTextData(string textID)
    {
        // The result is a new object rather than the stored dictionary entry, so a caller that
        // edits the returned text, sound name or room number changes only what it holds, and the
        // tables keep their values for later calls. Each call allocates one such object, even when
        // the same ID is requested many times in a row.
        TapTextSettingBase tapTextSettingBase = new TapTextSettingBase();
        // The initializers of both tables never set id on their entries, so the ID comes from the
        // argument here. Because it is copied verbatim, the returned id matches the table key
        // exactly, including case, e.g. "GetItemButtonRed". It is assigned before the table
        // lookup; if that lookup throws, this partly filled object is dropped and never reaches
        // the caller.
        tapTextSettingBase.id = textID;
        
        // String equality with == is ordinal and case-sensitive, so only the exact value
        // "Japanese" selects the Japanese table. Values such as "japanese", "Japanese " with a
        // trailing space, an empty string or null all take the else branch and get the overseas
        // text. The overseas table is therefore the default for every language setting that has no
        // table of its own.
        if (Initializer.language == "Japanese")
        {
            // Five separate indexer reads follow, each repeating the lookup of textID in the same
            // table. If the key is absent, this first read throws KeyNotFoundException before any
            // field is copied. The room number read here ranges from 0 to 11 across this table's
            // entries, e.g. "GetItemLiquor" gives 11 and "OnClickWhiteCatR0" gives 0.
            tapTextSettingBase.roomNumber = this.tapTextSetting[textID].roomNumber;
            // Message text is copied exactly as stored. Different keys can share the same string:
            // "QuestClear" and "GodShelfQuestClear" both hold "正解にゃ" and differ only in the sound
            // name copied two lines below, "answer" versus "special". A caller that must tell such
            // entries apart has to use the id or the sound name, not the text.
            tapTextSettingBase.text = this.tapTextSetting[textID].text;
            // Every Japanese entry stores string.Empty here, so this copies that value for any
            // key. The only way to get anything else is for other code to replace the entry, or
            // its field, at run time through the public dictionary.
            tapTextSettingBase.iconImage = this.tapTextSetting[textID].iconImage;
            // The sound name is copied without any check. Entries such as "GetItemHandLight" give
            // "item_get", while many "Before" entries, e.g. "UseItemLadderBefore", store
            // string.Empty; either value is passed to the caller unchanged.
            tapTextSettingBase.se = this.tapTextSetting[textID].se;
            // Every entry in both tables stores false here, so as the tables stand, a returned
            // object's continuation is false for every key. A new entry that sets it to true would
            // be copied through unchanged by this line.
            tapTextSettingBase.continuation = this.tapTextSetting[textID].continuation;
        }
        else
        {
            // Same five-lookup copy as the Japanese branch, but against the overseas table. A key
            // present only in the Japanese table throws KeyNotFoundException here, which is why
            // the two tables must be kept in step. Room numbers in this table mirror the Japanese
            // ones, e.g. "Room7ShowGhost" is 7 and "BookShelfMove" is 10 in both.
            tapTextSettingBase.roomNumber = this.tapTextSetting_Overseas[textID].roomNumber;
            // Chinese-language text for the same key. For any given key this is the only field
            // that differs between the two tables, so the language choice changes what is
            // displayed but not the room, sound or flags. For "SwitchChange" it yields "打开了电源总开关"
            // in place of "ブレーカーの電源を入れた".
            tapTextSettingBase.text = this.tapTextSetting_Overseas[textID].text;
            // As in the Japanese table, every overseas entry stores string.Empty for iconImage, so
            // with the tables as initialized this copy yields that value for every key.
            tapTextSettingBase.iconImage = this.tapTextSetting_Overseas[textID].iconImage;
            // Sound names match the Japanese table key for key, so a given ID carries the same
            // sound name in either language. "Room7ShowGhost" gives "kowai" in both tables, and
            // "UseItemScissors2" stores string.Empty in both.
            tapTextSettingBase.se = this.tapTextSetting_Overseas[textID].se;
            // Copied like the other fields. Every overseas entry also stores false here, which
            // keeps this flag identical across the two languages for every key.
            tapTextSettingBase.continuation = this.tapTextSetting_Overseas[textID].continuation;
        }

        // The returned object has all six fields set: id from the argument, and the other five
        // from whichever table matched the language. Nothing is cached, so calling again with the
        // same ID builds a fresh object and re-reads both Initializer.language and the table,
        // picking up any run-time change to either.
        return tapTextSettingBase;
    }
}

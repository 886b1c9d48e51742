/*
 * Calls the game's data tables and save helpers inside the test process rather than through the
 * player. The item, tap text and hint tables are read with Initializer.language set to Japanese
 * and then English, and the save helpers are checked against the raw PlayerPrefs keys they write.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's data: items, tap texts and hints in Japanese and the other language, store links and
/// the saved flags, bag and puzzle answers.
/// </summary>
[Collection("Engine")]
public class DataTests
{
    [Fact]
    public void TablesFollowTheLanguageAndItemsKeepTheJapaneseArt()
    {
        // The language is static and shared by the other tests of the Engine collection, which
        // xUnit runs one at a time; the finally sets it back to null even when an assertion fails.
        try
        {
            Initializer.language = "Japanese";
            Assert.Equal("鍵", new ItemSetting().GetItemData(1).itemName);
            TapTextSettingBase text = new TapTextSetting().GetTapTextData("QuestClear");
            Assert.Equal(("QuestClear", "正解にゃ", "answer"), (text.id, text.text, text.se));
            Assert.Equal("棚の針金を外しましょう", new HintSetting().GetHintData(1).hintFirst);

            Initializer.language = "English";
            ItemSettingBase item = new ItemSetting().GetItemData(1);
            // Under English the item keeps the same image names it has in Japanese, and only its
            // name comes from the other table.
            Assert.Equal(("钥匙", "Item_1", "ItemGet_1"), (item.itemName, item.itemImage, item.itemGetImage));
            Assert.Equal("answer", new TapTextSetting().GetTapTextData("QuestClear").se);
            Assert.NotEqual("正解にゃ", new TapTextSetting().GetTapTextData("QuestClear").text);
            Assert.Equal("打开柜子门上的铁丝吧", new HintSetting().GetHintData(1).hintFirst);
            // An id that is not in the table throws rather than giving null.
            Assert.Throws<KeyNotFoundException>(() => new TapTextSetting().GetTapTextData("NoSuchText"));
        }
        finally
        {
            Initializer.language = null;
        }
    }

    [Fact]
    public void StoreLinksAreTheAndroidOnes()
    {
        Assert.Contains("play.google.com", URL.GetStoreURL());
        Assert.Contains("taptap.com", URL.OtherAppURL());
    }

    [Fact]
    public void SavedFlagsBagAndAnswersLiveInPlayerPrefs()
    {
        World.Clear();
        UserData.SetFlag("GameStart");
        UserData.SetItemNumber(3, 16);
        UserData.SetDeskQuestAnswer(2, 5);
        // This writes the value 2, which GetFlag does not count as set, as the assertion below
        // shows; a flag reads true only at 1.
        PlayerPrefs.SetInt("TutorialFinish", 2);

        Assert.True(UserData.GetFlag("GameStart"));
        Assert.False(UserData.GetFlag("TutorialFinish"));
        // SetItemNumber(3, 16) stores item 16 under Item3, so the first argument is the slot and
        // the second is the item.
        Assert.Equal(16, PlayerPrefs.GetInt("Item3"));
        Assert.Equal(5, PlayerPrefs.GetInt("DeskQuestNumber2"));
        // A clock answer that was never saved reads as 0.
        Assert.Equal(0, UserData.GetClockQuestAnswer(1));
    }
}

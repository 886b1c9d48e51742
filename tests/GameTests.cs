/*
 * Plays the game scene through the player process and reads the screens it prints. Play starts
 * from a save that is past the tutorial. Place reduces each screen to the room name plus its arrow
 * buttons, and most tests compare that list. The tests cover the room map, the input locks,
 * close-ups, tap texts, the six-slot bag and the hint button.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The game scene played from the player: entering, moving, close-ups, tap texts, the bag, the hint
/// button and the animation events.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The trailing space lets Play append more Key=value prefs, which Start then splits on spaces.
    /// </summary>
    private const string Saved = "GameStart=1 TutorialFinish=1 ";

    /// <summary>Continues a saved game (room 1) with these prefs added, then runs the commands.</summary>
    private static PlayerRun Play(string prefs, string commands)
    {
        // The number after a tap is a wait in seconds; here it gives the game scene time to load.
        return PlayerRun.Start(Saved + prefs, "tap ButtonContinue 2;" + commands);
    }

    /// <summary>The room name and the arrows shown: "走廊 LR", "通路 B".</summary>
    private static string Place(string screen)
    {
        // The letters always come out in L, R, B order. A screen with no arrows gives the name
        // plus a trailing space, as in "接待 ".
        string arrows = (screen.Contains(" LeftButton") ? "L" : "") + (screen.Contains(" RightButton") ? "R" : "")
            + (screen.Contains(" DownButton") ? "B" : "");
        return Regex.Match(screen, "RoomName \"(.*)\"").Groups[1].Value + " " + arrows;
    }

    private static IEnumerable<string> Places(PlayerRun run)
    {
        return run.GameScreens().Select(Place);
    }

    [Fact]
    public void NewGameOpensRoom1WithTheTutorialUntilItIsTapped()
    {
        // ButtonStart opens the opening comic, and the eight Next taps page through it into the
        // game.
        PlayerRun run = PlayerRun.Start("", "tap ButtonStart 2;" + string.Concat(Enumerable.Repeat("tap ButtonNext;", 8))
            + "show;tap Popup_Tutorial1;show");
        string[] screens = run.GameScreens();
        // Runs the player again on the prefs file the first run saved, so the TutorialFinish flag
        // saved by the first run is what keeps the popup away.
        PlayerRun again = PlayerRun.Again(run.PrefsFile, "tap ButtonContinue 2;show");

        Assert.Contains("[sound] play Sounds/BGM/game (loop)", run.After("[scene] GameScene"));
        Assert.Contains("[ad] banner shown", run.After("[scene] GameScene"));
        Assert.Contains("Popup_Tutorial1(Clone) *", screens[0]);
        Assert.Contains("Room1(Clone)", screens[0]);
        Assert.Equal("接待 LR", Place(screens[0]));
        Assert.DoesNotContain("Popup_Tutorial1", screens[1]);
        Assert.True(run.Flag("GameStart"));
        Assert.True(run.Flag("TutorialFinish"));
        Assert.DoesNotContain("Popup_Tutorial1", again.GameScreens()[0]);
    }

    [Fact]
    public void HintButtonOpensTheHintSceneAndBackReturnsToTheRoomLeftWithTheBagAndAnInterstitial()
    {
        // showHintCount starts one visit short of an interstitial, so this single visit brings one
        // and the count resets to 0; Item1=16 puts item 16 in slot 1.
        PlayerRun run = Play("Item1=16 Item3=3 showHintCount=2", "tap RightButton;tap HintButton 2;tap ButtonBack 2;show");
        string screen = run.GameScreens().Single();

        Assert.Contains("[scene] HintScene", run.After("> tap HintButton"));
        Assert.Contains("[scene] GameScene", run.After("> tap ButtonBack"));
        Assert.Contains("[ad] interstitial", run.After("> tap ButtonBack"));
        Assert.Equal("走廊 LR", Place(screen));
        Assert.Contains("Item_1 [Item_16]", screen);
        Assert.Contains("Item_3 [Item_3]", screen);
        Assert.Equal("0", run.Prefs["showHintCount"]);
    }

    [Fact]
    public void ArrowsStepOneRoomAsEachFrontRoomAllowsAndTheDoorLeadsToRoom4()
    {
        // Trace: start in 接待, Left to 玄关 (R only), Right twice through 接待 to 走廊, Right to 候诊室 (L
        // only), then Left and DoorClose to 通路, which has only the down arrow.
        PlayerRun run = Play("", "show;tap LeftButton;show;tap RightButton;tap RightButton;show;tap RightButton;show;"
            + "tap LeftButton;tap DoorClose;show");

        Assert.Equal(new[] { "接待 LR", "玄关 R", "走廊 LR", "候诊室 L", "通路 B" }, Places(run));
    }

    [Fact]
    public void DoorsAndTheDownArrowLinkTheBackRooms()
    {
        PlayerRun run = Play("SwitchChange=1 UseItemDoctorOfficeKey=1 BookShelfMove=1",
            "tap RightButton;tap DoorClose;show;tap DoorRight;show;tap RightButton;show;tap Door;show;tap DownButton;show;"
            + "tap LeftButton;tap LeftButton;show;tap RightButton;tap DownButton;show;tap DoorLeft;show;tap LeftButton;show;"
            + "tap RightButton;tap RightButton;show;tap LeftButton;tap DownButton;show;tap DownButton;show");

        // Each side room has one arrow back to its front room. The down arrow of a front room
        // leads to 通路, and the one in 隐藏房间 leads to 院长室右. 通路's down arrow leads to 走廊.
        Assert.Equal(new[]
        {
            "通路 B", "院长室正面 LRB", "院长室右 L", "隐藏房间 B", "院长室右 L", "院长室左 R", "通路 B",
            "病室正面 LRB", "病室左 R", "病室右 L", "通路 B", "走廊 LR",
        }, Places(run));
    }

    [Fact]
    public void ArrowsIgnoreTapsFor07SecondsAfterATapAndDuringAFade()
    {
        // The first tap reaches 走廊. The second comes 0.6 seconds later, inside the 0.7-second
        // lock, and is dropped. The third tap, 0.6 seconds after the dropped one, does move, so a
        // dropped tap does not restart the lock. The Right tap 0.1 seconds after DoorClose falls
        // in the fade and is also dropped.
        PlayerRun run = Play("", "tap RightButton 0.6;tap RightButton 0.6;show;tap RightButton;show;"
            + "tap LeftButton;tap DoorClose 0.1;tap RightButton;show");

        Assert.Equal(new[] { "走廊 LR", "候诊室 L", "通路 B" }, Places(run));
    }

    [Fact]
    public void ArrowsIgnoreTapsDuringAPopupOrAnAnimation()
    {
        // The Left tap while the got-item popup is open is dropped. So is the Left tap made right
        // after reaching 院长室右; after a two-second wait the same tap works.
        PlayerRun run = Play("SwitchChange=1 UseItemDoctorOfficeKey=1 ButtonPush=1",
            "tap RightButton;tap RightButton;tap CushionLeft;tap Key;tap LeftButton;show;tap ButtonClose;tap LeftButton;show;"
            + "tap DoorClose;tap DoorRight;tap RightButton;tap LeftButton;show;wait 2;tap LeftButton;show");
        string[] screens = run.GameScreens();

        Assert.Equal(new[] { "候诊室 L", "走廊 LR", "院长室右 L", "院长室正面 LRB" }, screens.Select(Place));
        Assert.Contains("Popup_GetItem", screens[0]);
    }

    [Fact]
    public void CloseUpsOpenOverTheRoomAndCloseByTheCrossOrTheDownArrow()
    {
        PlayerRun run = Play("UseItemScissors=1", "tap RightButton;tap RightButton;tap CushionCollider;show;tap DownButton;show;"
            + "tap CushionCollider;tap Memo;show;tap ButtonBatsu;show");
        string[] screens = run.GameScreens();

        // A close-up hides the side arrows and leaves only the down arrow, which closes it.
        // Tapping Memo inside the cushion close-up replaces that close-up.
        Assert.Contains("Detail_Cushion(Clone)", screens[0]);
        Assert.Equal("候诊室 B", Place(screens[0]));
        Assert.DoesNotContain("Detail_", screens[1]);
        Assert.Equal("候诊室 L", Place(screens[1]));
        Assert.Contains("Detail_Memo(Clone)", screens[2]);
        Assert.DoesNotContain("Detail_Cushion", screens[2]);
        Assert.DoesNotContain("Detail_", screens[3]);
        Assert.Equal("候诊室 L", Place(screens[3]));
    }

    [Fact]
    public void TapTextsShowWithTheirSoundAndATapClosesThem()
    {
        // Item1=2 puts item 2 in slot 1; it is selected before Locker1 is tapped, which gives the
        // text checked in screens[2].
        PlayerRun run = Play("Item1=2", "tap WindowCollider;show;tap TextArea;show;"
            + "tap RightButton;tap RightButton;tap ItemButton_1;tap Locker1;show;tap TextArea;show");
        string[] screens = run.GameScreens();

        Assert.Contains("NText \"谁也不在的样子\"", screens[0]);
        // No sound line comes between this tap and its screen, so this text plays no sound, unlike
        // Locker1.
        Assert.Contains("> tap WindowCollider\n== GameScene ==", run.Output);
        Assert.DoesNotContain("TextArea", screens[1]);
        Assert.Contains("> tap Locker1\n[sound] play Sounds/SE/penchi\n", run.Output);
        Assert.Contains("NText \"铁丝被剪断了\"", screens[2]);
        Assert.DoesNotContain("TextArea", screens[3]);
    }

    [Fact]
    public void BagTakesAnItemInTheFirstFreeSlotSelectsShowsAndUsesIt()
    {
        // Item2=3 fills slot 2, so the key goes into slot 1, the first free one. Tapping the
        // selected item again opens its popup, and tapping the empty slot 3 drops the selection.
        // Once the key is selected and used, its slot empties and Item1 is saved as 0.
        PlayerRun run = Play("Item2=3", "tap RightButton;tap RightButton;tap CushionLeft;tap Key;show;tap ButtonClose;"
            + "tap ItemButton_1;show;tap ItemButton_1;show;tap ButtonClose;tap ItemButton_3;show;"
            + "tap ItemButton_1;tap LeftButton;tap Safe;tap DoorClose;show");
        string[] screens = run.GameScreens();

        Assert.Contains("Item_1 [Item_1]", screens[0]);
        Assert.Contains("Popup_GetItem(Clone)\n      Item [ItemGet_1]\n      ItemName \"钥匙\"", screens[0]);
        Assert.Contains("ItemSelect_1", screens[1]);
        Assert.DoesNotContain("Popup_GetItem", screens[1]);
        Assert.Contains("Popup_GetItem(Clone)\n      Item [ItemGet_1]\n      ItemName \"钥匙\"", screens[2]);
        Assert.DoesNotContain("ItemSelect_", screens[3]);
        Assert.DoesNotContain("Item_1 [", screens[4]);
        Assert.Contains("Item_2 [Item_3]", screens[4]);
        Assert.Equal("0", run.Prefs["Item1"]);
    }

    [Fact]
    public void TheSixthItemFillsTheBagAndAnotherShowsItemMaxTakingNothing()
    {
        // Slots 1 to 5 are full. With ItemCount=5 the key fills slot 6 and sets ItemMax at once.
        // When slot 6 already holds item 8, the key shows the full-bag popup and every slot keeps
        // its item.
        const string five = "Item1=2 Item2=3 Item3=4 Item4=5 Item5=7 ";
        const string pickKey = "tap RightButton;tap RightButton;tap CushionLeft;tap Key;show";
        PlayerRun sixth = Play(five + "ItemCount=5", pickKey);
        PlayerRun full = Play(five + "Item6=8", pickKey);
        string screen = full.GameScreens().Single();

        Assert.Equal("1", sixth.Prefs["Item6"]);
        Assert.True(sixth.Flag("ItemMax"));
        Assert.DoesNotContain("Popup_ItemMax", sixth.GameScreens().Single());
        Assert.Contains("Popup_ItemMax(Clone)\n      Text \"道具栏满啦，拿不了了\"", screen);
        Assert.DoesNotContain("Popup_GetItem", screen);
        Assert.Equal(new[] { "2", "3", "4", "5", "7", "8" }, Enumerable.Range(1, 6).Select(i => full.Prefs["Item" + i]));
    }

    [Fact]
    public void GhostStatueHeadAndBossCatAnimationsLockInputAndSetTheirFlags()
    {
        // The 0.05-second taps land while an animation locks input: the first screen shows no
        // arrows, and one second later the arrows are back.
        const string during = "tap ItemButton_1 0.05;tap HintButton 0.05;show;wait 1;show;";
        PlayerRun run = PlayerRun.Start(Saved + "GetItemButtonTel=1 GetItemHandLight=1 UseItemLadder=1 SwitchChange=1 DeskQuestClear=1 Item1=3",
            "tap ButtonContinue 0.3;" + during + "tap LeftButton 0.5;" + during + "tap RightButton 2;tap RightButton 0.5;" + during
            + "tap LeftButton 2;tap RightButton;show;tap DoorClose;tap DoorLeft 0.5;" + during);
        string[] screens = run.GameScreens();

        // These are pairs of screens taken during and after each animation, in 接待, 玄关, 走廊 and
        // 病室正面. screens[6] is a return visit to 走廊, where the ghost does not play again.
        Assert.Equal(new[] { "接待 ", "接待 LR", "玄关 ", "玄关 R", "走廊 ", "走廊 LR", "走廊 LR", "病室正面 ", "病室正面 LRB" },
            screens.Select(Place));
        Assert.Contains("[sound] play Sounds/SE/kowai", run.Output);
        Assert.DoesNotContain("ItemSelect_1", run.Output);
        Assert.DoesNotContain("HintScene", run.Output);
        Assert.Contains("DoorClose *", screens[6]);
        Assert.DoesNotContain("Ghost", screens[6]);
        Assert.True(run.Flag("Room1GhostAnimationEnd"));
        Assert.True(run.Flag("StatueHeadMove"));
        Assert.True(run.Flag("Room2GhostAnimationEnd"));
        Assert.True(run.Flag("BossCatMoveEndR5"));
    }
}

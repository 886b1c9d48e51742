/*
 * Drives the game through PlayerRun, which takes a saved-prefs string and a semicolon-separated
 * script of taps, shows and waits, then checks the printed screens, flags and prefs. Each puzzle
 * test seeds prefs so play begins next to the puzzle. It enters a wrong answer, captures a screen,
 * dismisses the message with a TextArea tap, enters the right answer and captures again. Play
 * wraps PlayerRun.Start and fails at once if a tap missed its object or a script logged an error.
 * The two Taps helpers build repeated or listed tap commands.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Each puzzle answered wrong then right from the player, and pick-ups with their wrong-item hints.
/// </summary>
public class PuzzleTests
{
    [Fact]
    public void DialTakesTheBlackButtonThenRejectsAWrongNumberAndDropsTheRedButtonOnTheRightOne()
    {
        // The two seven-digit sequences differ only in their last digit, 8 then 9. The first show
        // therefore captures the wrong-number message and the second captures the drop. Item1=16
        // with ItemCount=1 gives the single item that ItemButton_1 selects before ButtonHole is
        // tapped.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 Item1=16 ItemCount=1",
            "tap ButtonContinue;tap Tel;tap DialCollider;tap ItemButton_1;tap ButtonHole;"
            + Taps("Button7", "Button4", "Button1", "Button5", "Button3", "Button6", "Button8") + "show;tap TextArea;"
            + Taps("Button7", "Button4", "Button1", "Button5", "Button3", "Button6", "Button9") + "show");

        // Screens come back in the order of the show commands, so screens[0] follows the wrong
        // number and screens[1] follows the right one.
        string[] screens = run.GameScreens();
        Assert.Contains("NText \"错误喵\"", screens[0]);
        // AnswerCollider must be absent after the wrong number and present, marked with an
        // asterisk, once the right number is dialled.
        Assert.DoesNotContain("AnswerCollider", screens[0]);
        Assert.Contains("NText \"有什么东西落下来了\"", screens[1]);
        Assert.Contains("AnswerCollider *", screens[1]);
        Assert.True(run.Flag("UseItemButtonTel"));
        Assert.True(run.Flag("TelQuestClear"));
        // Slot 1 reads 0 at the end, so the item used on the dial has left the inventory.
        Assert.Equal("0", run.Prefs["Item1"]);
    }

    [Fact]
    public void MedicineBoxKeyRejectsTheSavedWrongCodeClearsItAndOpensOnNineSevenThree()
    {
        // The saved code 9-7-2 is wrong, so the first OK rejects it. Panel3 showing Number0
        // afterwards means the panels were reset to zero. That is why 9, 7 and 3 taps then land
        // exactly on 9-7-3.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 UseItemPliers=1 MedicineBoxKeyQuestNumber1=9 MedicineBoxKeyQuestNumber2=7 MedicineBoxKeyQuestNumber3=2",
            "tap ButtonContinue;tap RightButton;tap RightButton;tap Locker2;tap MedicineBoxKeyQuest;tap ButtonOK;show;tap TextArea;"
            + Taps(9, "Panel1") + Taps(7, "Panel2") + Taps(3, "Panel3") + "tap ButtonOK;show");

        string[] screens = run.GameScreens();
        Assert.Contains("NText \"错误喵\"", screens[0]);
        Assert.Contains("Panel3 * [DetailMedicineBoxKeyQuest_Number0]", screens[0]);
        Assert.Contains("NText \"正确喵\"", screens[1]);
        Assert.Contains("Panel3 * [DetailMedicineBoxKeyQuest_Number3]", screens[1]);
        Assert.True(run.Flag("MedicineBoxKeyQuestClear"));
    }

    [Fact]
    public void DeskRejectsAWrongSetAndOpensOnOneToFiveThenOnes()
    {
        // One tap on Button2 is a wrong set. Afterwards Button2 shows 1, so the buttons reset to
        // 1. Each later tap adds one, so four taps take Button5 from 1 to 5, and Button1, never
        // tapped, stays at 1.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 SwitchChange=1",
            "tap ButtonContinue;tap RightButton;tap DoorClose;tap DoorLeft;tap DeskQuest1;tap Button2 0.1;tap ButtonOK;show;tap TextArea;"
            + Taps(1, "Button2") + Taps(2, "Button3") + Taps(3, "Button4") + Taps(4, "Button5") + "tap ButtonOK;show");

        string[] screens = run.GameScreens();
        Assert.Contains("NText \"错误喵\"", screens[0]);
        Assert.Contains("Button2 * [DetailDeskQuest_Button1]", screens[0]);
        Assert.Contains("NText \"有什么东西掉到地上了\"", screens[1]);
        Assert.Contains("Button5 * [DetailDeskQuest_Button5]", screens[1]);
        Assert.True(run.Flag("DeskQuestClear"));
    }

    [Fact]
    public void ClockRejectsTheSavedWrongTimeClearsItAndOpensOnNineThirty()
    {
        // The saved time 9-3-1 is rejected, and Panel4 then shows 0, so the panels were cleared.
        // Nine taps on Panel2 and three on Panel3 give 9-3. Panel4 is left at 0, which is the
        // accepted nine thirty.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 SwitchChange=1 UseItemClockNeedleLong=1 ClockQuestNumber2=9 ClockQuestNumber3=3 ClockQuestNumber4=1",
            "tap ButtonContinue;tap RightButton;tap DoorClose;tap DoorLeft;tap RightButton;tap RightRack;tap NeedleLong1;tap ButtonOK;show;tap TextArea;"
            + Taps(9, "Panel2") + Taps(3, "Panel3") + "tap ButtonOK;show");

        string[] screens = run.GameScreens();
        Assert.Contains("NText \"错误喵\"", screens[0]);
        Assert.Contains("Panel4 * [DetailClockQuest_Number0]", screens[0]);
        Assert.Contains("NText \"正确喵\"", screens[1]);
        Assert.Contains("Panel2 * [DetailClockQuest_Number9]", screens[1]);
        Assert.True(run.Flag("ClockQuestClear"));
    }

    [Fact]
    public void MirrorRejectsTheSavedWrongSetClearsItAndOpensOnSixFourFiveTwo()
    {
        // The saved set 6-4-5-3 is rejected, and Button1 then shows 1, so the buttons reset to 1.
        // Counting up from 1, the taps 5, 3, 4 and 1 give 6-4-5-2. The assert that Button4 shows 2
        // checks that last step.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 SwitchChange=1 Room7ShowGhost=1 MirrorQuestNumber1=6 MirrorQuestNumber2=4 MirrorQuestNumber3=5 MirrorQuestNumber4=3",
            "tap ButtonContinue;tap RightButton;tap DoorClose;tap DoorLeft;tap RightButton;tap MirrorBese;tap MirrorQuest1;tap ButtonOK;show;tap TextArea;"
            + Taps(5, "Button1") + Taps(3, "Button2") + Taps(4, "Button3") + Taps(1, "Button4") + "tap ButtonOK;show");

        string[] screens = run.GameScreens();
        Assert.Contains("NText \"错误喵\"", screens[0]);
        Assert.Contains("Button1 * [DetailMirrorQuest_Button1]", screens[0]);
        Assert.Contains("NText \"正确喵\"", screens[1]);
        Assert.Contains("Button4 * [DetailMirrorQuest_Button2]", screens[1]);
        Assert.True(run.Flag("MirrorQuestClear"));
    }

    [Fact]
    public void RightBoxStaysShutOnAWrongHeightAndOpensOnFourOneThreeTwo()
    {
        // Only Number1=4 and Number3=2 are seeded. After the taps on Button4 and Button3, all four
        // prefs read 4-1-3-2, and only the second tap brings the right-answer message.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 UseItemButtonRed=1 UseItemButtonGreen=1 RightBoxQuestNumber1=4 RightBoxQuestNumber3=2",
            "tap ButtonContinue;tap RightButton;tap RightBoxQuest1;tap Button4 0.1;show;tap Button3;show");

        string[] screens = run.GameScreens();
        // This puzzle has no OK button, so a wrong setting gives no message at all, and no
        // TextArea appears.
        Assert.DoesNotContain("TextArea", screens[0]);
        Assert.Contains("NText \"正确喵\"", screens[1]);
        Assert.Equal(new[] { "4", "1", "3", "2" }, new[] { 1, 2, 3, 4 }.Select(i => run.Prefs["RightBoxQuestNumber" + i]));
        Assert.True(run.Flag("RightBoxQuestClear"));
    }

    [Fact]
    public void SecondSafeStaysShutOnAWrongDialAndOpensOnTwoFiveThreeSeven()
    {
        // Dial4 starts at 5. The first tap leaves the safe shut and the second opens it on
        // 2-5-3-7, so each tap steps the dial by one.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 SwitchChange=1 UseItemDoctorOfficeKey=1 BookShelfMove=1 SafeQuestNumber1=2 SafeQuestNumber2=5 SafeQuestNumber3=3 SafeQuestNumber4=5",
            "tap ButtonContinue;tap RightButton;tap DoorClose;tap DoorRight;tap RightButton;tap Door;tap Safe;tap DoorClose;tap Dial4 0.1;show;tap Dial4;show");

        string[] screens = run.GameScreens();
        // BaseCollider appears only once the safe is open, so its absence here confirms the wrong
        // dial kept the safe shut.
        Assert.DoesNotContain("TextArea", screens[0]);
        Assert.DoesNotContain("BaseCollider", screens[0]);
        Assert.Contains("NText \"正确喵\"", screens[1]);
        Assert.Contains("BaseCollider *", screens[1]);
        Assert.True(run.Flag("SafeQuestClear"));
    }

    [Fact]
    public void GodShelfStartsAgainAfterSixWrongTapsAndClearsOnTheRightSix()
    {
        // Six taps on Button1 are a full wrong sequence. The shelf then starts over, so the right
        // six taps that follow are counted from the beginning.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 UseItemLadder=1 UseItemLiquor=1 GetItemLiquor=1",
            "tap ButtonContinue;tap LeftButton;tap GodShelf;tap Shine1;" + Taps(6, "Button1") + "show;"
            + Taps("Button1", "Button2", "Button4", "Button5", "Button3", "Button5") + "show");

        string[] screens = run.GameScreens();
        Assert.DoesNotContain("TextArea", screens[0]);
        // The After object appears only when the shelf is cleared, so it must be missing after the
        // wrong sequence.
        Assert.DoesNotContain("After", screens[0]);
        Assert.Contains("NText \"正确\"", screens[1]);
        Assert.Contains("After *", screens[1]);
        Assert.True(run.Flag("GodShelfQuestClear"));
    }

    [Fact]
    public void WrongItemsShowTheirHintsAndTheRightOnesOpenPickUpsOnce()
    {
        // Item2 is the wrong item for the safe door and only shows a hint. The item in slot 1
        // opens it, and the pliers inside are picked up. Locker1 tapped with no item gives the
        // wire hint, and using slot 1 on it cuts the wire and reveals Locker2. At the end slot 1
        // is empty and slot 2 still holds 3.
        PlayerRun safe = Play("GameStart=1 TutorialFinish=1 Item1=1 Item2=3 ItemCount=2",
            "tap ButtonContinue;tap RightButton;tap Safe;tap ItemButton_2;tap DoorClose;show;tap TextArea;"
            + "tap ItemButton_1;tap DoorClose;tap TextArea;tap Pliers;show;tap ButtonClose;tap ButtonBatsu;tap RightButton;"
            + "tap Locker1;show;tap TextArea;tap ItemButton_1;tap Locker1;show");
        string[] screens = safe.GameScreens();
        Assert.Contains("NText \"好像锁上了\"", screens[0]);
        Assert.Contains("ItemName \"老虎钳\"", screens[1]);
        Assert.Contains("NText \"被铁丝死死地缠住了\"", screens[2]);
        Assert.Contains("NText \"铁丝被剪断了\"", screens[3]);
        Assert.Contains("Locker2 *", screens[3]);
        Assert.True(safe.Flag("UseItemPliers"));
        Assert.Equal(new[] { "0", "3" }, new[] { safe.Prefs["Item1"], safe.Prefs["Item2"] });

        // The slot 1 item on the yarn only gives a hint, and the slot 2 item cuts it. Slot 2
        // changes from 19 to 20 while ItemCount stays 2. The second PocketCollider tap reports
        // nothing left, so the pocket gives up its item only once.
        PlayerRun coat = Play("GameStart=1 TutorialFinish=1 SwitchChange=1 UseItemDoctorOfficeKey=1 Item1=15 Item2=19 ItemCount=2",
            "tap ButtonContinue;tap RightButton;tap DoorClose;tap DoorRight;tap LeftButton;tap WhiteCoat;tap WhiteCoatCollider;"
            + "tap ItemButton_1;tap Yarn;show;tap TextArea;tap ItemButton_2;tap Yarn;tap TextArea;tap PocketCollider;tap ButtonClose;tap PocketCollider;show");
        screens = coat.GameScreens();
        Assert.Contains("NText \"会切到线以外的地方的\"", screens[0]);
        Assert.Contains("NText \"已经没有东西了\"", screens[1]);
        Assert.Equal(new[] { "15", "20" }, new[] { coat.Prefs["Item1"], coat.Prefs["Item2"] });
        Assert.Equal("2", coat.Prefs["ItemCount"]);

        // Tapping Close with no item leaves the tank closed. Using the slot 1 item on Nail and
        // then tapping Close opens it and sets WaterTankOpen.
        PlayerRun tank = Play("GameStart=1 TutorialFinish=1 Item1=10 ItemCount=1",
            "tap ButtonContinue;tap RightButton;tap WaterTankCollider;tap Close;show;tap ItemButton_1;tap Nail;tap Close;show");
        screens = tank.GameScreens();
        Assert.Contains("Close *", screens[0]);
        Assert.Contains("Open *", screens[1]);
        Assert.True(tank.Flag("WaterTankOpen"));
    }

    [Fact]
    public void HandLightLightsUpAndIsHandedOverOnceThoughTheShineIsTapped()
    {
        // Slot 1 goes from 4 to 5 with ItemCount still 1 even after Shine is tapped, so the light
        // is handed over once. The final wait gives the timed steps time to finish before prefs
        // are read.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 Item1=4 ItemCount=1",
            "tap ButtonContinue;tap HandLight;tap BatteryClose;tap ItemButton_1;tap BatteryOpen 0.2;show;tap TextArea 0.2;tap Shine 0.2;wait 2");

        Assert.Contains("NText \"灯亮了\"", run.GameScreens()[0]);
        Assert.Equal(new[] { "5", "1" }, new[] { run.Prefs["Item1"], run.Prefs["ItemCount"] });
    }

    [Fact]
    public void RoentgenShowsOnlyThePictureOfPhotoAndCodeTogether()
    {
        // Both UseItemPhoto and UseItemCode are set, and the room must then show only Roentgen3,
        // not Roentgen1.
        PlayerRun run = Play("GameStart=1 TutorialFinish=1 SwitchChange=1 UseItemDoctorOfficeKey=1 UseItemPhoto=1 UseItemCode=1",
            "tap ButtonContinue;tap RightButton;tap DoorClose;tap DoorRight;tap LeftButton;show");

        string room = run.GameScreens()[0];
        Assert.Contains("Roentgen3", room);
        Assert.DoesNotContain("Roentgen1", room);
    }

    /// <summary>Runs the player and checks that every tap found its object and no script threw.</summary>
    private static PlayerRun Play(string saved, string commands)
    {
        PlayerRun run = PlayerRun.Start(saved, commands);
        // A line containing [tap] in the output marks a tap that found no object. The test fails
        // here, before any of its own asserts can pass on a screen that was never reached.
        Assert.DoesNotContain("[tap]", run.Output);
        Assert.DoesNotContain("[error]", run.Output);
        return run;
    }

    private static string Taps(int count, string name)
    {
        // Each repeated command ends in its own semicolon, so the result joins straight onto the
        // rest of a script. For example, Taps(3, "Panel3") gives three identical Panel3 taps.
        return string.Concat(Enumerable.Repeat("tap " + name + " 0.1;", count));
    }

    private static string Taps(params string[] names)
    {
        // Each name becomes one command in the given order, and an empty list gives an empty
        // string.
        return string.Concat(names.Select(n => "tap " + n + " 0.1;"));
    }
}

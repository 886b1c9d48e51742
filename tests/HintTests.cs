/*
 * Plays the hint scene through the player process, with progress given by saved flags. AtStep
 * builds a save at a step from the ordered StepFlags. The tests check which step is chosen, that
 * the second hint and answer unlock per step after a rewarded video, and how hint visits, resumes
 * and banner taps move the interstitial counters.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The hint scene, its video unlocks, and the interstitials of hint visits and app resumes.
/// </summary>
public class HintTests
{
    private const string Saved = "GameStart=1 TutorialFinish=1";

    /// <summary>The flags that end each step, in order: step N is reached with the first N-1 set.</summary>
    private static readonly string[] StepFlags =
    {
        "UseItemPliers", "MedicineBoxKeyQuestClear", "SwitchChange", "DeskQuestClear", "ClockQuestClear",
        "GetItemTweezers", "MirrorQuestClear", "GetItemDoctorOfficeKey", "GetItemButtonTel", "GetItemButtonRed",
        "GetItemButtonGreen", "RightBoxQuestClear", "VisitRoom11", "GetItemHammer", "KeyOpen", "SafeQuestClear",
        "UseItemLiquor", "GameClear",
    };

    private static string AtStep(int step, string more = "")
    {
        // Example: AtStep(2, "HintSecondOpen_1=1") gives Saved + " UseItemPliers=1
        // HintSecondOpen_1=1".
        return Saved + string.Concat(StepFlags.Take(step - 1).Select(f => " " + f + "=1")) + " " + more;
    }

    // The room's ghosts may lock input for a few seconds when the game opens.
    private const string ToHints = "tap ButtonContinue 5;tap HintButton;";

    private static int Count(string text, string part)
    {
        // Escaping makes the brackets of "[ad]" match as text rather than as a character class.
        return Regex.Matches(text, Regex.Escape(part)).Count;
    }

    [Fact]
    public void FirstHintAtOnceSecondAfterVideoThenBackToTheRoomLeft()
    {
        PlayerRun run = PlayerRun.Start(Saved, "tap ButtonContinue;tap RightButton 2;tap HintButton;"
            + "tap ButtonHintFirst;show;tap ButtonMenuFirst;tap ButtonHintSecond;tap ButtonShow 3;"
            + "show;tap ButtonMenuSecond;tap ButtonBack;show");

        Assert.Contains("TextFirst \"打开柜子门上的铁丝吧\"", run.After("> tap ButtonHintFirst"));
        string video = run.After("> tap ButtonShow");
        // The video stops the game music, which plays again only after the ad closes.
        Assert.Matches("\\[ad\\] rewarded video\n(.*\n)*\\[sound\\] stop Sounds/BGM/game\n(.*\n)*\\[ad\\] closed\n"
            + "\\[sound\\] play Sounds/BGM/game", video);
        Assert.Contains("TextSecond \"调查候诊室的椅子上左边的坐垫吧\"", video);
        Assert.True(run.Flag("HintSecondOpen_1"));
        // Back returns to Room2, the room that RightButton led to.
        Assert.Contains("Room2(Clone)", run.After("== GameScene =="));
    }

    [Fact]
    public void BackWithoutWatchingLeavesTheAnswerLocked()
    {
        PlayerRun run = PlayerRun.Start(Saved, "tap ButtonContinue;tap HintButton;tap ButtonAnswer;"
            + "tap ButtonClose;tap ButtonBack;tap HintButton;show");

        Assert.DoesNotContain("[ad] rewarded video", run.Output);
        Assert.False(run.Flag("AnswerOpen_1"));
        // When the scene opens again, the answer key still shows its locked image.
        Assert.Contains("KeyAnswer [HintMenuKeyBefore]", run.After("== HintScene =="));
    }

    [Fact]
    public void StepIsSetByTheFirstUnsetFlagAndStaysLastAfterClear()
    {
        PlayerRun gap = PlayerRun.Start(Saved + " UseItemPliers=1 MedicineBoxKeyQuestClear=1 GetItemHammer=1",
            ToHints + "tap ButtonHintFirst");
        PlayerRun clear = PlayerRun.Start(AtStep(19), ToHints + "tap ButtonHintFirst");

        // The first two flags are set and SwitchChange is not, so step 3 is chosen even though the
        // later GetItemHammer is set. AtStep(19) sets all 18 flags, and the step stays at 18.
        Assert.Contains("[analytics] HintFirst HintFirst=3", gap.Output);
        Assert.Contains("[analytics] HintFirst HintFirst=18", clear.Output);
    }

    [Fact]
    public void UnlockIsKeptForItsStepOnly()
    {
        PlayerRun same = PlayerRun.Start(Saved + " HintSecondOpen_1=1", ToHints + "tap ButtonHintSecond;show");
        PlayerRun next = PlayerRun.Start(AtStep(2, "HintSecondOpen_1=1"), ToHints + "tap ButtonHintSecond;show");

        // Step 1's unlock opens the second hint at step 1; at step 2 the same flag is ignored and
        // the video popup is offered instead.
        Assert.Contains("TextSecond \"调查候诊室的椅子上左边的坐垫吧\"", same.Output);
        Assert.DoesNotContain("Popup_ShowMovie", same.Output);
        Assert.Contains("Popup_ShowMovie(Clone)", next.Output);
        Assert.DoesNotContain("TextSecond", next.Output);
    }

    [Fact]
    public void AnswerPictureOnlyForItsStep()
    {
        PlayerRun step8 = PlayerRun.Start(AtStep(8, "AnswerOpen_8=1"), ToHints + "tap ButtonAnswer;show", "ja_JP.UTF-8");
        PlayerRun step1 = PlayerRun.Start(Saved + " AnswerOpen_1=1", ToHints + "tap ButtonAnswer;show");

        Assert.Contains("TextAnswer \"棚の中から「鍵」を入手して通路に行き、右側の扉に鍵を使用して中に入りましょう\"\n    ImageAnswer8\n",
            step8.Output);
        // At step 1 the answer text shows, but without a picture.
        Assert.Contains("TextAnswer", step1.Output);
        Assert.DoesNotContain("ImageAnswer", step1.Output);
    }

    [Fact]
    public void ShowMovieAsksInThePlayersLanguage()
    {
        const string Ask = "tap ButtonContinue;tap HintButton;tap ButtonHintSecond;show";

        // Without LANG, the state Start leaves by default, the popup takes the other language's
        // text.
        Assert.Contains("Text \"動画を視聴して\\nヒントを見ますか？\"", PlayerRun.Start(Saved, Ask, "ja_JP.UTF-8").Output);
        Assert.Contains("Text \"观看广告获得提示喵\"", PlayerRun.Start(Saved, Ask).Output);
    }

    [Fact]
    public void HintVisitsBringAnInterstitialAtInstCounterThatResetsBothCounts()
    {
        // With showHintCount=1 the first visit brings no ad and the second reaches the count. That
        // one interstitial resets both the hint counter and the resume counter.
        PlayerRun run = PlayerRun.Start(Saved + " showHintCount=1 PausedCount=2",
            "tap ButtonContinue;tap HintButton;tap ButtonBack 2;tap HintButton;tap ButtonBack 2");

        Assert.Equal(1, Count(run.Output, "[ad] interstitial"));
        Assert.Matches("\\[ad\\] interstitial\n\\[sound\\] stop Sounds/BGM/game\n(.*\n)*\\[ad\\] closed\n"
            + "\\[sound\\] play Sounds/BGM/game", run.After("> tap HintButton"));
        Assert.Equal("0", run.Prefs["showHintCount"]);
        Assert.Equal("0", run.Prefs["PausedCount"]);
    }

    [Fact]
    public void ResumeReachingInstCounterBringsAnInterstitialAndResetsTheCount()
    {
        // PausedCount starts one resume short, so this single pause and resume brings the ad.
        PlayerRun run = PlayerRun.Start(Saved + " PausedCount=2", "tap ButtonContinue;pause;resume;wait 2");

        Assert.Contains("[ad] interstitial", run.After("> resume"));
        Assert.Equal("0", run.Prefs["PausedCount"]);
    }

    [Fact]
    public void ResumeAfterTwetterIsNotCounted()
    {
        // Twetter=1 makes the first resume uncounted and is cleared by it; the second resume
        // counts, giving 1.
        PlayerRun run = PlayerRun.Start(Saved + " Twetter=1", "tap ButtonContinue;pause;resume;pause;resume");

        Assert.Equal("1", run.Prefs["PausedCount"]);
        Assert.False(run.Flag("Twetter"));
        Assert.DoesNotContain("[ad] interstitial", run.Output);
    }

    [Fact]
    public void BannerTapLowersTheResumeCount()
    {
        // The banner tap takes the count from 2 down to 1.
        PlayerRun run = PlayerRun.Start(Saved + " PausedCount=2", "tap ButtonContinue;tap AdBanner");

        Assert.Equal("1", run.Prefs["PausedCount"]);
    }
}

/*
 * Plays the boot and title screens through PlayerRun and checks scene loads, sound lines, URLs and
 * prefs in the printed output. PlayerRun.Again reruns the game on the prefs file of an earlier
 * run, so a change saved in one run can be checked after a restart. The optional third argument to
 * Start sets the locale, which decides the popup language. After returns only the output following
 * a marker, so each check is tied to the tap that caused it.
 */
using Xunit;

/// <summary>
/// Boot and the title screen, played from the player: start, continue, its popup, sound, links, review.
/// </summary>
public class TitleTests
{
    [Fact]
    public void BootLoadsTheTitleWithTheKeptObjectsMade()
    {
        // A pause and a resume increment PausedCount to 1.
        PlayerRun run = PlayerRun.Start("", "pause;resume");

        Assert.StartsWith("[scene] BootScene\n[scene] TitleScene\n", run.Output);
        Assert.DoesNotContain("[error]", run.Output);
        Assert.Equal("1", run.Prefs["PausedCount"]);
    }

    [Fact]
    public void TitleCountsThePlayAndClearsHintAndGameOverStates()
    {
        // Reaching the title adds one play, so PlayCount goes from 4 to 5, and the hint and
        // game-over flags are cleared.
        PlayerRun run = PlayerRun.Start("IsHint=1 StartGameOverAnimation=1 PlayCount=4", "show");

        Assert.Contains("[sound] play Sounds/BGM/Title (loop)", run.Output);
        Assert.Contains("  SoundOn *", run.Output);
        Assert.Equal("5", run.Prefs["PlayCount"]);
        Assert.False(run.Flag("IsHint"));
        Assert.False(run.Flag("StartGameOverAnimation"));
    }

    [Fact]
    public void StartOpensTheComicOnANewGameAndAsksOverASave()
    {
        Assert.Contains("[scene] MangaScene", PlayerRun.Start("", "tap ButtonStart").Output);

        PlayerRun saved = PlayerRun.Start("GameStart=1", "tap ButtonStart;show");
        Assert.DoesNotContain("[scene] MangaScene", saved.Output);
        Assert.Contains("Popup_Continue(Clone)", saved.Output);
    }

    [Fact]
    public void ContinuePopupSpeaksThePlayersLanguageNoClosesYesDeletesTheSave()
    {
        // With a Japanese locale the popup text is Japanese. The rerun below passes no locale and
        // gets the Chinese text.
        PlayerRun ja = PlayerRun.Start("GameStart=1 Item1=3", "tap ButtonStart;show;tap ButtonNo;show", "ja_JP.UTF-8");
        Assert.Contains("途中までの保存データがあります。", ja.Output);
        Assert.DoesNotContain("Popup_Continue", ja.After("> tap ButtonNo"));
        Assert.True(ja.Flag("GameStart"));

        // The rerun uses the prefs left by the No tap, so the save is still there, and tapping Yes
        // deletes it and opens the comic.
        PlayerRun zh = PlayerRun.Again(ja.PrefsFile, "tap ButtonStart;show;tap ButtonYes");
        Assert.Contains("上次玩到一半哦，\\n要重新开始吗?", zh.Output);
        Assert.Contains("[scene] MangaScene", zh.After("> tap ButtonYes"));
        Assert.False(zh.Flag("GameStart"));
        Assert.False(zh.Prefs.ContainsKey("Item1"));
    }

    [Fact]
    public void ContinueOpensTheSavedGameOrTheComicWithoutOne()
    {
        Assert.Contains("[scene] GameScene", PlayerRun.Start("GameStart=1 TutorialFinish=1", "tap ButtonContinue").Output);

        PlayerRun none = PlayerRun.Start("", "tap ButtonContinue");
        Assert.Contains("[scene] MangaScene", none.Output);
        Assert.DoesNotContain("[scene] GameScene", none.Output);
    }

    [Fact]
    public void SoundSwitchSilencesAndIsKeptAfterARestart()
    {
        // Tapping SoundOn stops the title music and swaps the switch to SoundOff.
        PlayerRun off = PlayerRun.Start("", "tap SoundOn;show");
        Assert.Contains("[sound] stop Sounds/BGM/Title", off.Output);
        Assert.Contains("  SoundOff *", off.After("== TitleScene"));

        PlayerRun again = PlayerRun.Again(off.PrefsFile, "show;tap SoundOff;show");
        // The text before the SoundOff tap covers the restarted run's start, which must play
        // nothing because sound-off was kept in prefs.
        string restarted = again.Output.Substring(0, again.Output.IndexOf("> tap SoundOff"));
        Assert.DoesNotContain("[sound]", restarted);
        Assert.Contains("  SoundOff *", restarted);
        Assert.Contains("[sound] play Sounds/BGM/Title (loop)", again.After("> tap SoundOff"));
        Assert.Contains("  SoundOn *", again.After("== TitleScene"));
        Assert.True(again.Flag("SoundEnable"));
    }

    [Fact]
    public void LinksOpenTheirUrls()
    {
        PlayerRun run = PlayerRun.Start("", "tap ButtonOtherApp;tap ButtonBanner;tap ButtonPrivacyPolicy");

        // Each URL is looked for only after its own tap, so a button opening another button's link
        // would fail.
        Assert.Contains("[url] https://www.taptap.com/developer/23888", run.After("> tap ButtonOtherApp"));
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat\n", run.After("> tap ButtonBanner"));
        Assert.Contains("[url] https://www.publisher.example/static/PrivacyPolicy.html", run.After("> tap ButtonPrivacyPolicy"));
    }

    [Fact]
    public void ReviewPopupOpensTheStoreOrStaysClosedOnceNotWanted()
    {
        // The path form picks the popup's own ButtonReview rather than the title's button of the
        // same name.
        PlayerRun ja = PlayerRun.Start("", "tap ButtonReview;show;tap Popup_Review/ButtonReview;show", "ja_JP.UTF-8");
        Assert.Contains("アプリの評価をお願いします", ja.Output);
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatOldSicknessHall", ja.After("> tap Popup_Review/ButtonReview"));
        Assert.DoesNotContain("Popup_Review", ja.After("== TitleScene"));

        // ButtonNotShow sets GetNoReviewPopup, so the later ButtonReview tap opens no popup.
        PlayerRun zh = PlayerRun.Again(ja.PrefsFile, "tap ButtonReview;show;tap ButtonNotShow;tap ButtonReview;show");
        Assert.Contains("请给我白猫一个评价吧", zh.Output);
        Assert.DoesNotContain("Popup_Review", zh.After("== TitleScene"));
        Assert.True(zh.Flag("GetNoReviewPopup"));
    }
}

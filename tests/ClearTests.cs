/*
 * Plays an already cleared save through the player process, paging through the four-page ending to
 * the clear screen. It checks that the clear is logged on arrival, that each link button prints
 * its link, and that the top button goes back to the title.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The clear screen after the ending, played from the player.
/// </summary>
public class ClearTests
{
    [Fact]
    public void ClearScreenLogsTheClearOpensItsLinksAndReturnsToTheTitle()
    {
        string ending = string.Join(";", Enumerable.Repeat("tap ButtonNext", 4));
        PlayerRun run = PlayerRun.Start("GameClear=1", "tap ButtonStart;" + ending
            + ";tap ButtonReview;tap ButtonOtherApp;tap ButtonBanner;tap ButtonTwitter;tap ButtonTop");

        // After starts at the last scene line, so the analytics line must follow it directly.
        string clear = run.After("[scene] ClearScene");
        Assert.StartsWith("[scene] ClearScene\n[analytics] Clear\n", clear);
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCatOldSicknessHall", run.After("> tap ButtonReview"));
        Assert.Contains("[url] https://www.taptap.com/developer/23888", run.After("> tap ButtonOtherApp"));
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=jp.Pelvobex.EscapeHelpTheCat\n", run.After("> tap ButtonBanner"));
        Assert.Contains("[url] https://social.example/developer", run.After("> tap ButtonTwitter"));
        Assert.Contains("[scene] TitleScene", run.After("> tap ButtonTop"));
    }
}

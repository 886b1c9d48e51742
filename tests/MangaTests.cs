/*
 * Plays the title's start button through the player process into the comic scene, which shows the
 * opening on a new game and the ending when GameClear is saved. The tests check paging, the
 * synopsis language and which scene the last Next opens.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The opening and ending comic and its synopsis popup, played from the player.
/// </summary>
public class MangaTests
{
    private static string Next(int times)
    {
        return string.Join(";", Enumerable.Repeat("tap ButtonNext", times));
    }

    /// <summary>The line shows first after the last Next, so only that Next leaves the comic.</summary>
    private static bool FirstAfterLastNext(PlayerRun run, string line)
    {
        // This gives false when the line never shows, because IndexOf is then -1.
        return run.Output.IndexOf(line) > run.Output.LastIndexOf("> tap ButtonNext");
    }

    [Fact]
    public void NextAndReturnPageTheOpeningThenTheGameAndAfterAClearTheEnding()
    {
        // The opening has eight pages: after Return goes back to page 1, Next(7) reaches the last
        // page and one more Next leaves for the game.
        PlayerRun opening = PlayerRun.Start("", "tap ButtonStart;tap ButtonReturn;show;tap ButtonNext;show;tap ButtonReturn;show;"
            + Next(7) + ";show;tap ButtonNext");
        // After the split, [1] is page 1 after the refused Return tap, [2] is page 2 and [3] is
        // page 1 again.
        string[] screens = opening.Output.Split("== MangaScene ==");
        Assert.Contains("[tap] ButtonReturn: no such object on the screen", opening.Output);
        Assert.DoesNotContain("ButtonReturn", screens[1]);
        Assert.Contains("ButtonReturn *", screens[2]);
        Assert.DoesNotContain("ButtonReturn", screens[3]);
        Assert.True(FirstAfterLastNext(opening, "[scene] GameScene"));

        // The ending has four pages, so three Next taps reach its last page.
        PlayerRun ending = PlayerRun.Start("GameClear=1", "tap ButtonStart;show;" + Next(3) + ";show;tap ButtonNext");
        Assert.Contains("CanvasManga\n  Ending\n", ending.Output);
        Assert.DoesNotContain("Opening", ending.Output);
        Assert.True(FirstAfterLastNext(ending, "[scene] ClearScene"));
    }

    [Fact]
    public void SynopsisSpeaksThePlayersLanguageAndCloses()
    {
        PlayerRun ja = PlayerRun.Start("", "tap ButtonStart;tap ButtonSynopsis;show;tap ButtonClose;show", "ja_JP.UTF-8");
        Assert.Contains("海賊たちに勘違いをされ捕まってしまった白ねこ。", ja.Output);
        Assert.DoesNotContain("Popup_Synopsis", ja.After("> tap ButtonClose"));

        PlayerRun other = PlayerRun.Start("", "tap ButtonStart;tap ButtonSynopsis;show");
        Assert.Contains("A white cat that was misunderstood by the pirates", other.Output);
    }
}

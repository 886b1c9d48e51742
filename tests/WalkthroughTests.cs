using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The whole game, played from a new game by taps in the player, reaches the clear.
/// </summary>
public class WalkthroughTests
{
    [Fact]
    public void NewGamePlaysToGameClearTheEndingAndTheClearScreen()
    {
        string taps = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "data", "walkthrough.txt"));

        PlayerRun run = PlayerRun.Start("", taps);

        Assert.True(run.Flag("GameClear"));
        Assert.DoesNotContain("[error]", run.Output);
        Assert.DoesNotContain("no such object", run.Output);
        Assert.EndsWith("[scene] GameScene\n[scene] MangaScene\n[scene] ClearScene", string.Join("\n", run.Output.Split('\n').Where(l => l.StartsWith("[scene]"))));
    }
}

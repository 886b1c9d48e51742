/*
 * Drives the GameManager directly inside the test process. EnterGame boots the engine with saved
 * flags, continues into the game scene and returns the manager. Each test then calls a method on
 * it and advances the engine so the effect shows.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The game manager's calls that nothing in the game makes, called on a running game scene.
/// </summary>
[Collection("Engine")]
public class GameInProcessTests
{
    private static GameManager EnterGame()
    {
        World.Boot("GameStart", "TutorialFinish");
        Engine.Tap("ButtonContinue");
        Engine.Advance(2);
        return GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    [Fact]
    public void SetGameOverOpensTheGameOverScene()
    {
        GameManager game = EnterGame();

        game.SetGameOver();
        Engine.Advance(1);

        Assert.Equal("GameOverScene", Engine.SceneName);
    }

    [Fact]
    public void ShowDetailPopStacksACloseUpAndHideDetail2ReloadsTheFirstOne()
    {
        GameManager game = EnterGame();
        game.ShowDetail("Tel");
        Engine.Advance(1);
        GameObject tel = game.detail.transform.GetChild(0).gameObject;

        game.ShowDetailPop("DialQuest");
        Engine.Advance(1);
        Assert.Equal("Detail_DialQuest(Clone)", game.detail2.transform.GetChild(0).name);
        // Opening the pop-up close-up leaves the first close-up's object in place under detail.
        Assert.Same(tel, game.detail.transform.GetChild(0).gameObject);

        game.HideDetail2();
        Engine.Advance(1);
        Assert.Equal(0, game.detail2.transform.childCount);
        Assert.Equal(1, game.detail.transform.childCount);
        Assert.Equal("Detail_Tel(Clone)", game.detail.transform.GetChild(0).name);
        // HideDetail2 puts a fresh instance of the same close-up under detail instead of keeping
        // the old object.
        Assert.NotSame(tel, game.detail.transform.GetChild(0).gameObject);
    }
}

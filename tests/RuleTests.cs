/*
 * Tests the game's own engine-level classes directly in the test process, without a player script.
 * Each test first calls World.Clear to reset the engine and prefs, and the Engine collection stops
 * these tests from running in parallel.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules of the project's own classes that every scene, room and close-up rests on.
/// </summary>
[Collection("Engine")]
public class RuleTests
{
    [Fact]
    public void EachCollectionIsANewDictionaryAndHidesOnlyTaggedObjects()
    {
        World.Clear();
        var room = new GameObject("Room");
        var door = new GameObject("Door");
        door.transform.SetParent(room.transform, false);
        var ghost = new GameObject("Ghost") { tag = "Hide" };
        ghost.transform.SetParent(door.transform, false);
        var detail = new GameObject("Detail");
        new GameObject("Door").transform.SetParent(detail.transform, false);

        // Each GetAllGameObject call builds a new ObjectGO dictionary. The reference kept from the
        // room scan therefore still holds only the room's objects after the detail is scanned.
        ObjectController.GetAllGameObject(room);
        Dictionary<string, GameObject> roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        ObjectController.GetAllGameObject(detail);

        Assert.NotSame(roomGO, ObjectController.ObjectGO);
        Assert.Same(door, roomGO["Door"]);
        // The room root itself is not a key, and the detail's own Door does not overwrite the
        // room's Door. HideDictionary deactivated only the object tagged Hide.
        Assert.Equal(new[] { "Door", "Ghost" }, roomGO.Keys);
        Assert.False(ghost.activeSelf);
        Assert.True(door.activeSelf);
    }

    [Fact]
    public void ClickHandlersReplaceTheirKindUnlessAddedAndPressFeedbackStays()
    {
        World.Clear();
        var button = new GameObject("Button1");
        var calls = new List<string>();
        ClickEvent.SetOnPressEvent(button, () => calls.Add("press"), false);
        ClickEvent.SetOnReleaseEvent(button, () => calls.Add("release"), false);
        ClickEvent.SetOnClickEvent(button, () => calls.Add("old"));
        ClickEvent.SetOnClickEvent(button, () => calls.Add("click"));
        ClickEvent.SetOnClickEvent(button, () => calls.Add("added"), true);
        // The expected order shows that press and release handlers still run. The second plain
        // SetOnClickEvent replaced "old", the added handler was appended, and index 0 put "first"
        // ahead of "click".
        ClickEvent.SetOnClickEvent(button, () => calls.Add("first"), true, 0);

        Engine.Tap("Button1");

        Assert.Equal(new[] { "press", "release", "first", "click", "added" }, calls);
    }

    [Fact]
    public void BlackOutRunsEveryCallbackInOrderThenFadesBack()
    {
        World.Clear();
        Object.Instantiate(Resources.Load("Prefabs/BlackOut"));
        var calls = new List<string>();

        // Both fades are queued while the screen is blacking out. Neither callback runs until time
        // advances, and then both run in call order.
        BlackOutController.ToBlack(() => { calls.Add("hide"); BlackOutController.FromBlack(); });
        BlackOutController.ToBlack(() => { calls.Add("show"); BlackOutController.FromBlack(); });
        Assert.True(BlackOutController.isBlackOuting);
        Assert.Empty(calls);
        Engine.Advance(1);

        Assert.Equal(new[] { "hide", "show" }, calls);
        Assert.False(BlackOutController.isBlackOuting);
    }

    [Fact]
    public void SoundOffIsSavedAndSilencesUntilSwitchedOn()
    {
        var output = World.Clear();
        Sound.Initialize();
        Sound.PlayBGM("game");
        Sound.SetSoundDisable();
        Sound.PlaySE("pyoko");
        Sound.PlayBGM("Title");

        Assert.False(Sound.isEnable);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundEnable", 1));
        Assert.DoesNotContain("Title", output.ToString());
        Assert.DoesNotContain("pyoko", output.ToString());

        Sound.SetSoundEnable();
        // The Title music was requested while sound was off and never played then. Switching sound
        // on starts the last requested BGM on a loop.
        Assert.EndsWith("[sound] play Sounds/BGM/Title (loop)\n", output.ToString());
    }
}

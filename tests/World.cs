using System.IO;
using UnityEngine;
using Xunit;

[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}

/// <summary>
/// The engine stand-in inside the test process: cleared for each test, its printed lines captured.
/// </summary>
public static class World
{
    public static StringWriter Clear()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        var output = new StringWriter();
        Engine.Out = output;
        return output;
    }

    /// <summary>Boots the game as the player does, on a new install with these prefs.</summary>
    public static StringWriter Boot(params string[] flags)
    {
        StringWriter output = Clear();
        Initializer.isInitialized = false;
        UserData.selectedItem = 0;
        UserData.isDetail = UserData.isDetail2 = UserData.showPopup = UserData.isAnimation = false;
        GameManager.isPushReload = false;
        foreach (string flag in flags)
        {
            UserData.SetFlag(flag);
        }
        Engine.Boot("BootScene");
        Engine.Advance(1);
        return output;
    }
}

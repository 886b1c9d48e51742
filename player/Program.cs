using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: boots the game at BootScene, then reads one command a line from standard input and
/// prints what happens. The saved game is kept in the prefs file between runs.
///   tap NAME [SECONDS]   a person taps NAME (Parent/NAME where the name repeats); SECONDS pass after
///                        it, 1 by default
///   wait SECONDS         time passes
///   pause, resume        the app goes to the background and comes back
///   show                 prints the screen: the active objects, their texts and sprite names
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string prefs = "playerprefs.txt";
        for (int i = 0; i < args.Length - 1; i++)
        {
            if (args[i] == "--prefs")
            {
                prefs = args[i + 1];
            }
        }

        PlayerPrefs.LoadFile(prefs);
        Engine.Boot("BootScene");
        Engine.Advance(1);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "tap":
                    string[] tap = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    Engine.Print("> tap " + arg);
                    Engine.Tap(tap[0]);
                    Engine.Advance(tap.Length > 1 ? Seconds(tap[1]) : 1);
                    break;
                case "wait":
                    Engine.Advance(Seconds(arg));
                    break;
                case "pause":
                    Engine.Print("> pause");
                    Engine.Pause(true);
                    break;
                case "resume":
                    Engine.Print("> resume");
                    Engine.Pause(false);
                    Engine.Frame();
                    break;
                case "show":
                    Console.Write(Engine.Screen());
                    break;
                default:
                    Engine.Print("unknown command: " + line);
                    break;
            }
        }

        PlayerPrefs.SaveFile(prefs);
        return 0;
    }

    private static float Seconds(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}

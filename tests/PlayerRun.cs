using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Runs the player as a person starts it, with its input and a prefs file of its own, and reads the
/// saved game back.
/// </summary>
public sealed class PlayerRun
{
    public string Output;
    public Dictionary<string, string> Prefs;
    public string PrefsFile;

    private static readonly string PlayerDll = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "player", "bin",
        new DirectoryInfo(AppContext.BaseDirectory).Parent.Name, "net10.0", "Player.dll");

    /// <summary>Starts the player on saved prefs ("Key=1" lines, "" for a new game) and feeds it the
    /// commands; lang sets LANG, null leaves it unset.</summary>
    public static PlayerRun Start(string saved, string commands, string lang = null)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, saved.Replace(' ', '\n'));
        return Again(file, commands, lang);
    }

    /// <summary>Starts the player again on the prefs file a run left.</summary>
    public static PlayerRun Again(string prefsFile, string commands, string lang = null)
    {
        var psi = new ProcessStartInfo("dotnet", "\"" + PlayerDll + "\" --prefs \"" + prefsFile + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        psi.Environment.Remove("LANG");
        if (lang != null)
        {
            psi.Environment["LANG"] = lang;
        }
        using (Process p = Process.Start(psi))
        {
            p.StandardInput.Write(commands.Replace(';', '\n') + "\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return new PlayerRun
            {
                Output = output,
                PrefsFile = prefsFile,
                Prefs = File.ReadAllLines(prefsFile).Where(l => l.Contains('='))
                    .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1)),
            };
        }
    }

    public bool Flag(string key)
    {
        return Prefs.TryGetValue(key, out string v) && v == "1";
    }

    /// <summary>Each printed game screen, up to the next command.</summary>
    public string[] GameScreens()
    {
        return Output.Split("== GameScene ==").Skip(1).Select(s => s.Split("\n> ")[0]).ToArray();
    }

    /// <summary>The output after the last line that starts with the marker.</summary>
    public string After(string marker)
    {
        int at = Output.LastIndexOf(marker, StringComparison.Ordinal);
        return at < 0 ? "" : Output.Substring(at);
    }
}

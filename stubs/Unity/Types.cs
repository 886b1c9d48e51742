// Stand-in for the Unity engine (not Unity): values, time, settings, resources and the placeholder
// sprites and sounds. There is no art or sound: what a person would see or hear prints one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1, 1, 1, 1); }
        }
    }

    public enum SystemLanguage
    {
        ChineseSimplified,
        English,
        Japanese,
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        /// <summary>Follows LANG: ja* Japanese, zh* ChineseSimplified, else English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("ja"))
                {
                    return SystemLanguage.Japanese;
                }
                return lang.StartsWith("zh") ? SystemLanguage.ChineseSimplified : SystemLanguage.English;
            }
        }

        /// <summary>
        /// Always reports a local network, whatever the machine's connection, while Unity reports
        /// the device's actual state.
        /// </summary>
        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        /// <summary>
        /// Only prints the address and opens nothing, unlike Unity, which hands it to the system's
        /// browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            Engine.Print("[url] " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print("[log] " + message);
        }
    }

    /// <summary>Kept in memory; the player loads them from a file at start and saves them at exit.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        /// <summary>
        /// Empty here, where Unity writes the preferences to disk; in this stub they reach a file
        /// only through SaveFile.
        /// </summary>
        public static void Save()
        {
        }

        public static void LoadFile(string path)
        {
            values.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('=')))
            {
                values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
        }

        public static void SaveFile(string path)
        {
            File.WriteAllLines(path, values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        /// <summary>The prefab built from src/Resources/&lt;path&gt;.txt, or null.</summary>
        public static Object Load(string path)
        {
            return Engine.LoadPrefab(path);
        }

        /// <summary>Art and sound are placeholders that carry only the name that was asked for.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object))
            {
                return (T)Load(path);
            }
            // For these placeholder types a path with nothing behind it still gives an object,
            // where Unity's Resources.Load returns null.
            T asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            return asset;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print("[sound] play " + clip?.name + (loop ? " (loop)" : ""));
        }

        public void PlayOneShot(AudioClip c, float volumeScale = 1)
        {
            Engine.Print("[sound] play " + c?.name);
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Engine.Print("[sound] stop " + clip?.name);
            }
            isPlaying = false;
        }
    }

    /// <summary>Plays its clip's events when its object becomes active: each method name is sent
    /// (SendMessage) that many seconds later, as "Method@seconds".</summary>
    public class Animator : Behaviour
    {
        public string[] events = new string[0];
        internal static readonly Dictionary<Animator, float> playing = new Dictionary<Animator, float>();

        internal static void Step()
        {
            foreach (Animator a in Engine.LiveObjects().SelectMany(g => g.GetComponents<Animator>()).ToArray())
            {
                bool on = a.isActiveAndEnabled;
                if (!on)
                {
                    playing.Remove(a);
                    continue;
                }
                if (!playing.TryGetValue(a, out float played))
                {
                    // The clip starts with the next frame, after the scripts' Start has run.
                    playing[a] = 0;
                    continue;
                }
                playing[a] = played + Time.deltaTime;
                foreach (string e in a.events)
                {
                    float at = float.Parse(e.Substring(e.IndexOf('@') + 1), CultureInfo.InvariantCulture);
                    if (at >= played && at < played + Time.deltaTime)
                    {
                        a.gameObject.SendMessage(e.Substring(0, e.IndexOf('@')));
                    }
                }
            }
            foreach (Animator gone in playing.Keys.Where(k => !k).ToArray())
            {
                playing.Remove(gone);
            }
        }
    }
}

namespace UnityEngine.U2D
{
    /// <summary>An atlas without art: every sprite asked for is a placeholder of that name.</summary>
    public class SpriteAtlas : Object
    {
        /// <summary>
        /// Never null here, while Unity returns null for a name the atlas does not hold.
        /// </summary>
        public Sprite GetSprite(string spriteName)
        {
            return new Sprite { name = spriteName };
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>Builds src/Scenes/&lt;name&gt;.txt at the end of the frame, after destroying
        /// every root that DontDestroyOnLoad did not keep.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.SceneName };
        }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok,
    }

    public static class Analytics
    {
        /// <summary>
        /// Only prints the event and always answers Ok, where Unity sends it to its analytics
        /// service.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            Engine.Print("[analytics] " + customEventName);
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Engine.Print("[analytics] " + customEventName + " " + string.Join(" ", eventData.Select(p => p.Key + "=" + p.Value)));
            return AnalyticsResult.Ok;
        }
    }
}

namespace UnityEngine.Networking
{
    // Imported by a script that uses nothing from it; a namespace is seen only through a type.
    internal static class Imported
    {
    }
}

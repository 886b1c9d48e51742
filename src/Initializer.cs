/*
 * Runs one-time startup on the first Start: it resets the time scale, records the system language,
 * creates persistent ad, video and blackout objects, initializes sound, and then destroys its own
 * object.
 */
using UnityEngine;

public class Initializer : MonoBehaviour
{
    public enum PlatformMode
    {
        Auto = 0,
        Editor = 1,
        Android = 2,
        iOS = 3,
    }

    public static bool isInitialized = false;
    
    public static string  language;
    private static PlatformMode _platformMode;

    // Use this for initialization
    void Start ()
    {
        // The static flag survives scene loads, so later instances skip all setup.
        if (isInitialized)
        {
            return;
        }

        Time.timeScale = 1.0f;
        // Holds the SystemLanguage enum name, for example "Japanese".
        language = Application.systemLanguage.ToString();
        isInitialized = true;

        GameObject adController = new GameObject("AdController");
        adController.AddComponent<AdController>();
        DontDestroyOnLoad(adController);

        GameObject videoScript = new GameObject("VideoScript");
        videoScript.AddComponent<VideoScript>();
        DontDestroyOnLoad(videoScript);

        var blackOut = Instantiate(Resources.Load("Prefabs/BlackOut")) as GameObject;
        DontDestroyOnLoad(blackOut);
        Sound.Initialize();

        // Runs last, after the persistent objects above exist.
        Destroy(this.gameObject);
    }

    public static PlatformMode platformMode
    {
        get
        {
            return PlatformMode.Android;
        }
        set
        {
            _platformMode = value;
        }
    }
}

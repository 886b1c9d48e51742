using DG.Tweening;
using UnityEngine;

/// <summary>
/// Plays BGM and sound effects through AudioSources on one object kept across scenes. The on/off
/// state is saved, so it is kept after a restart.
/// </summary>
public static class Sound
{
    private static AudioSource bgmSource;
    private static AudioSource seSource;
    /// <summary>
    /// Counts BGM starts, so a fading stop does not stop music started after it.
    /// </summary>
    private static int bgmCount;

    public static bool isEnable
    {
        get { return PlayerPrefs.GetInt("SoundEnable", 1) == 1; }
    }

    public static void Initialize()
    {
        GameObject go = new GameObject("Sound");
        Object.DontDestroyOnLoad(go);
        bgmSource = go.AddComponent<AudioSource>();
        bgmSource.loop = true;
        seSource = go.AddComponent<AudioSource>();
    }

    public static void PlayBGM(string name, float volume = 1.0f)
    {
        bgmSource.Stop();
        bgmCount++;
        bgmSource.clip = Resources.Load<AudioClip>("Sounds/BGM/" + name);
        bgmSource.volume = volume;

        if (isEnable)
        {
            bgmSource.Play();
        }
    }

    public static void PlaySE(string name, float volume = 1.0f)
    {
        if (isEnable)
        {
            seSource.PlayOneShot(Resources.Load<AudioClip>("Sounds/SE/" + name), volume);
        }
    }

    public static void StopBGM(float fadeTime = 0)
    {
        int count = bgmCount;
        DOVirtual.DelayedCall(fadeTime, () =>
        {
            if (count == bgmCount)
            {
                bgmSource.Stop();
            }
        });
    }

    public static void StopAllSE()
    {
        seSource.Stop();
    }

    public static void StopAllSound()
    {
        bgmSource.Stop();
        StopAllSE();
    }

    public static void SetSoundEnable()
    {
        PlayerPrefs.SetInt("SoundEnable", 1);

        if (bgmSource.clip != null)
        {
            bgmSource.Play();
        }
    }

    public static void SetSoundDisable()
    {
        PlayerPrefs.SetInt("SoundEnable", 0);
        StopAllSound();
    }
}

// Stand-in for the ad network (not its SDK): it shows nothing and prints what it would show. It hands
// the network's events to the VideoScript object by SendMessage, as the network would, and a rewarded
// video always plays to its end. The banner is an object a person can tap.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using com.norriria.gameworks;

public class GameAdManager : SingletonMono<GameAdManager>
{
    /// <summary>
    /// Hint visits or app resumes after which the game shows an interstitial.
    /// </summary>
    public static int InstCounter = 3;
    public static bool watchVideo = false;

    private GameObject banner;

    public void ShowBanner()
    {
        if (banner == null)
        {
            banner = new GameObject("AdBanner");
            banner.transform.SetParent(transform, false);
            banner.AddComponent<Button>().onClick.AddListener(() => SendEvent("BannerAdClickedEvent"));
        }
        banner.SetActive(true);
        Engine.Print("[ad] banner shown");
        SendEvent("BannerAdLoadedEvent");
    }

    public void RemoveBanner()
    {
        if (banner != null && banner.activeSelf)
        {
            banner.SetActive(false);
            Engine.Print("[ad] banner removed");
        }
    }

    public void ShowInterstitial()
    {
        Engine.Print("[ad] interstitial");
        AdController.ShowInterstitial();
        StartCoroutine(Play("InterstitialAdOpenedEvent", "InterstitialAdShowSucceededEvent", "InterstitialAdClosedEvent", null));
    }

    public void ShowVideo(Action onSuccess, Action onFail)
    {
        Engine.Print("[ad] rewarded video");
        StartCoroutine(Play("RewardedVideoAdOpenedEvent", "RewardedVideoAdStartedEvent", "RewardedVideoAdClosedEvent", () =>
        {
            SendEvent("RewardedVideoAdEndedEvent");
            onSuccess();
        }));
    }

    private IEnumerator Play(string opened, string started, string closed, Action ended)
    {
        SendEvent(opened);
        SendEvent(started);
        yield return new WaitForSeconds(1);
        if (ended != null)
        {
            ended();
        }
        Engine.Print("[ad] closed");
        SendEvent(closed);
    }

    private void SendEvent(string name)
    {
        GameObject videoScript = GameObject.Find("VideoScript");
        if (videoScript != null)
        {
            videoScript.SendMessage(name);
        }
    }
}

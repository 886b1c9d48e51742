/*
 * Requests ads at startup, runs queued callbacks on Unity's main thread, and keeps a resume
 * counter in UserData. Start initializes the company ads and then requests the bottom, top and
 * rectangle banners in that order. Update empties _mainQueue every frame. OnApplicationPause adds
 * one to "PausedCount" on each counted resume, and ShowInterstitial resets it to zero, so the
 * counter holds the resumes since the last interstitial.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Collections.Concurrent;
using com.norriria.api;

public class AdController : MonoBehaviour
{
    private static int adViewId = 0;
    private string ironSourceAppKey = "YOUR_IRONSOURCE_APP_KEY";
    public static bool watchMovie = false;

    /// <summary>
    /// Actions waiting to run inside Unity's frame loop. Update dequeues under a lock on this queue
    /// object, which is the object other threads must lock to enqueue.
    /// </summary>
    private readonly Queue<Action> _mainQueue = new Queue<Action>();

    private void Start()
    {
        CompanyAdInit();
        RequestBottomBanner();
        RequestTopBanner();
        RequestRectangleBanner();
    }

    void Update()
    {
        // Loops until the queue is empty, so actions added while it drains also run in this same
        // frame.
        while (_mainQueue.Count > 0)
        {
            Action action;
            lock (_mainQueue)
            {
                action = _mainQueue.Dequeue();
            }
            // The action runs after the lock is released, so a slow action does not hold the queue
            // lock.
            action();
        }
    }

    public static void ShowMovieAd()
    {
    }

    public static void ShowInterstitial()
    {
        UserData.SetInt("PausedCount", 0);
    }

    public void RequestBottomBanner()
    {

    }

    public static void ShowBottomBanner()
    {
        ShowAdXBottomBanner();
    }

    public static void HideBottomBanner()
    {
        HideAdXBottomBanner();
    }

    public static void ShowAdXBottomBanner()
    {
        HideAdXBottomBanner();
    }

    public static void HideAdXBottomBanner()
    {
    }

    public void RequestTopBanner()
    {
        
    }

    public static void ShowTopBanner()
    {

    }

    public static void HideTopBanner()
    {

    }

    public void RequestRectangleBanner()
    {
        string adUnitId = "YOUR_ADMOB_RECTANGLE_AD_UNIT_ID";
    }

    public static void ShowRectangleBanner()
    {

    }

    public static void HideRectangleBanner()
    {

    }

    private void CompanyAdInit()
    {
    }

    public static void HideCompanyBanner()
    {
    }

    public static void ShowCompanyBanner()
    {
    }

    public static void ShowCompanyAd()
    {
        imobileSdkAdsSpotDidReady("YOUR_IMOBILE_SPOT_ID");
    }

    static void imobileSdkAdsSpotDidReady(string spotId)
    {
    }

    void OnApplicationPause(bool isPaused)
    {
        // Pausing only sets the "pause" flag; counting happens on resume.
        if (isPaused)
        {
            UserData.SetFlag("pause", true);
            Debug.Log("<color=red>onPause</color>");
        }
        else
        {
            // A set "Twetter" flag uses up exactly one resume: the flag is cleared and the counter
            // is left unchanged.
            if (UserData.GetFlag("Twetter"))
            {
                UserData.SetFlag("Twetter", false);
                return;
            }

            // Example: a stored count of 2 becomes 3 after this resume.
            int pausedCount = UserData.GetInt("PausedCount");
            pausedCount++;
            UserData.SetInt("PausedCount", pausedCount);

            Debug.Log("<color=red>Tester onResume</color>" + UserData.GetInt("PausedCount"));
        }
    }

    public static void Check()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                // インターネット接続なし
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                // Wi-Fiによるインターネット接続可能
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                // 3G回線/4G回線によるインターネット接続可能
                break;
        }
    }
}

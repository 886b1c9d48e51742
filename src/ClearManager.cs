/*
 * Handles the clear screen. It logs a "Clear" analytics event when the layout activates, and its
 * buttons open the title scene, the store page, the other-app page, a banner link or Twitter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClearManager : LayoutController
{
    public override IEnumerator OnActiveLayout()
    {
        UnityEngine.Analytics.Analytics.CustomEvent("Clear");

        yield return null;
    }

    public void OnClickButtonTop()
    {
        Sound.PlaySE("pyoko");
        ChangeScene("TitleScene");
    }

    public void OnClickButtonReview()
    {
        Sound.PlaySE("pyoko");
        UnityEngine.Analytics.Analytics.CustomEvent("OnClickButtonReview");
        Application.OpenURL(URL.GetStoreURL());
    }

    public void OnClickOtherApp()
    {
        Sound.PlaySE("pyoko");
        Application.OpenURL(URL.OtherAppURL());
    }

    public void OnClickBanner()
    {
        // Unlike the other buttons, the banner and Twitter taps play no sound effect.
        UnityEngine.Analytics.Analytics.CustomEvent("OnClickBanner");
        Application.OpenURL(URL.HelpTheCat1URL());
    }

    public void OnClickButtonTwitter()
    {
        Application.OpenURL(URL.GetTwitterURL());
    }
}

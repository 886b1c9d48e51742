/*
 * Drives the title screen. On activation it clears the hint and game-over animation flags,
 * restarts the title music, counts a play, syncs the sound switch images and removes the banner.
 * Start and Continue route by the saved GameStart flag: a new save goes to MangaScene, and a
 * started one goes to the continue popup or GameScene. The other handlers open external pages or
 * popups under the popup parent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using com.norriria.gameworks;

using TMPro;

public class TitleManager: LayoutController
{
    public GameObject soundON;
    public GameObject soundOFF;
    public GameObject popup;

    public override IEnumerator OnActiveLayout()
    {
        UserData.SetFlag("IsHint", false);
        UserData.SetFlag("StartGameOverAnimation", false);

        Sound.StopAllSound();
        Sound.PlayBGM("Title", 1.0f);

        // Adds one to the saved play count each time this layout activates.
        UserData.SetPlayCount();

        SoundSwitchImageChange();

        GameAdManager.Instance.RemoveBanner();
        yield return null;
    }

    void Update()
    {

    }

    public void OnClickStart()
    {
        Sound.PlaySE("pyoko", 1.0f);

        if(!UserData.GetFlag("GameStart"))
        {
            ChangeScene("MangaScene");
        }
        else
        {
            OpenPopupContinue();
        }
    }

    public void OnClickContinue()
    {
        Sound.PlaySE("pyoko", 1.0f);

        // Checked again here so that Continue on a save without GameStart still begins with the
        // story strip.
        if(!UserData.GetFlag("GameStart"))
        {
            ChangeScene("MangaScene");
        }
        else
        {
            ChangeScene("GameScene");
        }
    }

    public void OnClickOtherApp()
    {
        Sound.PlaySE("pyoko", 1.0f);
        Analytics.CustomEvent("OnClickOtherApp");

        Application.OpenURL(URL.OtherAppURL());
    }

    public void OnClickBanner()
    {
        Sound.PlaySE("pyoko", 1.0f);
        Application.OpenURL(URL.HelpTheCat1URL());
    }

    public void OnClickPrivacyPolicy()
    {
        Sound.PlaySE("pyoko", 1.0f);
        Application.OpenURL(URL.PrivacyPolicyURL());
    }

    public void SoundSwitchChange()
    {
        if(!Sound.isEnable)
        {
            Sound.SetSoundEnable();
        }
        else
        {
            Sound.SetSoundDisable();
        }

        SoundSwitchImageChange();
    }

    void SoundSwitchImageChange()
    {
        // Exactly one of the two switch objects is active, reflecting Sound.isEnable.
        if(!Sound.isEnable)
        {
            soundON.gameObject.SetActive(false);
            soundOFF.gameObject.SetActive(true);
        }
        else
        {
            soundON.gameObject.SetActive(true);
            soundOFF.gameObject.SetActive(false);
        }
    }

    public void OpenPopupContinue()
    {
        var Popup = Instantiate(Resources.Load("Prefabs/Popup/Popup_Continue")) as GameObject;
        // Passing false keeps the popup's local layout relative to the popup parent.
        Popup.transform.SetParent(popup.transform, false);
    }

    public void OpenPopupReview()
    {
        // Stays closed once the player chose not to see it again.
        if(UserData.IsGetNoReviewPopup())
        {
            return;
        }

        var Popup = Instantiate(Resources.Load("Prefabs/Popup/Popup_Review")) as GameObject;
        Popup.transform.SetParent(popup.transform, false);
    }
}

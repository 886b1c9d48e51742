/*
 * Popup that offers a video ad in exchange for a hint. OnActiveLayout writes the question in
 * Japanese or Chinese into the "Text" label. OnClickShow destroys the popup, silences the game
 * audio and asks GameAdManager to play a video. GameAdManager.watchVideo is set to true on success
 * and to false on failure.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norriria.gameworks;
using TMPro;
using WonderRoom;
using com.norriria.api;
using UnityEngine.UI;

public class ShowMovieController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public void View()
    {
    }

    public void Hide()
    {
        Destroy(this.gameObject);
    }
    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "观看广告获得提示喵";
        }
        else
        {
            descriptionText.text = "動画を視聴して\nヒントを見ますか？";
        }

        yield return null;
    }

    public void OnClickShow()
    {
        Debug.Log("Tester OnClickShow");

        Hide();

        // All sound effects and the BGM are stopped before the video request, so game audio does
        // not play under the ad.
        Sound.StopAllSE();
        Sound.StopBGM(0.5f);

        // 视频广告
        GameAdManager.Instance.ShowVideo(() =>
        {
            Debug.Log("播放视频广告成功");
            GameAdManager.watchVideo = true;
            // The popup was already destroyed when the video started.
            if (this)
            {
                Hide();
            }
        }, () =>
        {
            Debug.Log("播放视频广告失败");
            // A failed video only records false; the popup is not shown again.
            GameAdManager.watchVideo = false;
        });
    }
}

/*
 * Popup that asks the player to rate the app. OnActiveLayout fills the "Text" label for the
 * current language. The review button opens the store URL from URL.GetStoreURL, and the not-show
 * button stores true through UserData.SetGetNoReviewPopup. Both buttons then destroy the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using com.norriria.gameworks;
using TMPro;

public class ReviewController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    private AtlasSprite atlasSprite;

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
            descriptionText.text = "为了之后能做出更好的作品，请给我白猫一个评价吧";
        }
        else
        {
            descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
        }

        yield return null;
    }

    /// <summary>
    /// Replaces the main picture and the three button sprites with atlas sprites. It needs
    /// atlasSprite assigned and popupGO filled by OnActiveLayout before it runs.
    /// </summary>
    private void SetImageOverseas()
    {
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ReviewImage");
        popupGO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonEvaluation");
        popupGO["ButtonLater"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonLater");
        popupGO["ButtonNotShow"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonNotShow");
    }

    public void OnClickButtonReview()
    {
        // The store page is opened before the popup is destroyed.
        Application.OpenURL(URL.GetStoreURL());
        Hide();
    }

    public void OnClickButtonNotShow()
    {
        // The player's choice is kept in UserData, so it lasts beyond this popup.
        UserData.SetGetNoReviewPopup(true);
        Hide();
    }
}

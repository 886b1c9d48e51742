/*
 * Shows a synopsis popup. On activation it gathers the popup's child objects by name and fills the
 * object named Text with a story summary. It picks the Japanese summary when Initializer.language
 * is exactly "Japanese" and the English one for any other value. Hide destroys the popup's
 * GameObject.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SynopsisController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    private AtlasSprite atlasSprite;

    public void View()
    {
    }

    public void Hide()
    {
        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        var descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "A white cat that was misunderstood by the pirates and caught.\n\nThe white cat escaped safely from the pirate ship,With Mr.Mouse you met there If I were wandering the sea to go home on a boat.";
        }
        else
        {
            descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
        }
        yield return null;
    }

    private void SetImageOverseas()
    {
        // Swaps in the PreviousImage sprite from atlasSprite, then resizes the image to that
        // sprite's native size.
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("PreviousImage");
        popupGO["Image"].GetComponent<Image>().SetNativeSize();
    }
}

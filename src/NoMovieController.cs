/*
 * Popup shown when no video can be watched right now. OnActiveLayout collects the popup's child
 * objects and writes the Japanese or Chinese message into the "Text" label, depending on
 * Initializer.language. Hide destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.norriria.gameworks;
using TMPro;
using WonderRoom;


public class NoMovieController : LayoutController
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

        // Only the exact value "Japanese" selects the Japanese text; every other value gets
        // Chinese.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "广告填装中...填装失败请稍后再试";
        }
        else
        {
            descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
        }

        // All setup is done before this single yield, after which the coroutine ends.
        yield return null;
    }
}

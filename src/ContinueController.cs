/*
 * Confirmation popup for saved progress. OnActiveLayout collects the popup's child objects and
 * fills the "Text" label for the current language. Yes destroys the popup, wipes PlayerPrefs and
 * loads MangaScene, while No only destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.norriria.gameworks;
using TMPro;
using WonderRoom;
using UnityEngine.Networking;

public class ContinueController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public void Hide()
    {
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        // popupGO is static, so it holds the children of whichever popup of this type was
        // activated last.
        popupGO = ObjectController.ObjectGO;

        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        // Any language other than Japanese gets the Chinese message.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "上次玩到一半哦，\n要重新开始吗?";
        }
        else
        {
            descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？";
        }

        yield return null;
    }

    public void OnClickButtonYes()
    {
        Hide();
        // DeleteAll removes every PlayerPrefs key, which is how the saved progress is discarded
        // before MangaScene starts.
        PlayerPrefs.DeleteAll();
        ChangeScene("MangaScene");
    }

    public void OnClickButtonNo()
    {
        Hide();
    }
}

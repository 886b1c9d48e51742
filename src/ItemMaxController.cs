/*
 * Popup that tells the player the inventory is full and the item can't be taken. OnActiveLayout
 * collects the popup's child objects and sets the "Text" label to Japanese when
 * Initializer.language is "Japanese", and to Chinese otherwise. Hide destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.norriria.gameworks;
using TMPro;
using WonderRoom;

public class ItemMaxController : LayoutController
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

        // Requires a child named "Text" with a TextMeshProUGUI; the dictionary lookup throws if
        // the key is absent.
        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "道具栏满啦，拿不了了";
        }
        else
        {
            descriptionText.text = "アイテムがいっぱいで\n入手できません";
        }

        yield return null;
    }
}

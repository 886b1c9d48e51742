/*
 * Shows the popup for an obtained item and handles combining items. OnActiveLayout finds
 * GameManager and ItemSetting, then ChangeImage shows the sprite and name for
 * gameManager.popItemNumber. If the item data has isSynthesis set, a click handler is added to the
 * item image. A click while the selected item equals synthesisNumber closes the popup, removes
 * both items and grants completionNumber.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using com.norriria.gameworks;
using TMPro;
using WonderRoom;

public class GetItemController : LayoutController
{
    private GameManager gameManager;
    private Room1Controller roomController;
    private ItemSettingBase itemData;
    private ItemSetting itemSetting;
    private Image itemImage;
    private TextMeshProUGUI itemName;
    private TextMeshProUGUI itemText;
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    private int count;

    public void View(int _itemNumber)
    {
    }

    public void Hide()
    {
        // Closing also hides GameManager's TextArea and clears UserData.showPopup along with
        // destroying the popup.
        gameManager.GO["TextArea"].SetActive(false);
        UserData.showPopup = false;
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();

        itemImage = popupGO["Item"].GetComponent<Image>();
        itemName = popupGO["ItemName"].GetComponent<TextMeshProUGUI>();

        ChangeImage(gameManager.popItemNumber);
        yield return null;
    }

    private void ChangeImage(int _itemNumber)
    {
        itemData = itemSetting.GetItemData(_itemNumber);

        // Example: item 7 loads the sprite "ItemGet_7" from the icon atlas; SetNativeSize then
        // sizes the image to match that sprite.
        itemImage.sprite = GameManager.iconAtlasSprite.GetSprite("ItemGet_" + _itemNumber);
        itemImage.SetNativeSize();
        itemName.text = itemData.itemName;

        if (itemData.isSynthesis)
        {
            AddClickEvent();
        }
    }

    private void AddClickEvent()
    {
        // Each call adds a new EventTrigger component with a single PointerClick entry that routes
        // to ItemSynthesis.
        EventTrigger trigger = popupGO["Item"].AddComponent<EventTrigger>();
        trigger.triggers = new List<EventTrigger.Entry>();

        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerClick;
        entry.callback.AddListener((x) => {
            OnClickEvent();
        });

        trigger.triggers.Add(entry);

    }

    private void OnClickEvent()
    {
        ItemSynthesis();
    }

    private void ItemSynthesis()
    {
        // Nothing happens unless the currently selected item is this item's synthesis partner.
        if (UserData.selectedItem != itemData.synthesisNumber)
        {
            return;
        }

        // The popup is destroyed first. Both source items are then removed, the combined item is
        // added, and popItemNumber points at it.
        Hide();
        gameManager.LostItem(itemData.itemNumber);
        gameManager.LostItem(itemData.synthesisNumber);
        gameManager.GetItem(itemData.completionNumber,true);
        // Example: a completionNumber of 25 sets the flag "ItemSynthesis25Get".
        UserData.SetFlag("ItemSynthesis"+ itemData.completionNumber + "Get", true);
        gameManager.popItemNumber = itemData.completionNumber;

        // Combining into item 25 also shows the "SynthesisItemIronKey" tap text.
        if(itemData.completionNumber == 25)
        {
            gameManager.ShowTapText("SynthesisItemIronKey");
        }

    }
}

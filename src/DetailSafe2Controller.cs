/*
 * Shows the second safe's close-up. While the door is closed, tapping it opens the dial puzzle
 * screen. Once SafeQuestClear is set the door is drawn open, and the medicine inside can be taken,
 * which grants an item, sets GetItemLiquor and hides the medicine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailSafe2Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow(string.Empty);

        //戻るボタンのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        //	DoorCloseのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () => {
            gameManager.ShowDetail("Safe2Quest");
        });

        //MedicineのOnClickEvent設定
        ClickEvent.SetOnClickEvent(roomGO["Medicine"], () => {
            GetItemLiquor();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("SafeQuestClear")) {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemLiquor")) {
            roomGO["Medicine"].SetActive(false);
        }
    }

    //薬品アイテム入手
    public void GetItemLiquor()
    {
        // The flag is set after the item is granted, and the refresh then hides the medicine for
        // this and later visits.
        gameManager.GetItem(29, true);
        UserData.SetFlag("GetItemLiquor", true);
        gameManager.ShowTapText("GetItemLiquor");
        ChangeImagesByFlag();
    }
}

/*
 * Shows the tray close-up, where tapping the driver grants an item, sets GetItemDriver and hides
 * the driver. Each opening reads that flag again, so the driver stays gone once it is collected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailTrayController : LayoutController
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

        //DriverのOnClickEvent設定
        ClickEvent.SetOnClickEvent(roomGO["Driver"], () => {
            GetItemDriver();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemDriver")) {
            roomGO["Driver"].SetActive(false);
        }
    }

    //ドライバーアイテム入手メソッド
    public void GetItemDriver()
    {
        // The refresh after the flag is set hides the driver immediately, which also stops repeat
        // taps from granting it again.
        gameManager.GetItem(23, true);
        UserData.SetFlag("GetItemDriver", true);
        gameManager.ShowTapText("GetItemDriver");
        ChangeImagesByFlag();

    }
}

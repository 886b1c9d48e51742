/*
 * Drives the first safe's close-up. Tapping the closed door with the safe key selected consumes
 * the key and opens the door, and any other item shows a hint text instead. The pliers inside can
 * then be collected. Both steps set flags that ChangeImagesByFlag reads, so the safe keeps its
 * state between visits, and Room2 stops opening this close-up once the pliers are taken.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailSafeController : LayoutController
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
            UseItemSafeKey();
        });

        //PliersのOnClickEvent設定
        ClickEvent.SetOnClickEvent(roomGO["Pliers"], () => {
            GetItemPliers();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // The door swap and the pliers removal are separate checks, so a saved state with both
        // flags restores an open, empty safe.
        if (UserData.GetFlag("UseItemSafeKey")) {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemPliers")) {
            roomGO["Pliers"].SetActive(false);
        }
    }

    private void UseItemSafeKey()
    {
        // Only the safe key opens the door; any other item just shows a hint.
        if(UserData.selectedItem != (int)UserData.Item.SafeKey) {
            gameManager.ShowTapText("UseItemSafeKeyBefore");
            return;
        }
        // The key is consumed before the flag is set; the refresh at the end swaps the door images
        // while the screen is still open.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemSafeKey", true);
        gameManager.ShowTapText("UseItemSafeKey");
        ChangeImagesByFlag();
    }

    //ペンチアイテム入手
    public void GetItemPliers()
    {
        // There is no flag guard here; deactivating the pliers after the first pickup is what
        // keeps them from being taken again.
        gameManager.GetItem((int)UserData.Item.Pliers, true);
        UserData.SetFlag("GetItemPliers", true);
        gameManager.ShowTapText("GetItemPliers");
        ChangeImagesByFlag();
    }
}

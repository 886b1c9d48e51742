/*
 * Sets up room 11's main view with a back arrow. The safe and tray open their close-ups, the
 * pillow slides up when tapped, and the memo and blood each grant an item and then vanish. Each
 * entry sets VisitRoom11 and resets PillowMove to false, while item pickups persist through their
 * own flags.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class Room11Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("B");

        //Safeのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Safe"], () => {
            gameManager.ShowDetail(@"Safe2");
        });

        //trayのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Tray"], () => {
            gameManager.ShowDetail(@"Tray");
        });

        //Pillowのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Pillow"], () => {
            PillowMove();
        });

        //Memoのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Memo"], () => {
            GetItemMemoStar();
        });

        //Bloodのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Blood"], () => {
            GetItemBlood();
        });

        if(!UserData.GetFlag("VisitRoom11")) {
            UserData.SetFlag("VisitRoom11", true);
        }
        // ChangeImagesByFlag never repositions the pillow, so clearing the flag on entry makes
        // PillowMove record only a tap made during the current visit.
        UserData.SetFlag("PillowMove", false);

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //アイテム入手で画像を消す
        if (UserData.GetFlag("GetItemMemoStar")) {
            roomGO["Memo"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemBlood")) {
            roomGO["Blood"].SetActive(false);
        }
    }

    //まくら動かす
    private void PillowMove()
    {
        UserData.SetFlag("PillowMove", true);
        // The tween ends at local x 0, y 100 and keeps the current z; tapping again replays it
        // toward the same point.
        roomGO["Pillow"].transform.DOLocalMove(new Vector3(
            0, 100, roomGO["Pillow"].transform.localPosition.z), 0.5f);
    }

    //アイテム取得(メモ)
    public void GetItemMemoStar()
    {
        // 28 is the star memo's item number.
        gameManager.GetItem(28, true);
        UserData.SetFlag("GetItemMemoStar", true);
        gameManager.ShowTapText("GetItemMemoStar");
        ChangeImagesByFlag();
    }
    //アイテム取得(血)
    public void GetItemBlood()
    {
        // The flag must be set before the refresh, since ChangeImagesByFlag hides Blood only when
        // GetItemBlood is already true.
        gameManager.GetItem((int)ITEM.ITEM22_BLOOD, true);
        UserData.SetFlag("GetItemBlood", true);
        gameManager.ShowTapText("GetItemBlood");
        ChangeImagesByFlag();
    }
}

/*
 * Handles a close-up with two cabinet doors, each locked behind a handle item, and an item behind
 * each door. A tap on a handle tries to use the selected item. Once the matching handle flag is
 * set, a tap on that door sets its open flag, and the item behind it can be collected. Every
 * handler ends by calling ChangeImagesByFlag, which turns the stored flags into visible images, so
 * the flags decide what is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 食器棚
/// </summary>
public class DetailCupboardController : LayoutController
{
    /// <summary>
    /// Static and shared across instances; it is reassigned on each activation before the handlers
    /// that read it are registered.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面の表示か
        UserData.isDetail = true;

        // ゲームオブジェクト情報を取得
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        // 全てのオブジェクトを非表示
        ObjectController.HideDictionary();

        // ゲームマネージャ
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // 矢印の表示を設定
        gameManager.SetArrow("");

        // イベントを登録
        // 戻るボタン押下時
        ClickEvent.SetOnClickEvent(
            roomGO["ButtonBatsu"],
            () =>
            {
                gameManager.HideDetail();
                Sound.PlaySE("pyoko");
            }
        );


        // ドアノブ左押下
        ClickEvent.SetOnClickEvent(
            roomGO["DoorHandleLeft1"],
            () => { UseItemHandleRed(); }
        );

        // 扉左押下
        ClickEvent.SetOnClickEvent(
            roomGO["DoorCloseLeft"],
            () => { DoorLeftOpen(); }
        );
        // 手袋押下時
        ClickEvent.SetOnClickEvent(
            roomGO["Gloves"],
            () => { GetItemGloves(); }
        );


        // ドアノブ右押下
        ClickEvent.SetOnClickEvent(
            roomGO["DoorHandleRight1"],
            () => { UseItemHandleBlue(); }
        );

        // 扉右押下
        ClickEvent.SetOnClickEvent(
            roomGO["DoorCloseRight"],
            () => { DoorRightOpen(); }
        );
        // 鍵押下時
        ClickEvent.SetOnClickEvent(
            roomGO["Key"],
            () => { GetItemDoctorOfficeKey(); }
        );

        // 扉が開いているかの判定を設定
        UserData.SetFlag("DoorLeftOpen", false);

        // Both door flags are reset on every activation, unlike the handle and item flags.
        // ChangeImagesByFlag therefore never switches either door to its open image on re-entry,
        // and each door must be tapped open again while the handle flags persist.
        UserData.SetFlag("DoorRightOpen", false);

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // ドアノブレッドを使用していたら
        if (UserData.GetFlag("UseItemHandleRed"))
        {
            // Each block checks one flag independently, so several can apply in a single call;
            // this method only moves objects to their after-state and never restores a
            // before-state.
            roomGO["DoorHandleLeft1"].SetActive(false);
            roomGO["DoorHandleLeft2"].SetActive(true);
        }

        // 扉を開けていたら
        if (UserData.GetFlag("DoorLeftOpen"))
        {
            roomGO["DoorCloseLeft"].SetActive(false);
            roomGO["DoorOpenLeft"].SetActive(true);
        }

        // 手袋をもっていたら
        if (UserData.GetFlag("GetItemGloves"))
        {
            roomGO["Gloves"].SetActive(false);
        }

        // ドアノブブルーを使用していたら
        if (UserData.GetFlag("UseItemHandleBlue"))
        {
            roomGO["DoorHandleRight1"].SetActive(false);
            roomGO["DoorHandleRight2"].SetActive(true);
        }

        // 扉を開けていたら
        if (UserData.GetFlag("DoorRightOpen"))
        {
            roomGO["DoorCloseRight"].SetActive(false);
            roomGO["DoorOpenRight"].SetActive(true);
        }

        // 保健室の鍵をもっていたら
        if (UserData.GetFlag("GetItemDoctorOfficeKey"))
        {
            roomGO["Key"].SetActive(false);
        }
    }

    /// <summary>
    /// 赤レバーを使う
    /// </summary>
    private void UseItemHandleRed()
    {
        // アイテムの判定
        if (UserData.selectedItem != (int) UserData.Item.HandleRed)
        {
            // Any selection other than the red handle only shows a hint, and no flag changes.
            gameManager.ShowTapText("UseItemHandleBefore");
            return;
        }


        // アイテムを使った処理
        gameManager.UseItem( false);

        // 使ったアイテムの紐付け
        UserData.SetFlag("UseItemHandleRed", true);
        Sound.PlaySE("mono_in");

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 扉左を開く
    /// </summary>
    private void DoorLeftOpen()
    {
        // Tapping the left door before the red handle is used does nothing, with no sound or text.
        if (!UserData.GetFlag("UseItemHandleRed")) return;
        UserData.SetFlag("DoorLeftOpen", true);
        Sound.PlaySE("small_door");

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 手袋を手に入れる
    /// </summary>
    public void GetItemGloves()
    {
        // There is no flag check here: the gloves are collected whenever their object receives a
        // tap, and the flag set afterwards then hides them.
        gameManager.GetItem((int)UserData.Item.Gloves, true);
        UserData.SetFlag("GetItemGloves", true);
        gameManager.ShowTapText("GetItemGloves");

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 青レバーを使う
    /// </summary>
    private void UseItemHandleBlue()
    {
        // アイテムの判定
        if (UserData.selectedItem != (int) UserData.Item.HandleBlue)
        {
            gameManager.ShowTapText("UseItemHandleBefore");
            return;
        }


        // アイテムを使った処理
        gameManager.UseItem( false);

        // 使ったアイテムの紐付け
        UserData.SetFlag("UseItemHandleBlue", true);
        Sound.PlaySE("mono_in");

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 扉右を開く
    /// </summary>
    private void DoorRightOpen()
    {
        // Same rule as the left door, keyed to the blue handle.
        if (!UserData.GetFlag("UseItemHandleBlue")) return;
        UserData.SetFlag("DoorRightOpen", true);
        Sound.PlaySE("small_door");

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 保健室の鍵を手に入れる
    /// </summary>
    public void GetItemDoctorOfficeKey()
    {
        // Hands the item id to GetItem, records the flag that ChangeImagesByFlag reads to hide the
        // key, then shows its text.
        gameManager.GetItem((int)UserData.Item.DoctorOfficeKey, true);
        UserData.SetFlag("GetItemDoctorOfficeKey", true);
        gameManager.ShowTapText("GetItemDoctorOfficeKey");

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();
    }
}

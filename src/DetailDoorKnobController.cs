/*
 * Runs a close-up of a locked door. The first tap with the right item selected uses that item and
 * sets UseItemDoctorOfficeKey. Only a later tap, once that flag is set, closes the close-up and
 * moves the player to room 9. Without the item selected, a tap shows a hint instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ドアノブ
/// </summary>
public class DetailDoorKnobController : LayoutController
{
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


        // ドアノブ時
        ClickEvent.SetOnClickEvent(
            roomGO["DoorKnob"],
            () =>
            {
                // Using the key and walking through are two separate taps: UseItemDoctorOfficeKey
                // only records the flag and shows text, and it never changes the room.
                if (!UserData.GetFlag("UseItemDoctorOfficeKey"))
                {
                    UseItemDoctorOfficeKey();
                }
                else
                {
                    // 詳細画面を閉じる
                    gameManager.HideDetail();

                    // 部屋を変更する
                    UserData.nowRoomNumber = 9; // 保健室
                    // The close-up is hidden before the room changes. Room4Controller's right door
                    // checks the same flag and goes straight to room 9 once the key is used.
                    gameManager.ChangeRoom(UserData.nowRoomNumber);
                    Sound.PlaySE("door_open");
                }
            }
        );

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
    }

    /// <summary>
    /// 保健室の鍵を使う
    /// </summary>
    private void UseItemDoctorOfficeKey()
    {
        // アイテムの判定
        if (UserData.selectedItem != (int) UserData.Item.DoctorOfficeKey)
        {
            gameManager.ShowTapText("UseItemDoctorOfficeKeyBefore");
            return;
        }

        // アイテムを使った処理
        gameManager.UseItem( false);

        // 使ったアイテムの紐付け
        UserData.SetFlag("UseItemDoctorOfficeKey", true);
        // No redraw follows because this view's ChangeImagesByFlag has no flag-driven images.
        gameManager.ShowTapText("UseItemDoctorOfficeKey");
    }
}

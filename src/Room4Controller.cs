/*
 * Runs one side of a room view whose doors stay shut until the SwitchChange flag, set in the
 * breaker close-up, is on. Using the selected item on the darkness object sets UseItemHandLight,
 * which reveals the Breaker2 object that opens that close-up. Once the switch is on, the darkness
 * and Breaker2 are hidden; the left door then leads to room 6 and the right door toward room 9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 部屋側４
/// </summary>
public class Room4Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面の表示か
        UserData.isDetail = false;

        // ゲームオブジェクト情報を取得
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        // ゲームマネージャ
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // 矢印の表示を設定
        gameManager.SetArrow("B");

        // イベントを登録
        // ドア左押下
        ClickEvent.SetOnClickEvent(
            roomGO["DoorLeft"],
            () => {
            // Before the switch is flipped, this door ignores taps silently.
            if (!UserData.GetFlag("SwitchChange")) return;
            UserData.nowRoomNumber = 6;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
            Sound.PlaySE("door_open");
            }
        );
        // ブレーカー2押下時
        ClickEvent.SetOnClickEvent(
            roomGO["Breaker2"],
            () => { gameManager.ShowDetail("Breaker"); }
        );
        // ドア右押下
        ClickEvent.SetOnClickEvent(
            roomGO["DoorRight"],
            () =>
            {
                if (!UserData.GetFlag("SwitchChange")) return;
                // Until the key has been used, this door opens the DoorKnob close-up, where the
                // key is used; after that, it leads straight to room 9.
                if (!UserData.GetFlag("UseItemDoctorOfficeKey"))
                {
                    gameManager.ShowDetail("DoorKnob");
                }
                else
                {
                    // 部屋を変更する
                    UserData.nowRoomNumber = 9; // 保健室
                    gameManager.ChangeRoom(UserData.nowRoomNumber);
                    Sound.PlaySE("door_open");
                }
            }

        );
        // 暗闇時
        ClickEvent.SetOnClickEvent(
            roomGO["Darkness"],
            () => { UseItemHandLight(); }
        );

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // 懐中電灯をつかったら
        if (UserData.GetFlag("UseItemHandLight"))
        {
            // Order matters: the SwitchChange block runs second, so after the switch is flipped
            // Breaker2 is hidden again even though UseItemHandLight is still set.
            roomGO["Breaker2"].SetActive(true);
        }

        // スイッチをかえていたら
        if (UserData.GetFlag("SwitchChange"))
        {
            roomGO["Darkness"].SetActive(false);
            roomGO["Breaker2"].SetActive(false);
        }
    }

    /// <summary>
    /// 懐中電灯を使う
    /// </summary>
    private void UseItemHandLight()
    {
        // アイテムの判定
        if (UserData.selectedItem != (int) UserData.Item.HandLight)
        {
            // A wrong selection leaves the darkness in place and shows a hint.
            gameManager.ShowTapText("UseItemHandLightBefore");
            return;
        }

        // アイテムを使った処理
        gameManager.UseItem( false);

        // 使ったアイテムの紐付け
        UserData.SetFlag("UseItemHandLight", true);
        Sound.PlaySE("switch");
        ChangeImagesByFlag();
    }
}

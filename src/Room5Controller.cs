/*
 * Runs one side of a room view with the arrow setting "R". Taps open two close-ups and slide a
 * pillow, and ChangeImagesByFlag picks one of three picture images from flags set elsewhere.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 部屋側５
/// </summary>
public class Room5Controller : LayoutController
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
        gameManager.SetArrow("R");

        // イベントを登録
        // 食器棚時
        ClickEvent.SetOnClickEvent(
            roomGO["Cupboard"],
            () => { gameManager.ShowDetail("Cupboard"); }
        );
        // 薬棚時
        ClickEvent.SetOnClickEvent(
            roomGO["Medicine"],
            () => { gameManager.ShowDetail("Medicine"); }
        );
        // ピロー右押下時
        ClickEvent.SetOnClickEvent(
            roomGO["PillowRight"],
            () => { PillowRightMove(); }
        );

        // クッションの判定を設定
        UserData.SetFlag("PillowRightMove", false);

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // ハンマーを使っていたら
        if (UserData.GetFlag("UseItemHammer"))
        {
            // Picture1 to Picture3 are stages: UseItemHammer moves the picture to Picture2, and
            // GetItemCross1 then replaces Picture2 with Picture3. With both flags set, the second
            // block runs last, so Picture3 is what remains.
            roomGO["Picture1"].SetActive(false);
            roomGO["Picture2"].SetActive(true);
        }

        // 十字架をてにいれていたら
        if (UserData.GetFlag("GetItemCross1"))
        {
            roomGO["Picture2"].SetActive(false);
            roomGO["Picture3"].SetActive(true);
        }
    }

    /// <summary>
    /// ピロー右側を移動する
    /// </summary>
    private void PillowRightMove()
    {
        // This move is one-way: every tap sets the flag and tweens the pillow to local x 0, y 100
        // over 0.5 seconds. No branch moves it back, and the flag is reset to false on each
        // activation.
        UserData.SetFlag("PillowRightMove", true);
        roomGO["PillowRight"].transform.DOLocalMove(
            new Vector3(0.0f, 100.0f, roomGO["PillowRight"].transform.localPosition.z),
            0.5f
        );
    }
}

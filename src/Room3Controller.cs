/*
 * Runs one side of a room view rather than a close-up, since isDetail is set to false. Taps open
 * close-ups, move a cushion with a DOTween animation, collect a key hidden under it, use a
 * selected item on a locker and show a cat's text. ChangeImagesByFlag turns stored flags, some of
 * them set in other views, into visible images. CushionMove is reset on each activation, so the
 * key can only be taken after the cushion has been moved during the current visit.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 部屋側３
/// </summary>
public class Room3Controller : LayoutController
{
    /// <summary>
    /// Static, shared across instances, and reassigned on each activation; the handlers read it
    /// when they are tapped.
    /// </summary>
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
        gameManager.SetArrow("L");

        // イベントを登録
        // 掲示板押下
        ClickEvent.SetOnClickEvent(
            roomGO["BulletinBoard"],
            () => { gameManager.ShowDetail("BulletinBoard"); }
        );
        // ロッカー押下
        ClickEvent.SetOnClickEvent(
            roomGO["Locker2"],
            () => { gameManager.ShowDetail("Locker"); }
        );
        // クッション押下
        ClickEvent.SetOnClickEvent(
            roomGO["CushionCollider"],
            () => { gameManager.ShowDetail("Cushion"); }
        );
        // クッション１押下時
        ClickEvent.SetOnClickEvent(
            roomGO["CushionLeft"],
            () => { CushionMove(); }
        );
        // セーフティーキー押下時
        ClickEvent.SetOnClickEvent(
            roomGO["Key"],
            () => { GetItemSafeKey(); }
        );
        // ペンチ押下時
        ClickEvent.SetOnClickEvent(
            roomGO["Locker1"],
            () => { UseItemPliers(); }
        );
        // 白猫押下時
        ClickEvent.SetOnClickEvent(
            roomGO["WhiteCat"],
            () => { gameManager.ShowTapText("OnClickWhiteCatR3"); }
        );

        // クッションの判定を設定
        UserData.SetFlag("CushionMove", false);

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    public void ChangeImagesByFlag()
    {
        // セーフティーキーをもっていたら
        if (UserData.GetFlag("GetItemSafeKey"))
        {
            roomGO["Key"].SetActive(false);
        }

        // ペンチをつかったらら
        if (UserData.GetFlag("UseItemPliers"))
        {
            // Using the pliers swaps Locker1, which carries the pliers handler, for Locker2, which
            // opens the Locker close-up.
            roomGO["Locker1"].SetActive(false);
            roomGO["Locker2"].SetActive(true);
        }

        // ハサミをつかったら
        if (UserData.GetFlag("UseItemScissors"))
        {
            // The cushion close-up sets this flag when the scissors cut the cushion, so
            // CushionRight2 takes CushionRight1's place.
            roomGO["CushionRight1"].SetActive(false);
            roomGO["CushionRight2"].SetActive(true);
        }

        // 相棒を受信済みだったら
        if (UserData.GetFlag("GetItemButtonTel"))
        {
            // The two cat blocks run in order, so once GetItemLiquor is set the cat is hidden even
            // if GetItemButtonTel is also set; with neither flag set, this method leaves the cat
            // as it is.
            roomGO["WhiteCat"].SetActive(true);
        }

        // お酒を渡していたら
        if (UserData.GetFlag("GetItemLiquor"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }
    }

    /// <summary>
    /// クッションを移動する
    /// </summary>
    private void CushionMove()
    {
        // The flag tracks which end of the toggle the cushion is at. The first tap tweens it to
        // local x 0, y 100 over 0.5 seconds, the next tap tweens it back to y 0, and z is kept
        // each time.
        if (!UserData.GetFlag("CushionMove"))
        {
            UserData.SetFlag("CushionMove", true);
            roomGO["CushionLeft"].transform.DOLocalMove(
                new Vector3(0.0f, 100.0f, roomGO["CushionLeft"].transform.localPosition.z),
                0.5f
            );
        }
        else
        {
            UserData.SetFlag("CushionMove", false);
            roomGO["CushionLeft"].transform.DOLocalMove(
                new Vector3(0.0f, 0.0f, roomGO["CushionLeft"].transform.localPosition.z),
                0.5f
            );
        }
    }

    /// <summary>
    /// cセーフティーキーを手に入れる
    /// </summary>
    public void GetItemSafeKey()
    {
        // クッションをひっくり返していなかったら何もしない
        if (!UserData.GetFlag("CushionMove")) return;

        // Reaching this line needs CushionMove to be true, so the key is only taken while the
        // cushion is moved away; a tap with the cushion down does nothing.
        gameManager.GetItem((int)UserData.Item.SafeKey, true);
        UserData.SetFlag("GetItemSafeKey", true);
        gameManager.ShowTapText("GetItemSafeKey");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// ペンチを使う
    /// </summary>
    private void UseItemPliers()
    {
        // アイテムの判定
        if (UserData.selectedItem != (int) UserData.Item.Pliers)
        {
            // Any other selection only shows a hint, and the locker stays closed.
            gameManager.ShowTapText("UseItemPliersBefore");
            return;
        }


        // アイテムを使った処理
        gameManager.UseItem( false);

        // 使ったアイテムの紐付け
        UserData.SetFlag("UseItemPliers", true);
        gameManager.ShowTapText("UseItemPliers");

        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();
    }
}

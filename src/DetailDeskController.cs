/*
 * Runs a close-up where using one item changes the scene. A tap on Button1 with that item selected
 * sets the UseItemButtonLight flag, and ChangeImagesByFlag then swaps the button and paper images
 * and turns on the shine. A collider opens a further close-up named Paper regardless of flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 机
/// </summary>
public class DetailDeskController : LayoutController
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

        // 紙時
        ClickEvent.SetOnClickEvent(
            roomGO["PaperCollider"],
            () => { gameManager.ShowDetail("Paper"); }
        );

        // ボタン1時
        ClickEvent.SetOnClickEvent(
            roomGO["Button1"],
            () => { UseItemButtonLight(); }
        );

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // ボタンライトをつければ見つかる
        if (UserData.GetFlag("UseItemButtonLight"))
        {
            // Replaces Button1, which carries the use-item handler, with Button2, replaces Paper1
            // with Paper2, and turns on the shine.
            roomGO["Button1"].SetActive(false);
            roomGO["Button2"].SetActive(true);

            roomGO["Paper1"].SetActive(false);
            roomGO["Paper2"].SetActive(true);
            roomGO["Shine"].SetActive(true);
        }
    }

    /// <summary>
    /// ボタンライトを使う
    /// </summary>
    private void UseItemButtonLight()
    {
        // アイテムの判定
        if (UserData.selectedItem != (int) UserData.Item.ButtonLight)
        {
            // Unlike most item checks in these views, a wrong selection here returns silently,
            // with no hint text.
            return;
        }

        // アイテムを使った処理
        gameManager.UseItem(false);

        // 使ったアイテムの紐付け
        UserData.SetFlag("UseItemButtonLight", true);
        // The flag is written before the redraw so that ChangeImagesByFlag sees it on the same
        // tap.
        Sound.PlaySE("switch");
        ChangeImagesByFlag();
    }
}

/*
 * Runs a display-only close-up. OnActiveLayout marks the view as a detail, gathers its objects,
 * clears the arrow setting and wires only the close button, which hides the view and plays a
 * sound. ChangeImagesByFlag has an empty body, so no flag changes what is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// メモ
/// </summary>
public class DetailMemoController : LayoutController
{
    /// <summary>
    /// Static, shared across instances, and reassigned on each activation.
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



        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
    }
}

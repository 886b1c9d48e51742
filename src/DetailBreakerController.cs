/*
 * Sets up a close-up view whose switch can be flipped once. OnActiveLayout marks the view as a
 * detail, gathers its objects by name, wires a close button and the switch, then redraws from
 * flags. SwitchChange stores the one-way SwitchChange flag, and ChangeImagesByFlag swaps the off
 * image for the on image, so the state survives leaving and reopening the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ブレーカー
/// </summary>
public class DetailBreakerController : LayoutController
{
    /// <summary>
    /// Static, so every instance of this class shares it; it is replaced with the current lookup on
    /// each activation, before any handler can read it.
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

        // センサー位置押下時
        ClickEvent.SetOnClickEvent(
            roomGO["SwitchBase"],
            () => { SwitchChange(); }
        );

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // スイッチを変更していたら
        if (UserData.GetFlag("SwitchChange"))
        {
            roomGO["SwitchOFF"].SetActive(false);
            roomGO["SwitchON"].SetActive(true);
        }
    }

    /// <summary>
    /// スイッチを変更する
    /// </summary>
    private void SwitchChange()
    {
        // すでにかえていたら
        if (UserData.GetFlag("SwitchChange"))
        {
            // Once the flag is set, later taps only show the after-text, and the flag is never
            // cleared in this view.
            gameManager.ShowTapText("SwitchChangeAfter");
            return;
        }

        UserData.SetFlag("SwitchChange",true );
        gameManager.ShowTapText("SwitchChange");
        ChangeImagesByFlag();
    }
}

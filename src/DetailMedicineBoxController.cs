/*
 * Runs a close-up holding a battery. Tapping the battery hands its id to GetItem, sets
 * GetItemBattery and shows its text. ChangeImagesByFlag hides the battery whenever that flag is
 * set, including when the view is reopened later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 救急箱
/// </summary>
public class DetailMedicineBoxController : LayoutController
{
    /// <summary>
    /// Static, shared across instances, and reassigned on every activation.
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

        // 乾電池押下時
        ClickEvent.SetOnClickEvent(
            roomGO["Battery"],
            () => { GetItemBattery();}
        );



        // フラグによって状態の変化があれば更新する
        ChangeImagesByFlag();

        // All setup finishes before this single yield, so it runs within the first step of the
        // coroutine.
        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // 乾電池をもっていたら
        if (UserData.GetFlag("GetItemBattery"))
        {
            // The battery is the only object in this view that depends on a flag.
            roomGO["Battery"].SetActive(false);
        }
    }

    /// <summary>
    /// 乾電池を手に入れる
    /// </summary>
    public void GetItemBattery()
    {
        gameManager.GetItem((int)UserData.Item.Battery, true);
        UserData.SetFlag("GetItemBattery", true);
        gameManager.ShowTapText("GetItemBattery");
        // Redrawing last makes the battery disappear on the same tap that collects it.
        ChangeImagesByFlag();
    }
}

/*
 * Runs a close-up with two alternative sheet images that a tap flips between. MedicineChange
 * toggles the MedicineChange flag. ChangeImagesByFlag shows Sheet1 when the flag is false and
 * Sheet2 when it is true, so exactly one sheet is active after each redraw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 薬棚
/// </summary>
public class DetailMedicineController : LayoutController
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
            roomGO["Sheet1"],
            () => { MedicineChange(); },
            true
        );

        // 紙時
        ClickEvent.SetOnClickEvent(
            roomGO["Sheet2"],
            () => { MedicineChange(); },
            true
        );

        // Resetting the flag on every activation means the view always opens on Sheet1, whatever
        // was showing when it was closed.
        UserData.SetFlag("MedicineChange", false);


        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグによって表示物状態
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // Unlike the other views, both branches set both images, so this method also restores
        // Sheet1 when the flag goes back to false.
        if (!UserData.GetFlag("MedicineChange"))
        {
            roomGO["Sheet1"].SetActive(true);
            roomGO["Sheet2"].SetActive(false);
        }
        else
        {
            roomGO["Sheet1"].SetActive(false);
            roomGO["Sheet2"].SetActive(true);
        }
        
    }

    /// <summary>
    /// 薬を反転する
    /// </summary>
    private void MedicineChange()
    {
        // Both sheets share this handler, so a tap on whichever sheet is visible flips the state.
        if (!UserData.GetFlag("MedicineChange"))
        {
            UserData.SetFlag("MedicineChange", true);
        }
        else
        {
            UserData.SetFlag("MedicineChange", false);
        }

        ChangeImagesByFlag();
    }
}

/*
 * Runs a close-up with a number-lock puzzle, a box behind it and a pair of scissors. Before the
 * puzzle's clear flag is set, the lock image opens the puzzle view. Once the flag is set,
 * ChangeImagesByFlag swaps the lock for the opened image, and a tap on that image opens the
 * MedicineBox close-up. Taking the scissors sets a flag that hides them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ロッカー
/// </summary>
public class DetailLockerController : LayoutController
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
            () => {
                gameManager.HideDetail();
                Sound.PlaySE("pyoko");
            }
        );

        // 救急箱の鍵時
        ClickEvent.SetOnClickEvent(
            roomGO["MedicineBoxKeyQuest"],
            () => { gameManager.ShowDetail("MedicineBoxKeyQuest"); }
        );

        // 救急箱時
        ClickEvent.SetOnClickEvent(
            roomGO["MedicineBoxKeyOpen"],
            () => { gameManager.ShowDetail("MedicineBox"); }
        );

        // ハサミ時
        ClickEvent.SetOnClickEvent(
            roomGO["Scissors"],
            () => {GetItemScissors();}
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
        // ハサミをもっていたら
        if (UserData.GetFlag("GetItemScissors"))
        {
            // Flags are not reset in this view, so scissors collected on an earlier visit stay
            // hidden each time the view opens.
            roomGO["Scissors"].SetActive(false);
        }

        // 救急箱の鍵をクリアしていたら
        if (UserData.GetFlag("MedicineBoxKeyQuestClear"))
        {
            // MedicineBoxKeyQuestClear is set by the puzzle view on a correct answer, and this is
            // where this view reveals MedicineBoxKeyOpen.
            roomGO["MedicineBoxKeyQuest"].SetActive(false);
            roomGO["MedicineBoxKeyOpen"].SetActive(true);
        }
    }

    /// <summary>
    /// ハサミを手に入れる
    /// </summary>
    public void GetItemScissors()
    {
        // Follows the same pattern as the other pickups: the item id goes to GetItem, then the
        // flag is set, then the text is shown, then the redraw hides the object.
        gameManager.GetItem((int)UserData.Item.Scissors, true);
        UserData.SetFlag("GetItemScissors", true);
        gameManager.ShowTapText("GetItemScissors");
        ChangeImagesByFlag();
    }
}

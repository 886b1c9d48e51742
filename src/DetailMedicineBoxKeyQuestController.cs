/*
 * Runs a three-digit combination lock. Each of Panel1 to Panel3 cycles its digit from 0 to 9 on
 * each tap and stores it in UserData, so the entry survives closing the view; SetImage reloads
 * those digits on activation. OK compares answer with correctAnswer. A mismatch shows failure text
 * and Reset clears the digits, while a match sets MedicineBoxKeyQuestClear; after that, panels
 * ignore taps and OK opens the MedicineBox close-up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 救急箱の鍵
/// </summary>
public class DetailMedicineBoxKeyQuestController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    /// <summary>
    /// Index 0 has no panel and stays 0; indexes 1 to 3 mirror Panel1 to Panel3.
    /// </summary>
    private int[] answer = new int[4];
    /// <summary>
    /// This is compared element by element with answer, so the panels must read 9, 7 and 3 in
    /// order; index 0 matches the unused slot.
    /// </summary>
    private int[] correctAnswer = new int[] {0, 9, 7, 3};
    /// <summary>
    /// Starts true, turns false on the first mismatch, and is set back to true only by Reset, which
    /// runs after every failure.
    /// </summary>
    private bool isEqual = true;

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

        // パネル押下時
        for (var i = 1; i <= 3; i++)
        {
            // A fresh copy per iteration is needed because a C# for-loop variable is shared by all
            // iterations. Without it, each lambda would see i as 4 after the loop and call
            // OnClickPanel(4), which is outside answer.
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(
                roomGO["Panel" + i_Copy],
                () => { OnClickPanel(i_Copy); },
                true
            );
        }

        // OK押下時
        ClickEvent.SetOnClickEvent(
            roomGO["ButtonOK"],
            () =>
            {
                // The clear flag gives OK two modes: before the puzzle is solved it checks the
                // entry, and afterwards it opens the next close-up.
                if (!UserData.GetFlag("MedicineBoxKeyQuestClear"))
                {
                    AnswerCheck();
                }
                else
                {
                    gameManager.HideDetail();
                    gameManager.ShowDetail("MedicineBox");
                }
            }
        );


        // 画像をセット
        SetImage();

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

    /// <summary>
    /// リセットする
    /// </summary>
    private void Reset()
    {
        answer = new int[4];
        // Clears stored digits 1 to 3 and shows the Number0 sprite on each panel, because the
        // fresh array holds only zeros.
        for (var i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetMedicineBoxKeyQuestAnswer(i, 0);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite =
                GameManager.atlasSprite1.GetSprite("DetailMedicineBoxKeyQuest_Number" + answer[i]);
        }

        isEqual = true;
    }

    /// <summary>
    /// 画像をセットする
    /// </summary>
    private void SetImage()
    {
        for (var i = 1; i <= answer.Length - 1; i++)
        {
            answer[i] = UserData.GetMedicineBoxKeyQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite =
                GameManager.atlasSprite1.GetSprite("DetailMedicineBoxKeyQuest_Number" + answer[i]);
        }
    }

    /// <summary>
    /// パネルを押した時の処理
    /// </summary>
    /// <param name="panelNumber">押したパネル</param>
    private void OnClickPanel(int panelNumber)
    {
        // すでにクリアしていたら何もしない
        if (UserData.GetFlag("MedicineBoxKeyQuestClear"))
        {
            return;
        }

        // SE
        Sound.PlaySE("pyoko");

        // 画像を変更する
        if (answer[panelNumber] < 9)
        {
            // Digits wrap: 8 becomes 9, and 9 becomes 0.
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 0;
        }

        // 回答を更新
        UserData.SetMedicineBoxKeyQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite =
            GameManager.atlasSprite1.GetSprite("DetailMedicineBoxKeyQuest_Number" + answer[panelNumber]);
    }

    /// <summary>
    /// 回答チェック
    /// </summary>
    private void AnswerCheck()
    {
        if (UserData.GetFlag("MedicineBoxKeyQuestClear"))
        {
            return;
        }

        // Example: panels reading 9, 7 and 2 give answer {0, 9, 7, 2}. Indexes 0 to 2 match, but
        // index 3 differs (2 against 3), so isEqual becomes false and AnswerJudge shows the
        // failure text and resets.
        for (var i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEqual = false;
                break;
            }
        }

        // 正解したかどうか
        AnswerJudge();
    }

    /// <summary>
    /// 正解したかどうか
    /// </summary>
    private void AnswerJudge()
    {
        if (!isEqual)
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag("MedicineBoxKeyQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}

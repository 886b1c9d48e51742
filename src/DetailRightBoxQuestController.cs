/*
 * Runs the right-box puzzle. Two sockets accept coloured button items, and once both are filled
 * the four buttons each cycle a bar through four heights. Each press saves the bar's value to
 * UserData, moves the bar and compares every position with the stored solution. A match sets
 * RightBoxQuestClear, and later presses just close the screen. Values run 1 to 4, and index 0 of
 * each array is padding so button numbers index directly.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailRightBoxQuestController : LayoutController
{
    private GameManager gameManager;
    /// <summary>
    /// Index 0 is never changed and equals correctAnswer[0], so the whole-array check depends only
    /// on indexes 1 to 4.
    /// </summary>
    private int[] answer = new[] { 0, 1, 1, 1, 1 };
    /// <summary>
    /// Solution in button order 1 to 4: bar 1 at value 4, bar 2 at 1, bar 3 at 3 and bar 4 at 2.
    /// </summary>
    private int[] correctAnswer = new[] { 0, 4, 1, 3, 2 };
    /// <summary>
    /// Local y positions for bar values 1 to 4; SetImage turns a stored 0 into 1, so entry 0 is not
    /// used for bars.
    /// </summary>
    private int[] barPosition = new[] {0, -165, -65,
        35, 135,};
    /// <summary>
    /// Starts true and is put back to true after every failed check, so each check begins from an
    /// assumed match.
    /// </summary>
    private bool isEqual = true;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow(string.Empty);

        //戻るボタンのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        //ボタンホール(赤)のイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonHoleRed"], () => {
            UseItemButtonRed();
        });
        //ボタンホール(緑)のイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonHoleGreen"], () => {
            UseItemButtonGreen();
        });

        // i_Copy gives each closure its own value; capturing i instead would make every button
        // call OnClickButton(5) once the loop has finished.
        for (var i = 1; i <= 4; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () => {
                OnClickButton(i_Copy);
            }, true);
        }


        SetImage();
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //アイテムを使うと差し込み口が消える
        if (UserData.GetFlag("UseItemButtonRed")) {
            roomGO["ButtonHoleRed"].SetActive(false);
            roomGO["Button1"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemButtonGreen")) {
            roomGO["ButtonHoleGreen"].SetActive(false);
            roomGO["Button4"].SetActive(true);
        }

    }

    //赤アイテムを差し込む
    private void UseItemButtonRed()
    {
        // Any other selected item is ignored silently, with no hint text shown.
        if(UserData.selectedItem != 18) return;
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemButtonRed", true);
        Sound.PlaySE(@"mono_in");
        ChangeImagesByFlag();
    }

    //緑アイテムを差し込む
    private void UseItemButtonGreen()
    {
        // Only the green button fits the green hole.
        if (UserData.selectedItem != (int)ITEM.ITEM20_BUTTONGREEN) return;
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemButtonGreen", true);
        Sound.PlaySE(@"mono_in");
        ChangeImagesByFlag();
    }

    private void Reset()
    {
        answer = new[]{ 0, 1, 1, 1, 1 };
        for (var i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetRightBoxQuestAnswer(i, 1);
            roomGO["Bar" + i].transform
                .localPosition = new Vector3(roomGO["Bar" + i].transform.localPosition.x, barPosition[answer[i]], roomGO["Bar" + i].transform.localPosition.z);
        }
        isEqual = true;
    }

    private void SetImage()
    {
        for (var i = 1; i <= answer.Length - 1; i++)
        {
            // A stored 0 means the bar was never set, so it is raised to 1 before use, which keeps
            // the barPosition lookup on a real height.
            if (UserData.GetRightBoxQuestAnswer(i) == 0) UserData.SetRightBoxQuestAnswer(i, 1);
            answer[i] = UserData.GetRightBoxQuestAnswer(i);
            roomGO["Bar" + i].transform
                .localPosition = new Vector3(roomGO["Bar" + i].transform.localPosition.x, barPosition[answer[i]], roomGO["Bar" + i].transform.localPosition.z);
        }
    }

    private void OnClickButton(int buttonNumber)
    {
        // After the puzzle is solved, any button press closes the close-up instead of moving a
        // bar.
        if (UserData.GetFlag("RightBoxQuestClear")) {
            gameManager.HideDetail();
            return;
        }
        // Bars move only when both sockets are filled; before that, presses do nothing and make no
        // sound.
        if(UserData.GetFlag("UseItemButtonRed") && UserData.GetFlag("UseItemButtonGreen")) {
            Sound.PlaySE("pyoko");
            // Cycles 1→2→3→4→1, so a bar at 4 wraps back to 1 rather than indexing past the end of
            // barPosition.
            if (answer[buttonNumber] < 4) {
                answer[buttonNumber]++;
            }
            else {
                answer[buttonNumber] = 1;
            }
            UserData.SetRightBoxQuestAnswer(buttonNumber, answer[buttonNumber]);
            roomGO["Bar" + buttonNumber].transform
                .localPosition = new Vector3(roomGO["Bar" + buttonNumber].transform.localPosition.x, barPosition[answer[buttonNumber]], roomGO["Bar" + buttonNumber].transform.localPosition.z);
            AnswerCheck();
        }
    }

    private void AnswerCheck()
    {
        if (UserData.GetFlag("RightBoxQuestClear")) return;
        // Compares all five slots. With answer {0,4,1,3,2} every slot matches, isEqual stays true
        // and AnswerJudge records the clear.
        for (var i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEqual = false;
                break;
            }
        }

        AnswerJudge();
    }

    private void AnswerJudge()
    {
        if (!isEqual)
        {
            isEqual = true;
        }
        else
        {
            UserData.SetFlag("RightBoxQuestClear", true);
            gameManager.ShowTapText(@"QuestClear");
        }
    }
}

/*
 * Runs an eight-dial puzzle in a detail view. Button1 to Button8 each cycle a value from 1 to 5 in
 * answer[1..8]. The value is stored through UserData after every tap and redrawn from the second
 * atlas. OK compares the whole array with correctAnswer. A match sets DeskQuestClear, and after
 * that taps and checks return at once. A miss shows a failure text and sets every dial back to 1.
 * Once the quest is cleared, OK only closes the detail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailDeskQuestController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    /// <summary>
    /// No button writes slot 0, and it equals slot 0 of correctAnswer. Dials start at 1 because
    /// their values run from 1 to 5.
    /// </summary>
    private int[] answer = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };

    /// <summary>
    /// Read as buttons 1 to 8: 1, 2, 3, 4, 5, 1, 1, 1.
    /// </summary>
    private int[] correctAnswer = new int[] { 0, 1, 2, 3, 4, 5, 1, 1, 1 };

    private bool isEqual = true;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        for (var i = 1; i <= 8; i++)
        {
            // Each handler needs its own copy. The for loop's i is one variable shared by every
            // lambda, and it would read 9 by the time a tap happens.
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () =>
            {
                OnClickButton(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("DeskQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
            }
        });

        SetImage();
        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {

    }

    /// <summary>
    /// Puts every dial back to 1 both in memory and in saved data, and clears isEqual so the next
    /// check starts from a pass.
    /// </summary>
    void Reset()
    {
        answer = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 };
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetDeskQuestAnswer(i, 1);
            roomGO["Button" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailDeskQuest_Button" + answer[i]);
        }
        isEqual = true;
    }

    void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // A saved 0 lies outside the 1 to 5 range and means nothing is stored yet. It is
            // written back as 1 before use, so the dial and the saved data agree.
            if (UserData.GetDeskQuestAnswer(i) == 0)
            {
                UserData.SetDeskQuestAnswer(i, 1);
            }
            answer[i] = UserData.GetDeskQuestAnswer(i);
            roomGO["Button" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailDeskQuest_Button" + answer[i]);
        }
    }

    void OnClickButton(int buttonNumber)
    {
        if (UserData.GetFlag("DeskQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Values wrap: 4 goes to 5, and 5 goes back to 1. A dial never shows 0.
        if (answer[buttonNumber] < 5)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 1;
        }

        UserData.SetDeskQuestAnswer(buttonNumber, answer[buttonNumber]);
        roomGO["Button" + buttonNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailDeskQuest_Button" + answer[buttonNumber]);
    }

    void AnswerCheck()
    {
        if (UserData.GetFlag("DeskQuestClear"))
        {
            return;
        }

        // This compares all nine slots, including slot 0. isEqual is only cleared here and only
        // set back to true by Reset.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer[i].Equals(answer[i]))
            {
                isEqual = false;
                break;
            }
        }
        AnswerJudge();
    }

    /// <summary>
    /// AnswerJudge only reads isEqual, so AnswerCheck must finish its comparison loop before
    /// calling it.
    /// </summary>
    void AnswerJudge()
    {
        if (!isEqual)
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag("DeskQuestClear", true);
            gameManager.ShowTapText("DeskQuestClear");
        }
    }
}

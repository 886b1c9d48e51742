/*
 * Runs a four-digit dial puzzle in a detail view. Taps on Panel1 to Panel4 step digits 0 to 9 held
 * in answer[1..4], and each change is saved through UserData so the dials come back as they were
 * left. The OK button checks the digits against two accepted codes. A match sets ClockQuestClear,
 * after which panel taps are ignored and OK returns to the RightRack detail. A miss shows a
 * failure text and zeroes every dial. isEqual carries the result of the checks into AnswerJudge.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailClockQuestController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    /// <summary>
    /// No panel ever writes slot 0, so it stays 0 and matches slot 0 of both codes. Panels 1 to 4
    /// use slots 1 to 4.
    /// </summary>
    private int[] answer = new int[5];

    /// <summary>
    /// First accepted code, read as panels 1 to 4: 0, 9, 3, 0.
    /// </summary>
    private int[] correctAnswer1 = new int[] { 0, 0, 9, 3, 0 };

    /// <summary>
    /// Second accepted code, read as panels 1 to 4: 2, 1, 3, 0.
    /// </summary>
    private int[] correctAnswer2 = new int[] { 0, 2, 1, 3, 0 };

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

        for (var i = 1; i <= 4; i++)
        {
            // A for loop shares one i across all iterations, so each handler captures its own
            // copy. Without the copy, every panel would call OnClickPanel(5) and index past the
            // five-slot array.
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("ClockQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
                gameManager.ShowDetail("RightRack");
            }
        });

        SetImage();
        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {

    }

    void Reset()
    {
        // The array is zeroed first, so each sprite below is drawn as digit 0, matching the value
        // just saved.
        answer = new int[5];
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetClockQuestAnswer(i, 0);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailClockQuest_Number" + answer[i]);
        }
        isEqual = true;
    }

    void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // Saved digits are used as stored. 0 is a valid digit here, so nothing is remapped.
            answer[i] = UserData.GetClockQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailClockQuest_Number" + answer[i]);
        }
    }

    void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("ClockQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Digits wrap: 8 steps to 9, and 9 steps back to 0.
        if (answer[panelNumber] < 9)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 0;
        }

        UserData.SetClockQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailClockQuest_Number" + answer[panelNumber]);
    }

    void AnswerCheck()
    {
        if (UserData.GetFlag("ClockQuestClear"))
        {
            return;
        }

        // When every slot matches correctAnswer1, AnswerJudge runs from the last iteration with
        // isEqual still true. On the first mismatch the check falls through to correctAnswer2
        // instead.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer1[i].Equals(answer[i]))
            {
                AnswerCheck2();
                break;
            }
            if (i == answer.Length - 1)
            {
                AnswerJudge();
            }
        }
    }

    void AnswerCheck2()
    {
        // Runs only after a mismatch with correctAnswer1. isEqual stays true only if all five
        // slots equal correctAnswer2, for example panels reading 2, 1, 3, 0.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (!correctAnswer2[i].Equals(answer[i]))
            {
                isEqual = false;
                break;
            }
        }
        AnswerJudge();
    }

    void AnswerJudge()
    {
        if (!isEqual)
        {
            Debug.Log("不正解");
            gameManager.ShowTapText("QuestFailure");
            // Reset also sets isEqual back to true, so the next check starts from a pass.
            Reset();
        }
        else
        {
            Debug.Log("正解");
            UserData.SetFlag("ClockQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}

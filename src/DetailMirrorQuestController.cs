/*
 * Runs a four-dial puzzle opened from the mirror. Button1 to Button4 cycle values from 1 to 6 in
 * answer[1..4], and each change is stored through UserData and drawn from the third atlas. OK
 * compares the dials with correctAnswer. A match sets MirrorQuestClear, which the mirror detail
 * reads to show the open mirror. A miss shows a failure text and resets every dial to 1. After
 * clearing, dial taps do nothing and OK goes back to the Mirror detail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailMirrorQuestController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    private int[] answer = new int[] { 0, 1, 1, 1, 1 };

    /// <summary>
    /// Read as buttons 1 to 4: 6, 4, 5, 2. Slot 0 is fixed at 0 in both arrays.
    /// </summary>
    private int[] correctAnswer = new int[] { 0, 6, 4, 5, 2 };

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
            // Copies i for each iteration. The for loop's i is shared, and without the copy every
            // handler would see 5 and index past the array.
            var i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () =>
            {
                OnClickButton(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("MirrorQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
                gameManager.ShowDetail("Mirror");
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
        answer = new int[] { 0, 1, 1, 1, 1 };
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetMirrorQuestAnswer(i, 1);
            roomGO["Button" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailMirrorQuest_Button" + answer[i]);
        }
        isEqual = true;
    }

    void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // 0 lies outside the 1 to 6 range and means nothing is saved yet, so it is stored as 1
            // first.
            if (UserData.GetMirrorQuestAnswer(i) == 0)
            {
                UserData.SetMirrorQuestAnswer(i, 1);
            }
            answer[i] = UserData.GetMirrorQuestAnswer(i);
            roomGO["Button" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailMirrorQuest_Button" + answer[i]);
        }
    }

    void OnClickButton(int buttonNumber)
    {
        if (UserData.GetFlag("MirrorQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // 6 wraps back to 1. For example, bringing button 4 to 2 takes one tap from 1, but five
        // taps from 3 (3, 4, 5, 6, 1, 2).
        if (answer[buttonNumber] < 6)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 1;
        }

        UserData.SetMirrorQuestAnswer(buttonNumber, answer[buttonNumber]);
        roomGO["Button" + buttonNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite3.GetSprite("DetailMirrorQuest_Button" + answer[buttonNumber]);
    }

    void AnswerCheck()
    {
        if (UserData.GetFlag("MirrorQuestClear"))
        {
            return;
        }

        // isEqual stays false after a mismatch until Reset runs, and Reset is always called on
        // failure.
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

    void AnswerJudge()
    {
        if (!isEqual)
        {
            gameManager.ShowTapText("QuestFailure");
            // Clears the saved answers as well as the array, so reopening the detail also shows
            // all 1s.
            Reset();
        }
        else
        {
            UserData.SetFlag("MirrorQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }
}

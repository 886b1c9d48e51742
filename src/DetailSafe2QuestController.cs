/*
 * Runs the safe's four-dial combination lock. Each tap turns one dial to the next of eight values,
 * stores it in UserData, rotates the dial with a DOTween tween and checks all dials against the
 * solution. A match sets SafeQuestClear and enables a collider that opens the Safe2 view.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailSafe2QuestController : LayoutController
{
    private GameManager gameManager;
    private int[] answer = new []{ 0, 1, 1, 1, 1 };
    /// <summary>
    /// Solution for dials 1 to 4 is 2, 5, 3 and 7; index 0 is padding that is equal in both arrays.
    /// </summary>
    private int[] correctAnswer = new[] { 0, 2, 5, 3, 7 };
    /// <summary>
    /// Z rotation for dial values 1 to 8 in 45-degree steps, starting at 0 for value 1; for
    /// example, value 3 turns the dial to -90 degrees. Entry 0 repeats value 1.
    /// </summary>
    private float[] dialRotate = new[] {
        0f,0f,-45f,-90f,-135f,-180f,-225f,-270f,-315f
    };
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
            // Because of the flag check, the close button reopens Safe2 only after the lock is
            // solved; before that it just hides the detail.
            if (UserData.GetFlag("SafeQuestClear")) gameManager.ShowDetail(@"Safe2");
            Sound.PlaySE("pyoko");
        });

        for(var i = 1; i <= 4; i++)
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Dial" + i_Copy], () => {
                OnClickDial(i_Copy);
            }, true);
        }

        //ベースのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["BaseCollider"], () => {
            gameManager.ShowDetail("Safe2");
        });

        SetImage();
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("SafeQuestClear")) {
            roomGO["BaseCollider"].SetActive(true);
        }
    }

    private void Reset()
    {
        answer = new int[]{ 0, 1, 1, 1, 1 };
        for(int i = 1; i <= answer.Length - 1; i++) {
            UserData.SetSafeQuestAnswer(i, 1);
            roomGO["Dial" + i].transform
                .DORotate(new Vector3(0, 0, dialRotate[answer[i]]), 0.5f);
        }
        isEqual = true;
    }

    private void SetImage()
    {
        for(var i = 1; i <= answer.Length - 1; i++) {
            if(UserData.GetSafeQuestAnswer(i) == 0) {
                UserData.SetSafeQuestAnswer(i, 1);
            }
            answer[i] = UserData.GetSafeQuestAnswer(i);
            // Restoring sets eulerAngles directly so dials appear at their saved positions at
            // once, while taps animate with DORotate.
            roomGO["Dial" + i].transform
                .eulerAngles = new Vector3(0, 0, dialRotate[answer[i]]);
        }
    }

    private void OnClickDial(int dialNumber)
    {
        // Dials freeze once solved, so the saved combination cannot be turned away from the
        // solution.
        if(UserData.GetFlag("SafeQuestClear"))return;
        Sound.PlaySE("cutter");
        // Wraps 8 back to 1, so eight taps return a dial to its start; dial 2 needs four taps from
        // 1 to reach 5.
        if(answer[dialNumber] < 8) {
            answer[dialNumber]++;
        }
        else {
            answer[dialNumber] = 1;
        }
        UserData.SetSafeQuestAnswer(dialNumber, answer[dialNumber]);
        roomGO["Dial" + dialNumber].transform
            .DORotate(new Vector3(0, 0, dialRotate[answer[dialNumber]]), 0.5f);
        AnswerCheck();
    }

    private void AnswerCheck()
    {
        if(UserData.GetFlag("SafeQuestClear"))return;
        // Stops at the first mismatch; isEqual is then set back to true in AnswerJudge for the
        // next check.
        for(var i = 0; i <= answer.Length - 1; i++) {
            if(!correctAnswer[i].Equals(answer[i])) {
                isEqual = false;
                break;
            }
        }

        AnswerJudge();
    }

    private void AnswerJudge()
    {
        if(!isEqual) {
            isEqual = true;
        }
        else {
            UserData.SetFlag("SafeQuestClear", true);
            gameManager.ShowTapText(@"QuestClear");
            // The refresh enables BaseCollider straight away, so the player can tap through to the
            // safe view.
            ChangeImagesByFlag();
        }
    }
}

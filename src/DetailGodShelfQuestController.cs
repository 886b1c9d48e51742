/*
 * Runs the god shelf tapping puzzle: five panels feed a sequence that is checked after every tap
 * against correctAnswer. The quest clears when the six stored taps match, and a wrong sequence is
 * only thrown away once six taps have been made. On success it sets "GodShelfQuestClear", shows
 * the clear text and fades in "After", whose tap returns to the "GodShelf" detail.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 詳細：神棚クエスト
/// </summary>
public class DetailGodShelfQuestController : LayoutController {

  /*====================================================================*/
  /// <summary>
  /// GameGameObjectディクショナリ（パーツの識別名[Key] : パーツのGameObject[Value]）
  /// </summary>
  private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
  /*====================================================================*/
  private GameManager gameManager;

  private int tapCount;
  private int[] answer = new int[] { 0, 0, 0, 0, 0, 0, 0 };
  /// <summary>
  /// Index 0 is never written, so it stays 0 and matches; because the later entries are nonzero and
  /// unwritten slots stay 0, no sequence shorter than six taps can match.
  /// </summary>
  private int[] correctAnswer = new int[] { 0, 1, 2, 4, 5, 3, 5 };
  private bool isEqual = true;
  /*====================================================================*/
  /// <summary>
  /// レイアウトを有効化した時の処理
  /// </summary>
  public override IEnumerator OnActiveLayout() {

    UserData.isDetail = true;

    ObjectController.GetAllGameObject(gameObject);
    roomGO = ObjectController.ObjectGO;

    ObjectController.HideDictionary();

    gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    gameManager.SetArrow("");

    //=====================================================

    ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
      gameManager.HideDetail();
      Sound.PlaySE("pyoko");
    });

    // i_Copy captures each panel's own number, 1 to 5, for its closure.
    for (int i = 1; i <= 5; i++) {
      int i_Copy = i;
      ClickEvent.SetOnClickEvent(roomGO["Button" + (i_Copy)], () => {
        OnClickPanel(i_Copy);
      }, true);
    }

    ClickEvent.SetOnClickEvent(roomGO["After"], () => {
      gameManager.HideDetail();
      gameManager.ShowDetail("GodShelf");
    });

    Reset();
    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// 画像の変更
  /// </summary>
  private void ChangeImagesByFlag() {


  }

  /*====================================================================*/
  private void Reset() {

    answer = new int[] { 0, 0, 0, 0, 0, 0, 0 };
    tapCount = 0;
    isEqual = true;
  }

  /*====================================================================*/
  private void OnClickPanel(int panelNumber) {

    if (UserData.GetFlag("GodShelfQuestClear")) {
      return;
    }

    Sound.PlaySE("syakuzyou");

    tapCount++;
    // The first tap lands at index 1 and the sixth fills index 6, the last slot; a seventh tap
    // never reaches here unreset, because at the sixth AnswerJudge either clears the quest or
    // calls Reset.
    answer[tapCount] = panelNumber;

    AnswerCheck();
  }

  /*====================================================================*/
  private void AnswerCheck() {

    if (UserData.GetFlag("GodShelfQuestClear")) {
      return;
    }

    // Compares all seven slots each time; for example, after taps 1, 2 the array is
    // {0,1,2,0,0,0,0}, which differs at index 3 from the expected 4, so isEqual becomes false.
    for (int i = 0; i <= answer.Length - 1; i++) {
      if (!correctAnswer[i].Equals(answer[i])) {
        isEqual = false;
        break;
      }
    }

    AnswerJudge();
  }

  /*====================================================================*/
  private void AnswerJudge() {

    if (!isEqual) {
      // A mismatch re-arms the flag for the next comparison; the taps stored are kept until the
      // sixth, after which a wrong entry starts again.
      isEqual = true;
      if (tapCount == answer.Length - 1) {
        Reset();
      }
    }
    else {
      UserData.SetFlag("GodShelfQuestClear", true);
      gameManager.ShowTapText("GodShelfQuestClear");

      roomGO["After"].SetActive(true);
      // The one second fade to full alpha starts only after a one second delay.
      roomGO["After"].GetComponent<SpriteRenderer>().DOFade(1, 1).SetDelay(1);
    }
  }
}

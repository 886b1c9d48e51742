/*
 * Runs the telephone dial puzzle. The dial ignores presses until the "UseItemButtonTel" flag is
 * set by inserting the telephone button item into the hole, then collects seven presses and
 * compares them with correctAnswer. A wrong sequence shows a failure text and clears the input
 * through Reset; a right one sets "TelQuestClear", after which presses are ignored and both the
 * close button and AnswerCollider lead to the "Tel" detail. ChangeImagesByFlag reapplies the
 * inserted-button and cleared states each time the layout opens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 詳細：ダイヤル
/// </summary>
public class DetailDialController : LayoutController {

  /*====================================================================*/
  /// <summary>
  /// GameGameObjectディクショナリ（パーツの識別名[Key] : パーツのGameObject[Value]）
  /// </summary>
  private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
  /*====================================================================*/
  private GameManager gameManager;

  private int pushCount;
  /// <summary>
  /// Slot 0 is never written by OnClickButton, so it stays 0 and always matches correctAnswer[0];
  /// presses fill slots 1 through 7.
  /// </summary>
  private int[] answer = new int[] { 0, 0, 0, 0, 0, 0, 0, 0 };
  private int[] correctAnswer = new int[] { 0, 7, 4, 1, 5, 3, 6, 9 };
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
      if (UserData.GetFlag("TelQuestClear")) {
        gameManager.ShowDetail("Tel");
      }
    });

    ClickEvent.SetOnClickEvent(roomGO["ButtonHole"], () => {
      UseItemButtonTel();
    });

    // Registers Button1 to Button11; i_Copy gives each closure its own number instead of the
    // shared loop variable.
    for (int i = 1; i <= 11; i++) {
      int i_Copy = i;
      ClickEvent.SetOnClickEvent(roomGO["Button" + (i_Copy)], () => {
        OnClickButton(i_Copy);
      }, true);
    }

    ClickEvent.SetOnClickEvent(roomGO["AnswerCollider"], () => {
      gameManager.HideDetail();
      gameManager.ShowDetail("Tel");
    });

    // Reset runs on every activation, so a half-entered sequence from an earlier visit is
    // discarded.
    Reset();
    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// ダイヤルの状態の読込
  /// </summary>
  private void ChangeImagesByFlag() {

    if (UserData.GetFlag("UseItemButtonTel")) {
      roomGO["ButtonHole"].SetActive(false);
      roomGO["Button4"].SetActive(true);
    }

    if (UserData.GetFlag("TelQuestClear")) {
      roomGO["AnswerCollider"].SetActive(true);
    }
  }

  /*====================================================================*/
  /// <summary>
  /// アイテム「ボタン(黒)」を使用する
  /// </summary>
  private void UseItemButtonTel() {

    // Without the telephone button selected, a tap on the hole does nothing and shows no hint.
    if (UserData.selectedItem != (int)ITEM.ITEM16_BUTTONTEL) {
      return;
    }

    gameManager.UseItem(false);

    UserData.SetFlag("UseItemButtonTel", true);
    Sound.PlaySE("mono_in");
    ChangeImagesByFlag();
  }

  /*====================================================================*/
  private void Reset() {

    answer = new int[] { 0, 0, 0, 0, 0, 0, 0,0 };
    pushCount = 0;
    isEqual = true;
  }

  /*====================================================================*/
  /// <summary>
  /// ボタンをクリックした時
  /// </summary>
  private void OnClickButton(int buttonNumber) {

    if (!UserData.GetFlag("UseItemButtonTel")) {
      return;
    }

    if (UserData.GetFlag("TelQuestClear")) {
      return;
    }

    Sound.PlaySE("pyoko");

    // Incrementing before storing puts the first press at index 1; for example, presses 7, 4, 1
    // leave answer as {0,7,4,1,0,0,0,0} with pushCount 3.
    pushCount++;
    answer[pushCount] = buttonNumber;

    // The check runs once, exactly at the seventh press, when index 7, the last slot, has just
    // been filled.
    if (pushCount == 7) {
      AnswerCheck();
    }
  }

  /*====================================================================*/
  private void AnswerCheck() {

    if (UserData.GetFlag("TelQuestClear")) {
      return;
    }

    // Stops at the first differing slot; isEqual was set true by Reset, so a false here persists
    // until AnswerJudge calls Reset.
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

    if (!isEqual) { //ハズレなら
      gameManager.ShowTapText("QuestFailure");
      Reset();
    }
    else { //真なら
      UserData.SetFlag("TelQuestClear", true);
      gameManager.ShowTapText("TelQuestClear");
      ChangeImagesByFlag();
    }
  }
}

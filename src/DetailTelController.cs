/*
 * Handles the telephone close-up, which leads to the dial puzzle and, after it is solved, hands
 * out item 18. The dial collider opens "DialQuest" until "TelQuestClear" is set; once it is,
 * ChangeImagesByFlag shows "Button", and taking it sets "GetItemButtonRed", which hides it again.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 詳細：電話
/// </summary>
public class DetailTelController : LayoutController {

  /*====================================================================*/
  /// <summary>
  /// GameGameObjectディクショナリ（パーツの識別名[Key] : パーツのGameObject[Value]）
  /// </summary>
  private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
  /*====================================================================*/
  private GameManager gameManager;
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

    ClickEvent.SetOnClickEvent(roomGO["DialCollider"], () => {

      if (UserData.GetFlag("TelQuestClear")) {
        return;
      }

      gameManager.ShowDetail("DialQuest");
    });

    ClickEvent.SetOnClickEvent(roomGO["Button"], () => {
      GetItemButtonRed();
    });

    // "TelQuestClearFirst" makes the sound play only on the first visit after the quest is
    // cleared.
    if (UserData.GetFlag("TelQuestClear") && !UserData.GetFlag("TelQuestClearFirst")) {
      UserData.SetFlag("TelQuestClearFirst", true);
      Sound.PlaySE("stone-rolls");
    }

    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// 画像の変更
  /// </summary>
  private void ChangeImagesByFlag() {

    // Shows the second dial sprite once the telephone button has been inserted in the dial detail.
    if (UserData.GetFlag("UseItemButtonTel")) {
      roomGO["Dial1"].SetActive(false);
      roomGO["Dial2"].SetActive(true);
    }

    if (UserData.GetFlag("TelQuestClear")) {
      roomGO["Button"].SetActive(true);
    }

    // Must come after the "TelQuestClear" check so that a taken button stays hidden even though
    // that check reactivates it.
    if (UserData.GetFlag("GetItemButtonRed")) {
      roomGO["Button"].SetActive(false);
    }
  }

  /*====================================================================*/
  public void GetItemButtonRed() {

    // Grants item 18 and records it, then ChangeImagesByFlag hides the button through the
    // "GetItemButtonRed" check.
    gameManager.GetItem(18, true);
    UserData.SetFlag("GetItemButtonRed", true);
    gameManager.ShowTapText("GetItemButtonRed");

    ChangeImagesByFlag();
  }
}

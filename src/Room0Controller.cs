/*
 * Controls the bedroom view, the room from which the game is finished. The god shelf needs the
 * ladder first: without "UseItemLadder" a tap tries to use item 30, and only after that flag is
 * set does a tap open the "GodShelf" detail. Clearing the god shelf quest replaces the closed door
 * with the open one, whose tap sets "GameClear" and moves to "MangaScene".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 部屋0（寝室）
/// </summary>
public class Room0Controller : LayoutController {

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

    // False here, unlike the detail layouts, marks this as a room view rather than a close-up.
    UserData.isDetail = false;

    ObjectController.GetAllGameObject(gameObject);
    roomGO = ObjectController.ObjectGO;

    ObjectController.HideDictionary();

    gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    gameManager.SetArrow("R");

    //=====================================================

    ClickEvent.SetOnClickEvent(roomGO["GodShelf"], () => {
      // The tap that places the ladder does not also open the detail; a second tap is needed.
      if (!UserData.GetFlag("UseItemLadder")) {
        UseItemLadder();
      }
      else {
        gameManager.ShowDetail("GodShelf");
      }
    });

    ClickEvent.SetOnClickEvent(roomGO["DoorOpen"], () => {
      GameClear();
    });

    ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () => {

      // The closed door's text depends only on whether the liquor has been obtained.
      if (!UserData.GetFlag("GetItemLiquor")) {
        gameManager.ShowTapText("GetItemLiquorBefore");
      }
      else {
        gameManager.ShowTapText("GetItemLiquorAfter");
      }
    });

    ClickEvent.SetOnClickEvent(roomGO["Ofuda"], () => {
      gameManager.ShowTapText("OnClickOfuda");
    });

    ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => {
      gameManager.ShowTapText("OnClickWhiteCatR0");
    });

    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// 画像の変更
  /// </summary>
  private void ChangeImagesByFlag() {

    if (UserData.GetFlag("UseItemLadder")) {
      roomGO["Ladder"].SetActive(true);
    }

    if (UserData.GetFlag("GodShelfQuestClear")) {
      roomGO["DoorClose"].SetActive(false);
      roomGO["DoorOpen"].SetActive(true);
    }

    // The white cat appears in this room once the liquor has been picked up.
    if (UserData.GetFlag("GetItemLiquor")) {
      roomGO["WhiteCat"].SetActive(true);
    }
  }

  /*====================================================================*/
  private void UseItemLadder() {

    if (UserData.selectedItem != 30) {
      gameManager.ShowTapText("UseItemLadderBefore");
      return;
    }

    gameManager.UseItem(false);

    UserData.SetFlag("UseItemLadder", true);

    ChangeImagesByFlag();
  }

  /*====================================================================*/
  private void GameClear() {

    UserData.SetFlag("GameClear", true);
    // The flag is set before ChangeScene so it is recorded before the scene switches.
    ChangeScene("MangaScene");
  }
}

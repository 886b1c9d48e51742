/*
 * Controls the living room view, with taps that open the "HandLight" and "Tel" details and a ghost
 * that appears after the telephone button is picked up. On each activation it clears
 * "BatteryLidOpen" and syncs visuals from flags. Tapping the ghost sets "OnClickGhost", fades it
 * out over one second and calls ChangeImagesByFlag by name 1.2 seconds later to deactivate it.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 部屋1（リビング）
/// </summary>
public class Room1Controller : LayoutController {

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

    UserData.isDetail = false;

    ObjectController.GetAllGameObject(gameObject);
    roomGO = ObjectController.ObjectGO;
    
    ObjectController.HideDictionary();

    gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    gameManager.SetArrow("LR");

    //=====================================================

    ClickEvent.SetOnClickEvent(roomGO["HandLight"], () => {
      gameManager.ShowDetail("HandLight");
    });

    ClickEvent.SetOnClickEvent(roomGO["Tel"], () => {
      gameManager.ShowDetail("Tel");
    });

    ClickEvent.SetOnClickEvent(roomGO["Ghost"], () => {
      OnClickGhost();
    });

    ClickEvent.SetOnClickEvent(roomGO["WindowCollider"], () => {
      gameManager.ShowTapText("OnClickWindow");
    });

    ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => {
      gameManager.ShowTapText("OnClickWhiteCatR1");
    });

    // Resetting this flag here means the hand light detail, when opened again, does not move its
    // lid to the open position.
    UserData.SetFlag("BatteryLidOpen", false);

    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// 画像の変更
  /// </summary>
  private void ChangeImagesByFlag() {

    if (UserData.GetFlag("GetItemHandLight")) {
      roomGO["HandLight"].SetActive(false);
    }

    // The "OnClickGhost" check below runs after this one, so once the ghost has been tapped it
    // stays hidden.
    if (UserData.GetFlag("GetItemButtonTel")) {
      roomGO["Ghost"].SetActive(true);
    }

    if (UserData.GetFlag("OnClickGhost")) {
      roomGO["Ghost"].SetActive(false);
    }

    // The white cat leaves this room at the same point the ghost appears.
    if (UserData.GetFlag("GetItemButtonTel")) {
      roomGO["WhiteCat"].SetActive(false);
    }
  }

  /*====================================================================*/
  private void OnClickGhost() {

    UserData.SetFlag("OnClickGhost", true);
    roomGO["Ghost"].GetComponent<SpriteRenderer>().DOFade(0, 1);
    // The 1.2 second delay waits past the one second fade before the ghost is switched off.
    Invoke("ChangeImagesByFlag", 1.2f);
  }

  /*====================================================================*/
}

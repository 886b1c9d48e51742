/*
 * Drives the bookshelf close-up: on activation it fetches the part dictionary, wires the close
 * button and the shelf button, then syncs visuals from saved flags. A tap on the button only takes
 * effect once the "UseItemSpanner" flag is set; it then records "ButtonPush" and swaps the button
 * for its pressed version via ChangeImagesByFlag, which also restores that state on every later
 * visit.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 詳細：本棚
/// </summary>
public class DetailBookShelfController : LayoutController {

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
    // Keys used below, such as "ButtonBatsu" and "Button", must be present in this dictionary or
    // the indexer throws KeyNotFoundException.
    roomGO = ObjectController.ObjectGO;

    ObjectController.HideDictionary();

    gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    gameManager.SetArrow("");

    //=====================================================

    ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
      gameManager.HideDetail();
      Sound.PlaySE("pyoko");
    });

    ClickEvent.SetOnClickEvent(roomGO["Button"], () => {
      ButtonPush();
    });

    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// 画像の変更
  /// </summary>
  private void ChangeImagesByFlag() {

    // Only ever switches toward the pressed look; no branch reactivates "Button".
    if (UserData.GetFlag("ButtonPush")) {
      roomGO["Button"].SetActive(false);
      roomGO["ButtonPush"].SetActive(true);
    }
  }

  /*====================================================================*/
  private void ButtonPush() {

    if (!UserData.GetFlag("UseItemSpanner")) {
      gameManager.ShowTapText("PlateRemoveBefore");
      return;
    }

    UserData.SetFlag("ButtonPush", true);
    Sound.PlaySE("switch");
    ChangeImagesByFlag();
  }
}

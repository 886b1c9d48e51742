/*
 * Handles the hand light close-up, a short timed sequence that ends with the hand light item in
 * the inventory. Tapping the closed lid slides it up and sets "BatteryLidOpen"; tapping the
 * opening with the battery selected consumes it, sets "UseItemBattery" and isAnimation, and shows
 * the battery and "Shine". Half a second later BatteryLidClose slides the lid back, and a second
 * after that GetItemHandLight hands over the item and clears isAnimation, unless a tap on "Shine"
 * already did so.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 詳細：防犯灯
/// </summary>
public class DetailHandLightController : LayoutController {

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

      // While isAnimation is true, set in UseItemBattery and cleared in GetItemHandLight, the
      // close button does nothing.
      if (UserData.isAnimation) {
        return;
      }

      gameManager.HideDetail();
      Sound.PlaySE("pyoko");
    });

    ClickEvent.SetOnClickEvent(roomGO["BatteryClose"], () => {
      BatteryLidOpen();
    });

    ClickEvent.SetOnClickEvent(roomGO["BatteryOpen"], () => {
      UseItemBattery();
    });

    ClickEvent.SetOnClickEvent(roomGO["Shine"], () => {
      GetItemHandLight();
    });

    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// 画像の変更
  /// </summary>
  private void ChangeImagesByFlag() {

    if (UserData.GetFlag("BatteryLidOpen")) {
      // Restores an opened lid to y = 1, the same spot the open tween targets, keeping its z
      // unchanged.
      roomGO["BatteryClose"].transform.localPosition = new Vector3(0, 1, roomGO["BatteryClose"].transform.localPosition.z);
    }

    if (UserData.GetFlag("UseItemBattery")) {
      roomGO["BatteryOpen"].SetActive(false);
      roomGO["Battery"].SetActive(true);

      // "Shine" becomes tappable here, giving an earlier path to GetItemHandLight than the timed
      // call.
      roomGO["Shine"].SetActive(true);
    }

    if (UserData.GetFlag("GetItemHandLight")) {
      roomGO["HandLight"].SetActive(false);
      roomGO["Shine"].SetActive(false);
    }
  }

  /*====================================================================*/
  private void BatteryLidOpen() {

    // Once the battery is in, a tap no longer reopens the lid.
    if (UserData.GetFlag("UseItemBattery")) {
      return;
    }

    UserData.SetFlag("BatteryLidOpen", true);

    roomGO["BatteryClose"].transform.DOLocalMove(new Vector3(0, 1, roomGO["BatteryClose"].transform.localPosition.z), 0.5f);
  }

  /*====================================================================*/
  private void BatteryLidClose() {

    UserData.SetFlag("BatteryLidOpen", false);
    roomGO["BatteryClose"].transform.DOLocalMove(new Vector3(0, 0, roomGO["BatteryClose"].transform.localPosition.z), 0.5f);

    // Calls GetItemHandLight by name one second after the 0.5 second close tween starts.
    Invoke("GetItemHandLight", 1f);
  }

  /*====================================================================*/
  private void UseItemBattery() {

    if (UserData.selectedItem != (int)UserData.Item.Battery) {
      gameManager.ShowTapText("UseItemBatteryBefore");
      return;
    }

    gameManager.UseItem(false);

    UserData.SetFlag("UseItemBattery", true);
    gameManager.ShowTapText("UseItemBattery");

    // Set before ChangeImagesByFlag and the timed close, and cleared only when the hand light is
    // handed over.
    UserData.isAnimation = true;

    ChangeImagesByFlag();

    Invoke("BatteryLidClose", 0.5f);
  }

  /*====================================================================*/
  public void GetItemHandLight() {

    // A tap on the shine may already have handed the light over before the timed call.
    if (UserData.GetFlag("GetItemHandLight")) {
      return;
    }

    gameManager.GetItem((int)UserData.Item.HandLight, true);
    UserData.SetFlag("GetItemHandLight", true);
    gameManager.ShowTapText("GetItemHandLight");

    UserData.isAnimation = false;

    ChangeImagesByFlag();
  }
}

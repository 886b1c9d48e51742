/*
 * Runs the main play scene: it collects the scene's UI objects by name, loads the sprite atlases,
 * puts the player in a room, and then reacts to room arrows, item bag taps, detail views, tap text
 * and popups. Each room, detail view and popup is built from a prefab under Resources and parented
 * under one of the room, detail, detail2 or popup holders. Every change to room or detail runs
 * inside a BlackOutController fade. Bag contents, the current room and mode flags live in
 * UserData, so they survive trips to the hint and game over scenes. The static isPushReload flag,
 * cleared by Update after 0.7 seconds, keeps arrow and hint presses from firing twice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Analytics;
using com.norriria.gameworks;

public class GameManager : LayoutController {
  public GameObject room;
  public GameObject detail;
  public GameObject detail2;
  public GameObject popup;
  /// <summary>
  /// Maps UI object names such as "LeftButton" or "Item_3" to their objects. It is filled from
  /// ObjectController in OnActiveLayout, and every lookup by name in this class depends on that.
  /// </summary>
  public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();
  /// <summary>
  /// Only indexes 1 to maxItemCount are wired up, so the array needs at least maxItemCount + 1
  /// entries; index 0 is never read.
  /// </summary>
  public Button[] itemButton;
  public ItemSetting itemSetting;
  public ItemSettingBase itemData;
  public TapTextSetting tapTextSetting;
  public TapTextSettingBase tapTextData;
  TextMeshProUGUI normalTapTM;
  TextMeshProUGUI iconTapTM;
  TextMeshProUGUI roomNameTM;
  /// <summary>
  /// Indexed directly by UserData.nowRoomNumber, so it needs an entry for every room number that
  /// can be reached.
  /// </summary>
  string[] roomName = { "玄关", "接待", "走廊", "候诊室", "通路", "病室左", "病室正面", "病室右", "院长室左", "院长室正面", "院长室右", "隐藏房间" };
  public static AtlasSprite atlasSprite0;
  public static AtlasSprite atlasSprite1;
  public static AtlasSprite atlasSprite2;
  public static AtlasSprite atlasSprite3;
  public static AtlasSprite atlasSprite4;
  public static AtlasSprite iconAtlasSprite;
  /// <summary>
  /// Working copy of the saved "ItemCount" value; it is reread from UserData before each change and
  /// written back right after.
  /// </summary>
  int itemCount;
  /// <summary>
  /// Item number that the get-item popup is meant to show; it is set just before OpenPopup is
  /// called.
  /// </summary>
  public int popItemNumber;
  /// <summary>
  /// While true, OpenPopup does nothing. GetItem clears it at the end, so setting it just before
  /// GetItem silences a single pickup.
  /// </summary>
  public bool notShowPopup;
  /// <summary>
  /// Id of the first entry in the current tap text chain; continuation ids are built from it.
  /// </summary>
  string baseId;
  /// <summary>
  /// Index of the continuation entry being shown; it goes back to 0 when the chain ends.
  /// </summary>
  int tapTextCount;
  /// <summary>
  /// Seconds left before a button press is accepted again after isPushReload was set.
  /// </summary>
  float pastTime = 0.7f;
  int maxItemCount = 6;

  public override IEnumerator OnActiveLayout() {
    UserData.SetFlag("GameStart", true);

    Sound.StopAllSound();
    Sound.PlayBGM("game");

    // Must run before any GO lookup, because the dictionary it fills is taken over here and used
    // by everything below.
    ObjectController.GetAllGameObject(GameObject.Find("CanvasUI"));
    GO = ObjectController.ObjectGO;
    ObjectController.HideDictionary();
    atlasSprite0 = new AtlasSprite("Images/Common_Texture");
    atlasSprite1 = new AtlasSprite("Images/Room_Texture1");
    atlasSprite2 = new AtlasSprite("Images/Room_Texture2");
    atlasSprite3 = new AtlasSprite("Images/Room_Texture3");
    atlasSprite4 = new AtlasSprite("Images/Room_Texture4");
    iconAtlasSprite = new AtlasSprite("Images/Item_Texture");
    normalTapTM = GO["NText"].GetComponent<TextMeshProUGUI>();
    iconTapTM = GO["IText"].GetComponent<TextMeshProUGUI>();
    roomNameTM = GO["RoomName"].GetComponent<TextMeshProUGUI>();

    // Each button gets its own slot number, so slot i in UserData matches itemButton[i].
    for (int i = 1; i <= maxItemCount; i++) {
      AddButtonEvent(itemButton[i], i);
    }

    //チュートリアルまだ途中の場合
    if (!UserData.GetFlag("TutorialFinish")) {
      OpenPopupTutorial();
    }

    // FirstRoom has to decide the room number before SetRoom builds it, and the bag is drawn only
    // after the icon atlas exists.
    FirstRoom();
    SetRoom();
    SetItemBagImage();

    // showHintCount is raised by each visit to the hint scene; once it reaches
    // GameAdManager.InstCounter an interstitial plays and the count starts again at zero.
    if (UserData.GetInt("showHintCount") >= GameAdManager.InstCounter) {
      GameAdManager.Instance.ShowInterstitial();
      UserData.SetInt("showHintCount", 0);
    }

    GameAdManager.Instance.ShowBanner();

    yield return null;
  }

  void Update() {
    // While isPushReload is set, the 0.7 second timer counts down; at zero it is reset for the
    // next use and presses are accepted again.
    if (isPushReload) {
      pastTime -= Time.deltaTime;
      if (pastTime < 0) {
        pastTime = 0.7f;
        isPushReload = false;
      }
    }

    // A pause raises the "pause" flag; handling it here shows an interstitial once PausedCount
    // reaches InstCounter, and the flag is cleared so this runs once per pause.
    if (UserData.GetFlag("pause")) {
      if (UserData.GetInt("PausedCount") >= GameAdManager.InstCounter) {
        GameAdManager.Instance.ShowInterstitial();
        UserData.SetInt("PausedCount", 0);
      }

      UserData.SetFlag("pause", false);
    }
  }

  /// <summary>
  /// On return from the hint scene (IsHint) or a game over continue, the saved room is kept and the
  /// flag is consumed; any other start goes to room 1.
  /// </summary>
  void FirstRoom() {
    if (UserData.GetFlag("IsHint")) {
      UserData.SetFlag("IsHint", false);
      return;
    }

    if (UserData.GetFlag("GameOverContinue")) {
      UserData.SetFlag("GameOverContinue", false);
      return;
    }

    UserData.nowRoomNumber = 1;
  }

  void SetRoom() {
    // The prefab path comes from the room number; room 3, for example, loads "Prefabs/Room3/Room3"
    // and places it under the room holder.
    GameObject go = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Room" + UserData.nowRoomNumber)) as GameObject;
    go.transform.SetParent(room.transform, false);

    roomNameTM.text = roomName[UserData.nowRoomNumber];
  }

  public void ChangeRoom(int _roomNumber) {
    // The old room is removed and the new one built while the screen is black, so the swap is
    // never seen.
    BlackOutController.ToBlack(() => {
      //次に遷移させたい部屋に合わせて画像削除
      for (int count = room.transform.childCount, n = 0; n < count; n++) {
        Transform child = room.transform.GetChild(n);
        Destroy(child.gameObject);
      }

      UserData.nowRoomNumber = _roomNumber;

      // Clears any animation lock left by the old room; while it is set, arrow and bag input is
      // ignored.
      UserData.isAnimation = false;

      //次の部屋を生成
      SetRoom();

      BlackOutController.FromBlack();
    });
  }

  public void ShowDetail(string _detailName) {
    BlackOutController.ToBlack(() => {
      for (int count = detail.transform.childCount, n = 0; n < count; n++) {
        Transform child = detail.transform.GetChild(n);
        Destroy(child.gameObject);
      }
      GameObject go = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;
      go.transform.SetParent(detail.transform, false);

      BlackOutController.FromBlack();
    });
  }

  /// <summary>
  /// Adds a second detail layer under detail2 without removing the layer already under detail,
  /// which HideDetail2 later restores.
  /// </summary>
  public void ShowDetailPop(string _detailName) {
    BlackOutController.ToBlack(() => {
      GameObject go = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;
      go.transform.SetParent(detail2.transform, false);

      BlackOutController.FromBlack();
    });
  }

  /// <summary>
  /// Clears the detail view and rebuilds the current room from its prefab, then ends detail mode
  /// and closes any open tap text.
  /// </summary>
  public void HideDetail() {
    BlackOutController.ToBlack(() => {
      for (int count = detail.transform.childCount, n = 0; n < count; n++) {
        Transform child = detail.transform.GetChild(n);
        Destroy(child.gameObject);
      }

      for (int count = room.transform.childCount, n = 0; n < count; n++) {
        Transform child = room.transform.GetChild(n);
        Destroy(child.gameObject);
      }

      SetRoom();

      UserData.isDetail = false;

      HideTapText();

      BlackOutController.FromBlack();
    });
  }

  public void HideDetail2() {
    BlackOutController.ToBlack(() => {
      for (int count = detail2.transform.childCount, n = 0; n < count; n++) {
        Transform child = detail2.transform.GetChild(n);
        Destroy(child.gameObject);
      }

      // Unity names copies "Name(Clone)", so cutting at '(' gives back the prefab name;
      // "Detail_Desk(Clone)" becomes "Detail_Desk". The detail holder must still have a child
      // here.
      string prefabName = detail.transform.GetChild(0).name.Split('(')[0];

      for (int count = detail.transform.childCount, n = 0; n < count; n++) {
        Transform child = detail.transform.GetChild(n);
        Destroy(child.gameObject);
      }

      // The first-level detail is rebuilt from a fresh prefab copy rather than kept, so it comes
      // back in its starting state for that prefab.
      GameObject go = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/" + prefabName)) as GameObject;
      go.transform.SetParent(detail.transform, false);

      UserData.isDetail2 = false;

      HideTapText();

      BlackOutController.FromBlack();
    });
  }

  /// <summary>
  /// どこにいけるかを表示する処理
  /// </summary>
  /// <param name="_arrow">ボタンキー　L:左　R:右　LR：左と右　B:下　BL：下と左　BR：下と右　A：全部　N：なし</param>
  public void SetArrow(string _arrow = "") {
    // In normal room view the code picks the set of arrows; a code it does not know leaves the
    // three arrows as they were.
    if (!UserData.isDetail) {
      switch (_arrow) {
        case "L": //左ボタンのみ
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(false);
          break;
        case "R": //右ボタンのみ
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(false);
          break;
        case "LR": //左と右のボタンのみ
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(false);
          break;
        case "BL": //左と下のボタンのみ
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(true);
          break;
        case "BR": //右と下のボタンのみ
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(true);
          break;
        case "A": //すべてのボタン
          GO["LeftButton"].SetActive(true);
          GO["RightButton"].SetActive(true);
          GO["DownButton"].SetActive(true);
          break;
        case "B": //下ボタンのみ
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(true);
          break;
        case "N": //すべてのボタンを非表示
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(false);
          break;
      }
    } else if (UserData.isDetail) {
      switch (_arrow) {
        case "N": //すべてのボタンを非表示
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(false);
          break;
        default:  //下ボタンのみ
          GO["LeftButton"].SetActive(false);
          GO["RightButton"].SetActive(false);
          GO["DownButton"].SetActive(true);
          break;
      }
    } else if (UserData.isDetail2) {
      GO["LeftButton"].SetActive(false);
      GO["RightButton"].SetActive(false);
      GO["DownButton"].SetActive(true);
    }
    // The arrow holder is shown whatever code was passed.
    GO["ArrowButton"].SetActive(true);
  }

  /// <summary>
  /// アイテム取得し保存する処理
  /// </summary>
  /// <param name="_itemNumber">アイテムの番号</param>
  /// <param name="_showPopup">ポップアップ画像を呼び出すか</param>
  public void GetItem(int _itemNumber, bool _showPopup = true) {
    // Stored before the bag is searched, so the popup shows this item even when the bag is full.
    popItemNumber = _itemNumber;

    // Fills the lowest empty slot. If all six slots are taken, nothing is stored and the full-bag
    // popup shows.
    for (int i = 1; i <= maxItemCount; i++) {
      if (UserData.GetItemNumber(i) == 0) {
        UserData.SetItemNumber(i, _itemNumber);
        itemCount = UserData.GetInt("ItemCount");
        itemCount++;
        UserData.SetInt("ItemCount", itemCount);

        if (_showPopup) {
          OpenPopup();
        }
        SetItemBagImage();
        break;
      }

      if (i == maxItemCount) {
        IsItemMax();
      }
    }

    // With six slots, reaching maxItemCount means no further pickup fits until LostItem frees a
    // slot.
    notShowPopup = false;
    // ItemMax is set only when the count is exactly maxItemCount.
    if (UserData.GetInt("ItemCount") == maxItemCount) {
      UserData.SetFlag("ItemMax", true);
    }
  }

  /// <summary>
  /// アイテム取得可能個数の上限の場合
  /// </summary>
  public void IsItemMax() {
    GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_ItemMax")) as GameObject;
    go.transform.SetParent(popup.transform, false);
  }

  /// <summary>
  /// アイテム使用した時の処理
  /// </summary>
  /// <param name="keepItem">アイテムを残すか</param>
  public void UseItem(bool keepItem = false) {
    // With nothing selected there is nothing to use.
    if (UserData.selectedItem == 0) {
      return;
    }

    // false takes the item out of the bag, and true only clears the selection.
    if (!keepItem) {
      LostItem(UserData.selectedItem);
    } else {
      UserData.selectedItem = 0;
      SetItemBagImage();
    }
  }

  /// <summary>
  /// アイテムロスト
  /// </summary>
  /// <param name="itemNumber">アイテムの番号</param>
  public void LostItem(int itemNumber) {
    // Only the first slot holding this number is cleared, and the count is lowered only when a
    // match is found.
    for (int i = 1; i <= maxItemCount; i++) {
      if (itemNumber == UserData.GetItemNumber(i)) {
        UserData.SetItemNumber(i, 0);
        itemCount = UserData.GetInt("ItemCount");
        itemCount--;
        UserData.SetInt("ItemCount", itemCount);
        break;
      }
    }

    // ItemMax and the selection are cleared even if the item was not in the bag.
    UserData.SetFlag("ItemMax", false);
    UserData.selectedItem = 0;
    SetItemBagImage();
  }

  /// <summary>
  /// アイテムバッグに合ったアイテム画像を表示
  /// </summary>
  void SetItemBagImage() {
    // Redraws all six slots from UserData: empty slots hide both icon and highlight, and filled
    // slots load the icon from the item settings.
    for (int i = 1; i <= maxItemCount; i++) {
      if (UserData.GetItemNumber(i) == 0) {
        GO["Item_" + i].SetActive(false);
        GO["ItemSelect_" + i].SetActive(false);
      } else {
        itemData = itemSetting.GetItemData(UserData.GetItemNumber(i));
        GO["Item_" + i].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(itemData.itemImage);
        GO["Item_" + i].GetComponent<Image>().SetNativeSize();
        GO["Item_" + i].SetActive(true);

        // The highlight follows the item number, so two slots holding the same number would both
        // be highlighted.
        if (UserData.GetItemNumber(i) == UserData.selectedItem) {
          GO["ItemSelect_" + i].SetActive(true);
        } else {
          GO["ItemSelect_" + i].SetActive(false);
        }
      }
    }
  }

  void AddButtonEvent(Button _button, int _buttonNumber) {
    // The lambda captures this call's own _buttonNumber, so each button reports its own slot.
    _button.onClick.AddListener(() => OnClickItemBag(_buttonNumber));
  }

  /// <summary>
  /// Tapping an empty slot clears the selection. Tapping a filled slot selects it, and tapping the
  /// slot that is already selected opens that item's popup.
  /// </summary>
  private void OnClickItemBag(int _buttonNumber) {
    if (UserData.isAnimation) {
      return;
    }

    if (UserData.GetItemNumber(_buttonNumber) == 0) {
      UserData.selectedItem = 0;
      SetItemBagImage();
      return;
    }

    if (UserData.GetItemNumber(_buttonNumber) == UserData.selectedItem) {
      popItemNumber = UserData.selectedItem;
      OpenPopup();
    } else {
      UserData.selectedItem = UserData.GetItemNumber(_buttonNumber);
    }

    SetItemBagImage();
  }

  /// <summary>
  /// ItemGetポップアップ呼び出し
  /// </summary>
  public void OpenPopup() {
    if (notShowPopup) {
      return;
    }

    // Any open popup is removed first, so only one popup is on screen at a time.
    HidePopup();

    GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_GetItem")) as GameObject;
    go.transform.SetParent(popup.transform, false);

    UserData.showPopup = true;
  }

  /// <summary>
  /// Tutorialポップアップ呼び出し
  /// </summary>
  public void OpenPopupTutorial() {
    GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
    go.transform.SetParent(popup.transform, false);

    UserData.showPopup = true;
  }

  /// <summary>
  /// ポップアップ閉じる
  /// </summary>
  public void HidePopup() {
    for (int count = popup.transform.childCount, n = 0; n < count; n++) {
      Transform child = popup.transform.GetChild(n);
      Destroy(child.gameObject);
    }
    UserData.showPopup = false;
  }

  /// <summary>
  /// テキストを表示する
  /// </summary>
  /// <param name="_textId">TextIdの名前</param>
  public void ShowTapText(string _textId) {
    // The entry's id is kept in baseId, so HideTapText can go on to its continuation entries.
    tapTextData = tapTextSetting.GetTapTextData(_textId);
    baseId = _textId;

    // An entry with no icon name uses the plain text layout; one with an icon uses the layout that
    // shows the icon sprite.
    if (tapTextData.iconImage == string.Empty) {
      normalTapTM.text = tapTextData.text;
      GO["NormalText"].SetActive(true);
      GO["IconText"].SetActive(false);
      GO["TextArea"].SetActive(true);
    } else {
      iconTapTM.text = tapTextData.text;
      GO["Icon"].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(tapTextData.iconImage);
      GO["Icon"].GetComponent<Image>().SetNativeSize();
      GO["IconText"].SetActive(true);
      GO["NormalText"].SetActive(false);
      GO["TextArea"].SetActive(true);
    }

    if (tapTextData.se != string.Empty) {
      Sound.PlaySE(tapTextData.se);
    }
  }

  /// <summary>
  /// TextAreaが開いていたら閉じる処理
  /// </summary>
  public void HideTapText() {
    // Does nothing when no text is open, so HideDetail can call it without checking.
    if (!GO["TextArea"].activeSelf) {
      return;
    }

    HidePopup();

    // While the shown entry is marked as continuing, each close moves on to the next part and the
    // box stays open; only a final entry closes it.
    if (tapTextData.continuation) {
      tapTextCount++;
      ChangeTapText(baseId);
      return;
    } else {
      tapTextCount = 0;
      GO["TextArea"].SetActive(false);
    }
  }

  /// <summary>
  /// テキストが連続してあるとき、表示を変える
  /// </summary>
  /// <param name="_baseId">元ID</param>
  public void ChangeTapText(string _baseId) {
    // The ids follow a fixed pattern: with base id "Desk", the first continuation is
    // "DeskContinuation1" and the second "DeskContinuation2".
    string id = _baseId + "Continuation" + tapTextCount;

    tapTextData = tapTextSetting.GetTapTextData(id);

    if (tapTextData.iconImage == string.Empty) {
      normalTapTM.text = tapTextData.text;
      GO["NormalText"].SetActive(true);
      GO["IconText"].SetActive(false);
    } else {
      iconTapTM.text = tapTextData.text;
      GO["Icon"].GetComponent<Image>().sprite = iconAtlasSprite.GetSprite(tapTextData.iconImage);
      GO["Icon"].GetComponent<Image>().SetNativeSize();
      GO["IconText"].SetActive(true);
      GO["NormalText"].SetActive(false);
    }

    if (tapTextData.se != string.Empty) {
      Sound.PlaySE(tapTextData.se);
    }
  }

  /// <summary>
  /// ゲームオーバーにする
  /// </summary>
  public void SetGameOver() {
    ChangeScene("GameOverScene");
  }

  /// <summary>
  /// Presses are ignored while a popup is open, during the press cooldown, during an animation or
  /// during a fade.
  /// </summary>
  public void OnClickHintButton() {
    if (UserData.showPopup) {
      return;
    }

    if (isPushReload) {
      return;
    }

    if (UserData.isAnimation) {
      return;
    }

    if (BlackOutController.isBlackOuting) {
      return;
    }

    isPushReload = true;
    Sound.PlaySE("pyoko");
    ChangeScene("HintScene");
  }

  public void OnClickLeftButton() {
    if (UserData.showPopup) {
      return;
    }

    if (isPushReload) {
      return;
    }

    if (UserData.isAnimation) {
      return;
    }

    if (BlackOutController.isBlackOuting) {
      return;
    }

    isPushReload = true;
    Sound.PlaySE("pyoko");
    // Room numbers to the left and right are consecutive, so from room 5 the left arrow goes to
    // room 4.
    UserData.nowRoomNumber -= 1;
    ChangeRoom(UserData.nowRoomNumber);
  }

  public void OnClickRightButton() {
    if (UserData.showPopup) {
      return;
    }

    if (isPushReload) {
      return;
    }

    if (UserData.isAnimation) {
      return;
    }

    if (BlackOutController.isBlackOuting) {
      return;
    }

    isPushReload = true;
    Sound.PlaySE("pyoko");
    UserData.nowRoomNumber += 1;

    ChangeRoom(UserData.nowRoomNumber);
  }

  public void OnClickDownButton() {
    if (UserData.showPopup) {
      return;
    }

    if (isPushReload) {
      return;
    }

    if (UserData.isAnimation) {
      return;
    }

    if (BlackOutController.isBlackOuting) {
      return;
    }

    isPushReload = true;
    Sound.PlaySE("pyoko");

    // Closing a view comes first, from the innermost layer out: detail2 if open, otherwise the
    // first detail. Only in room view does the down arrow change room.
    if (UserData.isDetail && !UserData.isDetail2) {
      HideDetail();
      HidePopup();
    } else if (UserData.isDetail2) {
      HideDetail2();
    } else if (UserData.nowRoomNumber == 4) {
      UserData.nowRoomNumber = 2;
      ChangeRoom(UserData.nowRoomNumber);
    } else if (UserData.nowRoomNumber == 6) {
      UserData.nowRoomNumber = 4;
      ChangeRoom(UserData.nowRoomNumber);
    } else if (UserData.nowRoomNumber == 9) {
      UserData.nowRoomNumber = 4;
      ChangeRoom(UserData.nowRoomNumber);
    } else if (UserData.nowRoomNumber == 11) {
      UserData.nowRoomNumber = 10;
      ChangeRoom(UserData.nowRoomNumber);
    }
  }

  /// <summary>
  /// Static, so the cooldown is shared by every press handler; Update is what clears it.
  /// </summary>
  public static bool isPushReload = false;
}

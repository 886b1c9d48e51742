/*
 * Runs the hint scene: it works out which puzzle stage the player is at from the progress flags in
 * UserData and offers three levels of help for that stage. The first hint is always shown. The
 * second hint and the answer start locked and ask for a video; when GameAdManager.watchVideo turns
 * true, Update unlocks the level saved in buttonName and shows it. Unlocks are kept per stage in
 * UserData, so they stay open on later visits. Entering the scene sets IsHint and raises
 * showHintCount, which the game scene reads on return to keep the player's room and time its
 * interstitial ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using TMPro;

public class HintManager : LayoutController {
  AtlasSprite atlasSprite;
  HintSettingBase hintData;
  HintSetting hintSetting;
  string buttonName;
  int hintCount = 18;

  public GameObject popup;
  Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();

  /// <summary>
  /// The checks run in story order and the first one that matches wins. For example, with
  /// UseItemPliers set but MedicineBoxKeyQuestClear not yet set, the result is stage 2.
  /// </summary>
  int showHintNumber() {
    if (!UserData.GetFlag("UseItemPliers")) {   // 霧状の縛り
      return 1;
    }

    if (UserData.GetFlag("UseItemPliers") && !UserData.GetFlag("MedicineBoxKeyQuestClear")) {   // 縛り 小さな鍵
      return 2;
    }

    if (UserData.GetFlag("MedicineBoxKeyQuestClear") && !UserData.GetFlag("SwitchChange")) {    // 問診室 スイッチ
      return 3;
    }

    if (UserData.GetFlag("SwitchChange") && !UserData.GetFlag("DeskQuestClear")) {    // 接待 机 鍵
      return 4;
    }

    if (UserData.GetFlag("DeskQuestClear") && !UserData.GetFlag("ClockQuestClear")) {    // 椅子
      return 5;
    }

    if (UserData.GetFlag("ClockQuestClear") && !UserData.GetFlag("GetItemTweezers")) {   // 時計　ピンセット
      return 6;
    }

    if (UserData.GetFlag("GetItemTweezers") && !UserData.GetFlag("MirrorQuestClear")) {    // 鏡
      return 7;
    }

    if (UserData.GetFlag("MirrorQuestClear") && !UserData.GetFlag("GetItemDoctorOfficeKey")) {    // 医務室の鍵
      return 8;
    }

    if (UserData.GetFlag("GetItemDoctorOfficeKey") && !UserData.GetFlag("GetItemButtonTel")) {     // スイッチ 左から１
      return 9;
    }

    if (UserData.GetFlag("GetItemButtonTel") && !UserData.GetFlag("GetItemButtonRed")) {    // スイッチ 赤 左から２
      return 10;
    }

    if (UserData.GetFlag("GetItemButtonRed") && !UserData.GetFlag("GetItemButtonGreen")) {    // スイッチ 緑 左から３
      return 11;
    }

    if (UserData.GetFlag("GetItemButtonGreen") && !UserData.GetFlag("RightBoxQuestClear")) {     // 右箱
      return 12;
    }

    if (UserData.GetFlag("RightBoxQuestClear") && !UserData.GetFlag("VisitRoom11")) {     // 隠し部屋行き
      return 13;
    }

    if (UserData.GetFlag("VisitRoom11") && !UserData.GetFlag("GetItemHammer")) {   // 資料室　金庫鍵 木箱
      return 14;
    }

    if (UserData.GetFlag("GetItemHammer") && !UserData.GetFlag("KeyOpen")) {     // 問診室 ロッカー
      return 15;
    }

    if (UserData.GetFlag("KeyOpen") && !UserData.GetFlag("SafeQuestClear")) {   // 資料室 金庫クリア
      return 16;
    }

    if (UserData.GetFlag("SafeQuestClear") && !UserData.GetFlag("UseItemLiquor")) {    // 隠し部屋 
      return 17;
    }

    if (UserData.GetFlag("UseItemLiquor") && !UserData.GetFlag("GameClear")) {    // 隠し部屋 
      return 18;
    }

    // Once every checked flag is set, the last stage stays in use.
    return 18;
  }
  public override IEnumerator OnActiveLayout() {
    ObjectController.GetAllGameObject(GameObject.Find("Canvas"));
    GO = ObjectController.ObjectGO;
    ObjectController.HideDictionary();

    // Read by the game scene to keep the current room rather than going back to room 1.
    UserData.SetFlag("IsHint", true);
    atlasSprite = new AtlasSprite("Images/GameUI_Texture");

    int showHintCount = UserData.GetInt("showHintCount");
    showHintCount++;
    UserData.SetInt("showHintCount", showHintCount);

    hintSetting = GameObject.Find("HintSetting").GetComponent<HintSetting>();

    SetHintMenu();

    AdController.HideCompanyBanner();

    yield return null;
  }

  void Update() {
    // Polled every frame, because the end of a video is only reported through this static flag.
    if (!GameAdManager.watchVideo) {
      return;
    }

    MovieFinishAction();
  }

  void SetHintMenu() {
    hintData = hintSetting.GetHintData(showHintNumber());

    // Flags are keyed by stage, so stage 7 uses "HintSecondOpen_7" and unlocking one stage does
    // not unlock another.
    if (!UserData.GetFlag("HintSecondOpen_" + showHintNumber())) {
      GO["ButtonHintSecond"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseBefore");
      GO["KeyHint"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyBefore");
    } else {
      GO["ButtonHintSecond"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseAfter");
      GO["KeyHint"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyAfter");
    }

    if (!UserData.GetFlag("AnswerOpen_" + showHintNumber())) {
      GO["ButtonAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseBefore");
      GO["KeyAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyBefore");
    } else {
      GO["ButtonAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuBaseAfter");
      GO["KeyAnswer"].GetComponent<Image>().sprite = atlasSprite.GetSprite("HintMenuKeyAfter");
    }

    GameAdManager.Instance.RemoveBanner();
  }

  /// <summary>
  /// 一段目ヒントを表示するための処理
  /// </summary>
  void SetHintFirst() {
    hintData = hintSetting.GetHintData(showHintNumber());
    GO["TextFirst"].GetComponent<TextMeshProUGUI>().text = hintData.hintFirst;
    GameAdManager.Instance.ShowBanner();

    Analytics.CustomEvent("HintFirst", new Dictionary<string, object> { { "HintFirst", showHintNumber() } });
  }

  /// <summary>
  /// 二段目ヒントを表示するための処理
  /// </summary>
  void SetHintSecond() {
    hintData = hintSetting.GetHintData(showHintNumber());
    GO["TextSecond"].GetComponent<TextMeshProUGUI>().text = hintData.hintSecond;

    AdController.HideRectangleBanner();
    AdController.ShowBottomBanner();

    Analytics.CustomEvent("HintSecond", new Dictionary<string, object> { { "HintSecond", showHintNumber() } });
  }

  /// <summary>
  /// 答えを表示するための処理
  /// </summary>
  void SetAnswer() {
    hintData = hintSetting.GetHintData(showHintNumber());
    GO["TextAnswer"].GetComponent<TextMeshProUGUI>().text = hintData.answer;

    // Only stages 8 and 14 have an answer picture, named by stage, such as "ImageAnswer8".
    if (showHintNumber() == 8 || showHintNumber() == 14) {
      GO["ImageAnswer" + showHintNumber()].SetActive(true);
    }

    GameAdManager.Instance.ShowBanner();

    Analytics.CustomEvent("Answer", new Dictionary<string, object> { { "Answer", showHintNumber() } });
  }

  void OpenPopupShowMovie() {
    GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_ShowMovie")) as GameObject;
    go.transform.SetParent(popup.transform, false);
  }

  void OpenPopupNoMovie() {
    GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_NoMovie")) as GameObject;
    go.transform.SetParent(popup.transform, false);
  }

  /// <summary>
  /// buttonName records which locked level asked for the video, so the matching level is unlocked
  /// and opened.
  /// </summary>
  void MovieFinishAction() {
    if (buttonName == "Hint") {
      UserData.SetFlag("HintSecondOpen_" + showHintNumber(), true);
      ShowHintSecond();
    } else if (buttonName == "Answer") {
      UserData.SetFlag("AnswerOpen_" + showHintNumber(), true);
      ShowAnswer();
    }
    SetHintMenu();
    // The flag is cleared so the unlock runs only once per video.
    GameAdManager.watchVideo = false;
  }

  /// <summary>
  /// メニューを表示する
  /// </summary>
  public void ShowHintMenu() {
    GO["HintMenu"].SetActive(true);
    GO["HintFirst"].SetActive(false);
    GO["HintSecond"].SetActive(false);
    GO["Answer"].SetActive(false);

    SetHintMenu();
  }

  /// <summary>
  /// 一段目ヒントを表示する
  /// </summary>
  public void ShowHintFirst() {
    GO["HintMenu"].SetActive(false);
    GO["HintFirst"].SetActive(true);
    GO["HintSecond"].SetActive(false);
    GO["Answer"].SetActive(false);

    SetHintFirst();
  }

  /// <summary>
  /// 二段目ヒントを表示する
  /// </summary>
  public void ShowHintSecond() {
    // While locked, the video offer is shown instead of the hint, and buttonName is set so the
    // unlock knows what to open.
    if (!UserData.GetFlag("HintSecondOpen_" + showHintNumber())) {
      buttonName = "Hint";
      OpenPopupShowMovie();
    } else {
      GO["HintMenu"].SetActive(false);
      GO["HintFirst"].SetActive(false);
      GO["HintSecond"].SetActive(true);
      GO["Answer"].SetActive(false);

      SetHintSecond();
    }
  }

  /// <summary>
  /// 答えを表示する
  /// </summary>
  public void ShowAnswer() {
    if (!UserData.GetFlag("AnswerOpen_" + showHintNumber())) {
      buttonName = "Answer";
      OpenPopupShowMovie();
    } else {
      GO["HintMenu"].SetActive(false);
      GO["HintFirst"].SetActive(false);
      GO["HintSecond"].SetActive(false);
      GO["Answer"].SetActive(true);

      SetAnswer();
    }
  }

  /// <summary>
  /// 戻るボタン
  /// </summary>
  public void OnClickButtonBack() {
    Sound.PlaySE("pyoko");
    // Going back to the game scene keeps the player's room, because IsHint was set when this scene
    // opened.
    ChangeScene("GameScene");
  }

  /// <summary>
  /// Tutorialポップアップ呼び出し
  /// </summary>
  public void OpenPopupTutorial() {
    GameObject go = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
    go.transform.SetParent(popup.transform, false);
  }
}

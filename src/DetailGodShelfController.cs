/*
 * Handles the god shelf close-up, where pouring the liquor item makes the shelf glow and opens the
 * way to the shelf quest. UseItemLiquor checks that item 29 is selected, consumes it and sets
 * "UseItemLiquor", then fades the liquor sprite in; 0.7 seconds later GodShelfShine plays a sound,
 * fades in "Shine1" and hides the first liquor sprite. Tapping "Shine1" opens the "GodShelfQuest"
 * detail, and ChangeImagesByFlag restores the finished states when the layout is reopened.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 詳細：神棚
/// </summary>
public class DetailGodShelfController : LayoutController {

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

    ClickEvent.SetOnClickEvent(roomGO["Shine1"], () => {
      gameManager.ShowDetail("GodShelfQuest");
    });

    ClickEvent.SetOnClickEvent(roomGO["Liquor2"], () => {
      UseItemLiquor();
    });

    ClickEvent.SetOnClickEvent(roomGO["Solt"], () => {
      gameManager.ShowTapText("OnClickSolt");
    });

    ChangeImagesByFlag();

    yield return null;
  }

  /*====================================================================*/
  /// <summary>
  /// 画像の変更
  /// </summary>
  private void ChangeImagesByFlag() {

    // On reopening no fade runs, so the alpha of both sprites is set straight to 1, matching where
    // the tweens leave them.
    if (UserData.GetFlag("UseItemLiquor")) {
      roomGO["Liquor1"].SetActive(false);
      roomGO["Liquor2"].SetActive(true);
      roomGO["Liquor2"].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
      roomGO["Shine1"].SetActive(true);
      roomGO["Shine1"].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    // Checked after the liquor block so that, once the quest is cleared, "Shine2" replaces the
    // "Shine1" just activated above.
    if (UserData.GetFlag("GodShelfQuestClear")) {
      roomGO["Shine1"].SetActive(false);
      roomGO["Shine2"].SetActive(true);
    }
  }

  /*====================================================================*/
  private void UseItemLiquor() {

    if (UserData.selectedItem != 29) {

      // After the liquor has been poured, a tap with another item selected is ignored instead of
      // repeating the hint.
      if (UserData.GetFlag("UseItemLiquor")) {
        return;
      }

      gameManager.ShowTapText("UseItemLiquorBefore");
      return;
    }

    gameManager.UseItem(false);

    UserData.SetFlag("UseItemLiquor", true);

    roomGO["Liquor2"].GetComponent<SpriteRenderer>().DOFade(1, 0.5f);

    // The 0.7 second delay lets the 0.5 second liquor fade finish before the glow starts; Invoke
    // finds GodShelfShine by name.
    Invoke("GodShelfShine", 0.7f);
  }

  /*====================================================================*/
  private void GodShelfShine() {

    Sound.PlaySE("holy");
    roomGO["Shine1"].SetActive(true);
    roomGO["Shine1"].GetComponent<SpriteRenderer>().DOFade(1, 1);

    roomGO["Liquor1"].SetActive(false);
  }
}

/*
 * Runs the first sink close-up. Using the ITEM11_CLIP item on the shine consumes it and leads
 * straight into GetItemSyringe. That call adds the syringe, sets its flag and hides the shine.
 * Tapping the basin with blood selected only shows a text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailSinkController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);

        roomGO = ObjectController.ObjectGO;

        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        // 左側Shine
        ClickEvent.SetOnClickEvent(roomGO["Shine"], () =>
        {
            UseItemTweezers();
        });

        // Base
        ClickEvent.SetOnClickEvent(roomGO["Base"], () =>
        {
            UseItemBloodOtherSink();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // ピンセット無し & 注射器無し -> ピンセット有り & 注射器無し
        if (UserData.GetFlag("GetItemSyringe"))
        {
            roomGO["Shine"].SetActive(false);
        }
    }

    /// <summary>
    /// 注射器へピンセットを使う -> 注射器入手
    /// </summary>
    private void UseItemTweezers()
    {
        // Any selection other than ITEM11_CLIP shows the hint text and leaves every flag
        // unchanged.
        if (UserData.selectedItem != (int)ITEM.ITEM11_CLIP)
        {
            gameManager.ShowTapText("UseItemTweezersBefore");
            return;
        }

        // Success sets two flags: UseItemTweezers here, and GetItemSyringe inside the call below,
        // and only GetItemSyringe drives the image change.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemTweezers", true);
        GetItemSyringe();
    }

    // 注射器入手 （移動先： Room7）
    public void GetItemSyringe()
    {
        gameManager.GetItem((int)ITEM.ITEM12_SYRINGE);
        UserData.SetFlag("GetItemSyringe", true);
        gameManager.ShowTapText("GetItemSyringe");

        ChangeImagesByFlag();
    }

    private void UseItemBloodOtherSink()
    {
        // With blood selected, this only shows a text: no item is consumed and no flag is set.
        // Other selections are ignored silently.
        if (UserData.selectedItem != (int)ITEM.ITEM22_BLOOD)
        {
            return;
        }

        gameManager.ShowTapText("UseItemBloodOtherSink");
    }
}

/*
 * Runs the second sink close-up, where the blood item can be used on the basin and a cross can be
 * picked up. Using the blood requires it to be selected; it consumes the blood, sets UseItemBlood
 * and plays a drop sound. Taking the cross adds it and sets GetItemCross2. ChangeImagesByFlag
 * shows the blood and hides the cross from those flags, both right after each action and on every
 * activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class DetailSink2Controller : LayoutController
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

        // Base
        ClickEvent.SetOnClickEvent(roomGO["Base"], () =>
        {
            UseItemBlood();
        });

        // 十字架
        ClickEvent.SetOnClickEvent(roomGO["Cross"], () =>
        {
            GetItemCross2();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // 血を使う前 -> 使った後
        if (UserData.GetFlag("UseItemBlood"))
        {
            // This only activates Blood; nothing in this view deactivates it again.
            roomGO["Blood"].SetActive(true);
        }

        // 十字架あり -> 十字架無し
        if (UserData.GetFlag("GetItemCross2"))
        {
            roomGO["Cross"].SetActive(false);
        }
    }

    /// <summary>
    /// 水の溜まった流しへ血を使う -> 使った後
    /// </summary>
    private void UseItemBlood()
    {
        // A wrong selection returns with no feedback, unlike the other sink, which at least shows
        // a text.
        if (UserData.selectedItem != (int)ITEM.ITEM22_BLOOD)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemBlood", true);

        Sound.PlaySE("drop_item");

        ChangeImagesByFlag();
    }

    // 十字架入手 （移動先： Room9）
    public void GetItemCross2()
    {
        gameManager.GetItem((int)ITEM.ITEM26_CROSS2);
        UserData.SetFlag("GetItemCross2", true);
        gameManager.ShowTapText("GetItemCross2");

        ChangeImagesByFlag();
    }
}

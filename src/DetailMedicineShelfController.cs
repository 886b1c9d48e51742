/*
 * Runs the medicine-shelf close-up, where the black button, the photo and the cutting scissors can
 * each be picked up. Every pickup follows the same order: add the item through GameManager, set
 * its flag in UserData, show its text, then call ChangeImagesByFlag. That method hides each item
 * whose flag is set. The same call at the end of activation keeps taken items hidden on later
 * visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class DetailMedicineShelfController : LayoutController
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

        // ボタン(黒)
        ClickEvent.SetOnClickEvent(roomGO["Button"], () =>
        {
            GetItemButtonTel();
        });

        // 写真
        ClickEvent.SetOnClickEvent(roomGO["Photo"], () =>
        {
            GetItemPhoto();
        });

        // はさみ
        ClickEvent.SetOnClickEvent(roomGO["Scissors"], () =>
        {
            GetItemScissors2();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// The three checks are independent, so any mix of taken items shows correctly.
    /// </summary>
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemButtonTel"))
        {
            roomGO["Button"].SetActive(false); // ボタン無し
        }

        if (UserData.GetFlag("GetItemPhoto"))
        {
            roomGO["Photo"].SetActive(false); // 写真無し
        }

        if (UserData.GetFlag("GetItemScissors2"))
        {
            roomGO["Scissors"].SetActive(false); // はさみ無し
        }
    }

    // ボタン(黒)入手 （移動先： Room8）
    public void GetItemButtonTel()
    {
        gameManager.GetItem((int)ITEM.ITEM16_BUTTONTEL);
        UserData.SetFlag("GetItemButtonTel", true);
        gameManager.ShowTapText("GetItemButtonTel");

        ChangeImagesByFlag();
    }

    // 写真入手 （移動先： Room8）
    public void GetItemPhoto()
    {
        gameManager.GetItem((int)ITEM.ITEM17_PHOTO);
        UserData.SetFlag("GetItemPhoto", true);
        gameManager.ShowTapText("GetItemPhoto");

        ChangeImagesByFlag();
    }

    // 裁ちばさみ入手 （移動先： Room8）
    public void GetItemScissors2()
    {
        // No flag check comes before the pickup. Further taps end only when ChangeImagesByFlag
        // deactivates the Scissors object.
        gameManager.GetItem((int)ITEM.ITEM19_SCISSORS2);
        UserData.SetFlag("GetItemScissors2", true);
        gameManager.ShowTapText("GetItemScissors2");
        ChangeImagesByFlag();
    }
}

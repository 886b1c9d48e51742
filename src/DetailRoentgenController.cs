/*
 * Runs the X-ray close-up. Tapping the photo spot while the photo is selected consumes the photo
 * and sets UseItemPhoto; tapping Base1 only shows a hint text. ChangeImagesByFlag replaces the
 * photo spot with Photo2 and PhotoShine2 once the photo is used. It also replaces Base1 with Base2
 * once UseItemCode is set, which happens at the Room8 outlet.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailRoentgenController : LayoutController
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

        // 写真Collider
        ClickEvent.SetOnClickEvent(roomGO["PhotoCollider"], () =>
        {
            UseItemPhoto();
        });

        // Base1
        ClickEvent.SetOnClickEvent(roomGO["Base1"], () =>
        {
            gameManager.ShowTapText("UseItemCodeBefore");
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // 写真を使う前 -> 使った後
        if (UserData.GetFlag("UseItemPhoto"))
        {
            roomGO["PhotoCollider"].SetActive(false); 
            roomGO["Photo2"].SetActive(true);
            roomGO["PhotoShine2"].SetActive(true);
        }

        // コードを使う前 -> 使った後
        if (UserData.GetFlag("UseItemCode"))
        {
            // With Base1 swapped for Base2, the hint tap on Base1 stops once the code is plugged
            // in.
            roomGO["Base1"].SetActive(false);
            roomGO["Base2"].SetActive(true);
        }
    }

    /// <summary>
    /// レントゲンへ写真を使う -> 使った後
    /// </summary>
    private void UseItemPhoto()
    {
        // Any other selection returns silently, with no text or sound.
        if(UserData.selectedItem != (int)ITEM.ITEM17_PHOTO)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemPhoto", true);
        ChangeImagesByFlag();
    }
}

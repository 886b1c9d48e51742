/*
 * Drives the Room8 view. Its X-ray display combines two independent steps: the photo, used in the
 * X-ray close-up, and the code, plugged in at the outlet here. Tapping the coat opens the
 * clothes-rack close-up, and the X-ray and desk open their own close-ups. Tapping the outlet with
 * the code selected consumes the code, sets UseItemCode and refreshes the images.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Room8Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);

        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("R");

        // 白衣 Collider
        ClickEvent.SetOnClickEvent(roomGO["WhiteCoat"], () =>
        {
            gameManager.ShowDetail("ClothesRack");
        });

        // レントゲン Collider
        ClickEvent.SetOnClickEvent(roomGO["RoentgenCollider"], () =>
        {
            gameManager.ShowDetail("Roentgen");
        });

        // デスクスライド Collider
        ClickEvent.SetOnClickEvent(roomGO["DeskSlide"], () =>
        {
            gameManager.ShowDetail("DeskSlide");
        });

        // コンセント Collider
        ClickEvent.SetOnClickEvent(roomGO["Outlet"], () =>
        {
            UseItemCode();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// Roentgen2 stands for photo only, 4 for code only and 3 for both; with neither flag set,
    /// nothing is touched. When both flags are true, both blocks run. The first hides 1 and 4 and
    /// shows 3; the second hides 2 and shows 3 again. Only 3 is left active, whichever step came
    /// last.
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // 写真のみ
        if (UserData.GetFlag("UseItemPhoto"))
        {
            // Photo alone hides 1 and shows 2; with code already in, 1 and 4 give way to 3.
            if (!UserData.GetFlag("UseItemCode"))
            {
                roomGO["Roentgen1"].SetActive(false);
                roomGO["Roentgen2"].SetActive(true);
            }
            else
            {
                roomGO["Roentgen1"].SetActive(false);
                roomGO["Roentgen4"].SetActive(false);
                roomGO["Roentgen3"].SetActive(true);
            }
        }

        // コードのみ
        if (UserData.GetFlag("UseItemCode"))
        {
            if (!UserData.GetFlag("UseItemPhoto"))
            {
                roomGO["Roentgen1"].SetActive(false);
                roomGO["Roentgen4"].SetActive(true);
            }
            else
            {
                roomGO["Roentgen2"].SetActive(false);
                roomGO["Roentgen3"].SetActive(true);
            }

            // The plugged-in code image depends only on UseItemCode, not on the photo.
            roomGO["Code"].SetActive(true);
        }
    }

    /// <summary>
    /// コンセントにコードを使う -> コードを使った後
    /// </summary>
    private void UseItemCode()
    {
        // Other selections are ignored, with no text.
        if (UserData.selectedItem != (int)ITEM.ITEM27_CODE)
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemCode", true);

        gameManager.ShowTapText("UseItemCodeAfter");
        ChangeImagesByFlag();
    }
}

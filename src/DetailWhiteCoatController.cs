/*
 * Runs the white-coat close-up. Using the cutting scissors on the yarn activates the pocket, and
 * the pocket gives the green button once. UseItemScissors2 consumes the scissors and sets
 * UseItemScissors2. ChangeImagesByFlag then hides the yarn and activates PocketCollider. The
 * clothes-rack view reads the same flag to hide its own yarn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailWhiteCoatController : LayoutController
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

        // バツ
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        // Yarn
        ClickEvent.SetOnClickEvent(roomGO["Yarn"], () =>
        {
            UseItemScissors2();
        });

        // Pocket Collider
        ClickEvent.SetOnClickEvent(roomGO["PocketCollider"], () =>
        {
            GetItemButtonGreen();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // 毛糸あり
        if (UserData.GetFlag("UseItemScissors2"))
        {
            roomGO["Yarn"].SetActive(false); // 毛糸なし
            roomGO["PocketCollider"].SetActive(true);
        }
    }

    /// <summary>
    /// 毛糸へ裁ちバサミを使う -> 使った後
    /// </summary>
    private void UseItemScissors2()
    {
        // Wrong selections get one of two hints: the knife has its own text, and anything else
        // gets the generic one.
        if (UserData.selectedItem != (int)ITEM.ITEM19_SCISSORS2)
        {
            if (UserData.selectedItem == (int)ITEM.ITEM15_KNIFE)
            {
                gameManager.ShowTapText("UseItemKnife_Coat");
            }
            else
            {
                gameManager.ShowTapText("UseItemScissors2Before");
            }
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemScissors2", true);

        gameManager.ShowTapText("UseItemScissors2");
        ChangeImagesByFlag();
    }

    // 緑ボタン入手 （移動先： Room9）
    public void GetItemButtonGreen()
    {
        // The pocket stays tappable after the pickup, so this guard stops a second button and
        // shows a different text instead.
        if (UserData.GetFlag("GetItemButtonGreen"))
        {
            gameManager.ShowTapText("GetItemButtonGreenAfter");
            return;
        }

        gameManager.GetItem((int)ITEM.ITEM20_BUTTONGREEN);
        // Set before ChangeImagesByFlag runs, though that method does not read this flag; only the
        // guard above does.
        UserData.SetFlag("GetItemButtonGreen", true);
        gameManager.ShowTapText("GetItemButtonGreen");

        ChangeImagesByFlag();
    }
}

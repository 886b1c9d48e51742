/*
 * Runs the desk-slide close-up. Each of three papers slides aside with a tween when tapped, and
 * tapping the knife adds it to the inventory. Activation sets detail mode, gathers the layout
 * objects into roomGO and wires the tap handlers. It then calls ChangeImagesByFlag so that a knife
 * already taken stays hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailDeskSlideController : LayoutController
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

        // 紙1～3
        for (int i = 1; i <= 3; i++)
        {
            // The copy is needed because the lambda captures the loop variable itself. Without it,
            // every handler would read i after the loop ends, which is 4, and PaperMove ignores 4.
            int i_copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Paper" + i_copy], () =>
            {
                PaperMove(i_copy);
            });
        }

        // ナイフ
        ClickEvent.SetOnClickEvent(roomGO["Knife"], () =>
        {
            GetItemKnife();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // ナイフ有り -> ナイフ無し
        if (UserData.GetFlag("GetItemKnife"))
        {
            roomGO["Knife"].SetActive(false); // 取る前
        }
    }

    /// <summary>
    /// Tweens the chosen paper over 0.5 seconds to a fixed local offset, keeping its current z; for
    /// example, paper 2 goes to (-100, 0). Any number other than 1 to 3 does nothing.
    /// </summary>
    private void PaperMove(int paper)
    {
        if (paper == 1)
        {
            roomGO["Paper1"].transform.DOLocalMove(new Vector3(100, 0, roomGO["Paper1"].transform.localPosition.z), 0.5f);
        }
        else if (paper == 2)
        {
            roomGO["Paper2"].transform.DOLocalMove(new Vector3(-100, 0, roomGO["Paper2"].transform.localPosition.z), 0.5f);
        }
        else if (paper == 3)
        {
            roomGO["Paper3"].transform.DOLocalMove(new Vector3(0, 100, roomGO["Paper3"].transform.localPosition.z), 0.5f);
        }
    }

    // ナイフ入手 （移動先： Room8）
    public void GetItemKnife()
    {
        gameManager.GetItem((int)ITEM.ITEM15_KNIFE);
        UserData.SetFlag("GetItemKnife", true);
        gameManager.ShowTapText("GetItemKnife");

        ChangeImagesByFlag();
    }
}

/*
 * Runs a close-up of a two-stage plate puzzle. After it gathers the layout's objects and wires a
 * close button, tapping Plate1 with item 21 selected uses the item and saves the UseItemSpanner
 * flag. Tapping Plate2 then saves the PlateRemove flag. ChangeImagesByFlag rebuilds the plates'
 * visibility from those saved flags, both on activation and after each action.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPlateController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");


        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1);
        });
        ClickEvent.SetOnClickEvent(roomGO["Plate1"], () =>
        {
            UseItemSpanner();
        });
        ClickEvent.SetOnClickEvent(roomGO["Plate2"], () =>
        {
            PlateRemove();
        });
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // The flags are checked in order, so when both are set, Plate1 and Plate2 both end up
        // hidden.
        if (UserData.GetFlag("UseItemSpanner"))
        {
            roomGO["Plate1"].SetActive(false);
            roomGO["Plate2"].SetActive(true);
        }
        if (UserData.GetFlag("PlateRemove"))
        {
            roomGO["Plate2"].SetActive(false);
        }
    }

    private void UseItemSpanner()
    {
        // Any other selected item only shows a hint text and leaves the flags unchanged.
        if (UserData.selectedItem != 21)
        {
            gameManager.ShowTapText("UseItemSpannerBefore");
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemSpanner", true);
        Sound.PlaySE("driver", 1);

        ChangeImagesByFlag();
    }

    private void PlateRemove()
    {
        // Unlike Plate1, this step needs no selected item.
        UserData.SetFlag("PlateRemove", true);
        gameManager.ShowTapText("PlateRemove");
        ChangeImagesByFlag();
    }
}

/*
 * Shows the poster detail as a three-step chain. With item 23 selected, tapping the nail removes
 * it. The closed base can then be opened. Finally the exposed hammer object gives ITEM25_CROSS1.
 * Each step sets a flag and calls ChangeImagesByFlag, which also rebuilds the view from those
 * flags on opening. Room6Controller reads the same flags to advance its poster images.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPosterController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Nail"], () =>
        {
            UseItemDriver();
        });

        ClickEvent.SetOnClickEvent(roomGO["CloseBase"], () =>
        {
            PosterOpen();
        });

        ClickEvent.SetOnClickEvent(roomGO["Hammer"], () =>
        {
            GetItemHammer();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemDriver"))
        {
            roomGO["Nail"].SetActive(false);
        }
        if (UserData.GetFlag("PosterOpen"))
        {
            roomGO["CloseBase"].SetActive(false);
            roomGO["OpenBase"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemHammer"))
        {
            roomGO["Hammer"].SetActive(false);
        }
    }

    void UseItemDriver()
    {
        // Any other selection only shows a hint and changes nothing.
        if (UserData.selectedItem != 23)
        {
            gameManager.ShowTapText("UseItemDriverBefore");
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemDriver", true);
        Sound.PlaySE("Driver");
        ChangeImagesByFlag();
    }

    void PosterOpen()
    {
        // Taps on the closed base do nothing until the nail has been removed.
        if (!UserData.GetFlag("UseItemDriver"))
        {
            return;
        }

        UserData.SetFlag("PosterOpen", true);
        ChangeImagesByFlag();
    }

    public void GetItemHammer()
    {
        gameManager.GetItem((int)ITEM.ITEM25_CROSS1, true);
        UserData.SetFlag("GetItemHammer", true);
        gameManager.ShowTapText("GetItemCross1");
        ChangeImagesByFlag();
    }
}

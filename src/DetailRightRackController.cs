/*
 * Shows the right rack clock. Tapping NeedleCollider places the item with id 6, the one the window
 * plant gives. After that, tapping NeedleLong1 opens the ClockQuest detail. Once ClockQuestClear
 * is set, ChangeImagesByFlag shows the second needle images and the open clock. HandleRed gives
 * the red handle and is then hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailRightRackController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["NeedleLong1"], () =>
        {
            gameManager.ShowDetail("ClockQuest");
        });

        // Before the clock quest is cleared, this tap tries to place the needle. Afterwards it
        // calls ClockOpen.
        ClickEvent.SetOnClickEvent(roomGO["NeedleCollider"], () =>
        {
            if (!UserData.GetFlag("ClockQuestClear"))
            {
                UseItemClockNeedleLong();
            }
            else
            {
                ClockOpen();
            }
        });

        ClickEvent.SetOnClickEvent(roomGO["HandleRed"], () =>
        {
            GetItemHandleRed();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        // Order matters here. Placing the needle hides NeedleCollider, and the ClockQuestClear
        // block below shows it again. After clearing, the collider is back and routes taps to
        // ClockOpen.
        if (UserData.GetFlag("UseItemClockNeedleLong"))
        {
            roomGO["NeedleCollider"].SetActive(false);
            roomGO["NeedleLong1"].SetActive(true);
        }
        if (UserData.GetFlag("ClockQuestClear"))
        {
            roomGO["NeedleCollider"].SetActive(true);
            roomGO["NeedleLong1"].SetActive(false);
            roomGO["NeedleLong2"].SetActive(true);
            roomGO["NeedleShort1"].SetActive(false);
            roomGO["NeedleShort2"].SetActive(true);
            roomGO["ClockClose"].SetActive(false);
            roomGO["ClockOpen"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemHandleRed"))
        {
            roomGO["HandleRed"].SetActive(false);
        }
    }

    void UseItemClockNeedleLong()
    {
        // 6 is the id DetailWindowController passes to GetItem for the plant's needle.
        if (UserData.selectedItem != 6)
        {
            gameManager.ShowTapText("UseItemClockNeedleLongBefore");
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemClockNeedleLong", true);
        gameManager.ShowTapText("UseItemClockNeedleLong");
        ChangeImagesByFlag();
    }

    void ClockOpen()
    {
        UserData.SetFlag("ClockOpen", true);
        ChangeImagesByFlag();
    }

    public void GetItemHandleRed()
    {
        gameManager.GetItem((int)UserData.Item.HandleRed, true);
        UserData.SetFlag("GetItemHandleRed", true);
        gameManager.ShowTapText("GetItemHandle");
        ChangeImagesByFlag();
    }
}

/*
 * Shows the window detail with two pickups. Tapping Plant1 gives item 6 and swaps in Plant2.
 * Tapping Bar gives item 10 and hides the bar. Each pickup sets its flag before calling
 * ChangeImagesByFlag, so the changed objects stay that way on later visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWindowController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["Plant1"], () =>
        {
            GetItemClockNeedleLong();
        });

        ClickEvent.SetOnClickEvent(roomGO["Bar"], () =>
        {
            GetItemBar();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemClockNeedleLong"))
        {
            // Plant1 is deactivated after the pickup, so its handler cannot give the item a second
            // time.
            roomGO["Plant1"].SetActive(false);
            roomGO["Plant2"].SetActive(true);
        }   
        if (UserData.GetFlag("GetItemBar"))
        {
            roomGO["Bar"].SetActive(false);
        }
    }

    public void GetItemClockNeedleLong()
    {
        gameManager.GetItem(6, true);
        UserData.SetFlag("GetItemClockNeedleLong", true);
        gameManager.ShowTapText("GetItemClockNeedleLong");
        ChangeImagesByFlag();
    }

    public void GetItemBar()
    {
        gameManager.GetItem(10, true);
        UserData.SetFlag("GetItemBar", true);
        gameManager.ShowTapText("GetItemBar");
        ChangeImagesByFlag();
    }
}

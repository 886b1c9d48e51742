/*
 * Drives the room view. Taps on the stand light, the desk quest, the poster collider and the
 * window open their detail views. The dropped button gives the light button item, and two poster
 * taps advance the poster. ChangeImagesByFlag rebuilds the objects from flags set by this class
 * and by the detail controllers, such as DeskQuestClear, UseItemDriver and GetItemHammer. Unlike
 * the detail views, it sets isDetail to false and does not call ObjectController.HideDictionary.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room6Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("A");

        ClickEvent.SetOnClickEvent(roomGO["StandLightCollider"], () =>
        {
            gameManager.ShowDetail("Desk");
        });

        ClickEvent.SetOnClickEvent(roomGO["DeskQuest1"], () =>
        {
            gameManager.ShowDetail("DeskQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["PosterCollider"], () =>
        {
            gameManager.ShowDetail("Poster");
        });

        ClickEvent.SetOnClickEvent(roomGO["Window"], () =>
        {
            gameManager.ShowDetail("Window");
        });

        ClickEvent.SetOnClickEvent(roomGO["DropButton"], () =>
        {
            GetItemButtonLight();
        });

        ClickEvent.SetOnClickEvent(roomGO["Poster1"], () =>
        {
            PosterTapFirst();
        });

        ClickEvent.SetOnClickEvent(roomGO["Poster2"], () =>
        {
            PosterTapSecond();
        });

        // DeskQuestClearFirst makes the stone sound play once, on the first room visit after the
        // desk quest is cleared.
        if (UserData.GetFlag("DeskQuestClear") && !UserData.GetFlag("DeskQuestClearFirst"))
        {
            UserData.SetFlag("DeskQuestClearFirst", true);
            Sound.PlaySE("stone-rolls");
        }

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        // The blocks run in order, so later flags override earlier ones. DeskQuestClear shows
        // DropButton, and GetItemButtonLight below hides it again.
        if (UserData.GetFlag("DeskQuestClear"))
        {
            roomGO["DeskQuest1"].SetActive(false);
            roomGO["DeskQuest2"].SetActive(true);
            roomGO["DropButton"].SetActive(true);
        }    

        if (UserData.GetFlag("GetItemButtonLight"))
        {
            roomGO["DropButton"].SetActive(false);
        }

        if (UserData.GetFlag("UseItemButtonLight"))
        {
            roomGO["StandLight1"].SetActive(false);
            roomGO["StandLight3"].SetActive(true);
            roomGO["Paper1"].SetActive(false);
            roomGO["Paper2"].SetActive(true);
        }

        // The poster advances one stage per flag, and each block hides the previous image. For
        // example, with PosterTapFirst and PosterTapSecond set, Poster1 turns off and Poster2 on,
        // then Poster2 off and Poster3 on. That leaves stage 3 plus the collider that opens the
        // Poster detail.
        if (UserData.GetFlag("PosterTapFirst"))
        {
            roomGO["Poster1"].SetActive(false);
            roomGO["Poster2"].SetActive(true);
        }
        if (UserData.GetFlag("PosterTapSecond"))
        {
            roomGO["Poster2"].SetActive(false);
            roomGO["Poster3"].SetActive(true);
            roomGO["PosterCollider"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemDriver"))
        {
            roomGO["Poster3"].SetActive(false);
            roomGO["Poster4"].SetActive(true);
        }
        if (UserData.GetFlag("PosterOpen"))
        {
            roomGO["Poster4"].SetActive(false);
            roomGO["Poster5"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemHammer"))
        {
            roomGO["Poster5"].SetActive(false);
            roomGO["Poster6"].SetActive(true);
        }
    }

    public void GetItemButtonLight()
    {
        gameManager.GetItem((int)UserData.Item.ButtonLight, true);
        UserData.SetFlag("GetItemButtonLight", true);
        gameManager.ShowTapText("GetItemButtonLight");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// Each tap sets its flag and redraws. Only ChangeImagesByFlag activates Poster2, and only once
    /// PosterTapFirst is set, so the second tap follows the first.
    /// </summary>
    void PosterTapFirst()
    {
        UserData.SetFlag("PosterTapFirst", true);
        Sound.PlaySE("paper");
        ChangeImagesByFlag();
    }

    void PosterTapSecond()
    {
        UserData.SetFlag("PosterTapSecond", true);
        Sound.PlaySE("paper");
        ChangeImagesByFlag();
    }
}

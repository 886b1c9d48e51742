/*
 * Shows the mirror detail. On its first opening it plays a ghost fade while UserData.isAnimation
 * blocks the mirror taps, then records Room7ShowGhost so the fade does not start again. Later taps
 * open the MirrorQuest detail, show a text on the closed mirror, or pick up the blue handle.
 * ChangeImagesByFlag swaps objects by the Room7ShowGhost, MirrorQuestClear and GetItemHandleBlue
 * flags.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DetailMirrorController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["MirrorQuest1"], () =>
        {
            // Ignores the tap while the ghost fade is running.
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("MirrorQuest");
        });

        ClickEvent.SetOnClickEvent(roomGO["HandleBlue"], () =>
        {
            GetItemHandleBlue();
        });

        ClickEvent.SetOnClickEvent(roomGO["MirrorClose"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowTapText("Room7ShowGhostAfter");
        });

        // ShowGhost runs before ChangeImagesByFlag, so on the first opening the ghost stays active
        // for its fade. Later openings hide it at once.
        if (!UserData.GetFlag("Room7ShowGhost"))
        {
            ShowGhost();
        }

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("Room7ShowGhost"))
        {
            roomGO["MirrorGhost"].SetActive(false);
        }
        if (UserData.GetFlag("MirrorQuestClear"))
        {
            roomGO["MirrorClose"].SetActive(false);
            roomGO["MirrorOpen"].SetActive(true);
            roomGO["MirrorQuest1"].SetActive(false);
            roomGO["MirrorQuest2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemHandleBlue"))
        {
            roomGO["HandleBlue"].SetActive(false);
        }
    }

    void ShowGhost()
    {
        UserData.isAnimation = true;
        // The fade starts after 1 s and lasts 1 s. The delayed call at 2 s, once the fade has
        // ended, sets the flag and clears isAnimation.
        roomGO["MirrorGhost"].GetComponent<SpriteRenderer>().DOFade(0.0f, 1f).SetDelay(1);
        DOVirtual.DelayedCall(2f, () =>
        {
            UserData.SetFlag("Room7ShowGhost", true);
            gameManager.ShowTapText("Room7ShowGhost");
            UserData.isAnimation = false;
            ChangeImagesByFlag();
        });
    }

    public void GetItemHandleBlue()
    {
        // This handler is not guarded by isAnimation. Once the flag is set, ChangeImagesByFlag
        // deactivates HandleBlue, so the handle cannot be taken twice.
        gameManager.GetItem((int)UserData.Item.HandleBlue, true);
        UserData.SetFlag("GetItemHandleBlue", true);
        gameManager.ShowTapText("GetItemHandle");
        ChangeImagesByFlag();
    }
}

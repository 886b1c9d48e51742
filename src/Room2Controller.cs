/*
 * Sets up room 2's main view with left and right arrows and logs a Room2 analytics event on each
 * entry. Its objects open the right-box puzzle, safe and water tank close-ups, and the door leads
 * to room 4. ChangeImagesByFlag swaps pictures from flags set elsewhere, such as
 * RightBoxQuestClear and WaterTankOpen. Once the box puzzle is solved, tapping the box grants the
 * spanner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class Room2Controller : LayoutController
{
    private GameManager gameManager;
    private Animator ghostAnimator;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        Analytics.CustomEvent("Room2");
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        ghostAnimator = GetComponent<Animator>();

        gameManager.SetArrow("LR");

        //ドアのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["DoorClose"], () => {
            UserData.nowRoomNumber = 4;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
            Sound.PlaySE("door_open");
        });

        //RightBoxQuestのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["RightBoxQuest1"], () => {
            gameManager.ShowDetail(@"RightBoxQuest");
        });

        //safeのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Safe"], () => {
            // Once the pliers are taken, taps on the safe do nothing, so its close-up cannot be
            // reopened.
            if(UserData.GetFlag("GetItemPliers")) return;
            gameManager.ShowDetail(@"Safe");
        });
        //WaterTank
        ClickEvent.SetOnClickEvent(roomGO["WaterTankCollider"], () => {
            gameManager.ShowDetail("WaterTank");
        });
        //ドアのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["DoorOpen"], () => {
            OnClickDoorOpen();
        });
        //スパナのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["RightBoxQuest2"], () => {
            GetItemSpanner();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //懐中電灯を入手したとき、ドアが開いてゴーストが現れる
        if (UserData.GetFlag("GetItemHandLight")) {
            roomGO["DoorClose"].SetActive(false);
            roomGO["DoorOpen"].SetActive(true);
            roomGO[@"Ghost"].SetActive(true);
        }
        // This check follows the GetItemHandLight one, so when both flags are set the door ends
        // closed and the ghost hidden.
        if (UserData.GetFlag("Room2GhostAnimationEnd")) {
            roomGO["DoorClose"].SetActive(true);
            roomGO["DoorOpen"].SetActive(false);
            roomGO[@"Ghost"].SetActive(false);
        }
        if (UserData.GetFlag("WaterTankOpen")) {
            roomGO["WaterTank1"].SetActive(false);
            roomGO["WaterTank2"].SetActive(true);
        }
        // The box goes through three pictures: RightBoxQuest1 before the clear, RightBoxQuest2
        // after it, and RightBoxQuest3 once the spanner is taken; the spanner check runs last, so
        // its picture wins.
        if (UserData.GetFlag("RightBoxQuestClear")) {
            roomGO["RightBoxQuest1"].SetActive(false);
            roomGO["RightBoxQuest2"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemSpanner")) {
            roomGO["RightBoxQuest2"].SetActive(false);
            roomGO["RightBoxQuest3"].SetActive(true);
        }
    }

    //タップするとドアが閉まる
    private void OnClickDoorOpen()
    {
        // The flag keeps the door closed and the ghost removed on every later entry, because
        // ChangeImagesByFlag applies it after the GetItemHandLight state.
        UserData.SetFlag("Room2GhostAnimationEnd", true);
        Sound.PlaySE("doorclose");
        ChangeImagesByFlag();
    }

    //スパナアイテム入手
    private void GetItemSpanner()
    {
        gameManager.GetItem(21, true);
        UserData.SetFlag("GetItemSpanner", true);
        gameManager.ShowTapText("GetItemSpanner");
        ChangeImagesByFlag();
    }
}

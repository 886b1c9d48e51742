/*
 * Sets up room 10's main view with a left arrow. It wires the door, the bookshelf button, the
 * note, the plate and the ladder, plus a white cat whose text depends on progress. When ButtonPush
 * is set but BookShelfMove is not, entering slides the bookshelf with a DOTween move and sets
 * BookShelfMove only after a timed Invoke, while UserData.isAnimation blocks every handler. The
 * door leads to room 11 only after the shelf has moved.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class Room10Controller : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("L");

        //ドアのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Door"], () => {
            // Every handler starts with this check, so taps during the bookshelf slide are
            // dropped.
            if (UserData.isAnimation) return;
            if (!UserData.GetFlag("BookShelfMove")) return;
            UserData.nowRoomNumber = 11;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
            Sound.PlaySE("door_open");
        });

        //本棚のイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonCollider"], () => {
            if (UserData.isAnimation) return;
            gameManager.ShowDetail("BookShelf");
        });

        //メモのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Note"], () => {
            if (UserData.isAnimation) return;
            gameManager.ShowDetail("Note");
        });

        //皿入れのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["PlateCollider"], () => {
            if (UserData.isAnimation) return;
            gameManager.ShowDetail("Plate");
        });

        //脚立のイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Ladder"], () => {
            if (UserData.isAnimation) return;
            GetItemLadder();
        });

        //白猫のイベント設定
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () => {
            if (UserData.isAnimation) return;
            if (!UserData.GetFlag("BookShelfMove")) {
                gameManager.ShowTapText("OnClickWhiteCatR10Before");
            }
            else {
                gameManager.ShowTapText("OnClickWhiteCatR10After");
            }
        });

        // ボタンを押していて、本棚がまだ動いてないなら、アニメーションして動かす
        if (UserData.GetFlag("ButtonPush") && !UserData.GetFlag("BookShelfMove")) {
            BookShelfMove();
        }

        // This runs after BookShelfMove starts but before its flag is set, so on this visit the
        // tween moves the shelf rather than the snap to -340.
        ChangeImagesByFlag();

        yield return null;
    }


    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemSpanner")) {
            roomGO["Plate1"].SetActive(false);
            roomGO["Plate2"].SetActive(true);
        }
        if (UserData.GetFlag("PlateRemove")) {
            roomGO["Plate2"].SetActive(false);
        }
        // Places the shelf directly at the tween's end position, so on later visits it appears
        // already moved, with no animation.
        if (UserData.GetFlag("BookShelfMove")) {
            roomGO["BookShelf"].transform.localPosition = new Vector3(
                -340, 0, roomGO["BookShelf"].transform.localPosition.z);
        }
        if (UserData.GetFlag("GetItemLadder")) {
            roomGO["Ladder"].SetActive(false);
        }
    }

    //本棚アニメーション
    private void BookShelfMove()
    {
        // For the whole animation BookShelfMove stays false and the door stays locked; isAnimation
        // is what blocks taps meanwhile.
        UserData.isAnimation = true;
        roomGO["BookShelf"].transform
            .DOLocalMove(new Vector3(-340, 0, roomGO["BookShelf"].transform.localPosition.z), 1.5f)
            .SetDelay(0.5f);
        gameManager.ShowTapText("BookShelfMove");
        // The 2.2 seconds cover the 0.5-second delay plus the 1.5-second move, with 0.2 seconds to
        // spare, so the flag is set only after the shelf stops.
        Invoke(nameof(SetMoveFlag), 2.2f);
    }

    //フラグ設定とアニメーション終了を通知するメソッド
    private void SetMoveFlag()
    {
        UserData.isAnimation = false;
        UserData.SetFlag("BookShelfMove", true);
    }

    //脚立アイテム入手
    public void GetItemLadder()
    {
        // The Ladder handler has no flag guard; hiding the ladder here is what prevents a second
        // pickup.
        gameManager.GetItem(30, true);
        UserData.SetFlag("GetItemLadder", true);
        gameManager.ShowTapText("GetItemLadder");
        ChangeImagesByFlag();
    }
}

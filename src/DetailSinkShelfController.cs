/*
 * Runs the sink-shelf close-up, where two locked doors hold the code. A cross used on one handle
 * marks that side; a cross used on the other handle while the first side is marked sets KeyOpen
 * instead. After KeyOpen, tapping either closed door sets SinkDoorOpen, which hides both doors and
 * shows the code. Taking the code sets GetItemCode. ChangeImagesByFlag rebuilds the handle, door
 * and code images from these flags, so it runs at activation and after every change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class DetailSinkShelfController : LayoutController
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

        // 左ドアハンドル1（十字架あり）
        ClickEvent.SetOnClickEvent(roomGO["DoorLeftHandle1"], () =>
        {
            UseItemCrossLeft();
        });

        // 右ドアハンドル1（十字架あり）
        ClickEvent.SetOnClickEvent(roomGO["DoorRightHandle1"], () =>
        {
            UseItemCrossRight();
        });

        // 左ドアClose
        ClickEvent.SetOnClickEvent(roomGO["DoorLeftClose"], () =>
        {
            // Until KeyOpen is set, taps on the closed doors do nothing at all.
            if (UserData.GetFlag("KeyOpen"))
            {
                SinkDoorOpen();
            }
        });

        // 右ドアClose
        ClickEvent.SetOnClickEvent(roomGO["DoorRightClose"], () =>
        {
            if (UserData.GetFlag("KeyOpen"))
            {
                SinkDoorOpen();
            }
        });

        // コード
        ClickEvent.SetOnClickEvent(roomGO["Code"], () =>
        {
            GetItemCode();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // 左ドアハンドル1（十字架あり） -> ドアハンドル2
        if (UserData.GetFlag("UseItemCross1_Left") || UserData.GetFlag("UseItemCross2_Left"))
        {
            // Either the 1 or the 2 flag for this side switches the handle.
            roomGO["DoorLeftHandle1"].SetActive(false); // ドアハンドル2へ
            roomGO["DoorLeftHandle2"].SetActive(true);
        }

        // 右ドアハンドル1（十字架あり） -> ドアハンドル2
        if (UserData.GetFlag("UseItemCross1_Right") || UserData.GetFlag("UseItemCross2_Right"))
        {
            roomGO["DoorRightHandle1"].SetActive(false); // ドアハンドル2へ
            roomGO["DoorRightHandle2"].SetActive(true);
        }

        // カギを開けた
        if (UserData.GetFlag("KeyOpen"))
        {
            // KeyOpen forces both handles into their used state, because the call that sets
            // KeyOpen does not set the flag for its own side. For example, using the right handle
            // and then the left leaves only UseItemCross1_Right and KeyOpen set.
            roomGO["DoorLeftHandle1"].SetActive(false);
            roomGO["DoorLeftHandle2"].SetActive(true);
            roomGO["DoorRightHandle1"].SetActive(false);
            roomGO["DoorRightHandle2"].SetActive(true);
        }

        // ドアOpen
        if (UserData.GetFlag("SinkDoorOpen"))
        {
            // Code is activated here before the GetItemCode check below, so a code already taken
            // ends up hidden again. Reversing the two blocks would bring the taken code back.
            roomGO["DoorLeftClose"].SetActive(false); // ドアOpenへ
            roomGO["DoorRightClose"].SetActive(false);
            roomGO["Code"].SetActive(true);
        }

        // コード有り -> コード無し
        if (UserData.GetFlag("GetItemCode"))
        {
            roomGO["Code"].SetActive(false); // 未取得
        }
    }

    /// <summary>
    /// 左の扉十字架(左ドアハンドル1（十字架あり）)へ十字架を使う -> 十字架を使った後
    /// </summary>
    private void UseItemCrossLeft()
    {
        // Both crosses are accepted; any other selection does nothing and shows no text.
        if (UserData.selectedItem == (int)ITEM.ITEM25_CROSS1 || UserData.selectedItem == (int)ITEM.ITEM26_CROSS2)
        {
            gameManager.UseItem(false);

            // Checks the opposite side's flag: if the right handle is already done, this tap
            // unlocks instead of marking the left.
            if (UserData.GetFlag("UseItemCross1_Right"))
            {
                UserData.SetFlag("KeyOpen", true);
                gameManager.ShowTapText("KeyOpen");
            }
            else
            {
                gameManager.ShowTapText("UseItemCross");
                UserData.SetFlag("UseItemCross1_Left", true);
            }
            ChangeImagesByFlag();
        }
    }

    /// <summary>
    /// 右の扉十字架(右ドアハンドル1（十字架あり）)へ十字架を使う -> 十字架を使った後
    /// </summary>
    private void UseItemCrossRight()
    {
        // Mirror of UseItemCrossLeft with sides swapped; here the left flag is the one checked.
        if (UserData.selectedItem == (int)ITEM.ITEM25_CROSS1 || UserData.selectedItem == (int)ITEM.ITEM26_CROSS2)
        {
            gameManager.UseItem(false);

            if (UserData.GetFlag("UseItemCross1_Left"))
            {
                UserData.SetFlag("KeyOpen", true);
                gameManager.ShowTapText("KeyOpen");
            }
            else
            {
                UserData.SetFlag("UseItemCross1_Right", true);
                gameManager.ShowTapText("UseItemCross");
            }

            ChangeImagesByFlag();
        }
    }

    // 流し下収納ドアを開ける
    private void SinkDoorOpen()
    {
        // Reached only through the door taps, which already require KeyOpen.
        UserData.SetFlag("SinkDoorOpen", true);

        Sound.PlaySE("small_door");

        ChangeImagesByFlag();
    }

    // コード入手 （移動先： Room8）
    public void GetItemCode()
    {
        // There is no check for an earlier pickup here; the Code object is deactivated once the
        // flag is set.
        gameManager.GetItem((int)ITEM.ITEM27_CODE);
        UserData.SetFlag("GetItemCode", true);
        gameManager.ShowTapText("GetItemCode");

        ChangeImagesByFlag();
    }
}

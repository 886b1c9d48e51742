/*
 * Drives the Room9 view. The medicine-shelf door is broken open with the knife, and its broken
 * image then leads to the medicine-shelf close-up. The sink and the sink shelf open their own
 * close-ups. ChangeImagesByFlag repeats here the flags set in the sink-shelf close-up: cross
 * handles, KeyOpen, open doors and taken code. This keeps the room consistent with that view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Room9Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);

        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("A");

        // 薬棚扉壊れ後
        ClickEvent.SetOnClickEvent(roomGO["ShelfDoorBreak"], () =>
        {
            gameManager.ShowDetail("MedicineShelf");
        });

        // 流しCollider
        ClickEvent.SetOnClickEvent(roomGO["SinkCollider"], () =>
        {
            gameManager.ShowDetail("Sink2");
        });

        // 流し棚
        ClickEvent.SetOnClickEvent(roomGO["Sink"], () =>
        {
            gameManager.ShowDetail("SinkShelf");
        });

        // 薬棚扉壊れ前
        ClickEvent.SetOnClickEvent(roomGO["ShelfDoorClose"], () =>
        {
            UseItemKnife();
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // Both shelf door images are tap targets: Close runs UseItemKnife and Break opens the
        // close-up. Swapping them is what gives access to the medicine shelf.
        if (UserData.GetFlag("UseItemKnife"))
        {
            roomGO["ShelfDoorClose"].SetActive(false);
            roomGO["ShelfDoorBreak"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemCross1_Left") || UserData.GetFlag("UseItemCross2_Left"))
        {
            roomGO["CrossLeft1"].SetActive(false);
            roomGO["CrossLeft2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemCross1_Right") || UserData.GetFlag("UseItemCross2_Right"))
        {
            roomGO["CrossRight1"].SetActive(false);
            roomGO["CrossRight2"].SetActive(true);
        }

        // Same rule as the sink shelf: KeyOpen forces both crosses to their second image, covering
        // the side whose own flag was never set.
        if (UserData.GetFlag("KeyOpen"))
        {
            roomGO["CrossLeft1"].SetActive(false);
            roomGO["CrossLeft2"].SetActive(true);
            roomGO["CrossRight1"].SetActive(false);
            roomGO["CrossRight2"].SetActive(true);
        }

        if (UserData.GetFlag("SinkDoorOpen"))
        {
            roomGO["DoorCloseLeft"].SetActive(false);
            roomGO["DoorOpenLeft"].SetActive(true);
            roomGO["DoorCloseRight"].SetActive(false);
            roomGO["DoorOpenRight"].SetActive(true);
        }

        // コード有り -> コード無し
        if (UserData.GetFlag("GetItemCode"))
        {
            // Code is only ever hidden here, never shown, so before GetItemCode its visibility is
            // left as the layout has it.
            roomGO["Code"].SetActive(false); // コード入手前
        }
    }

    private void UseItemKnife()
    {
        // A wrong selection only shows a hint; no flag changes.
        if (UserData.selectedItem != (int)ITEM.ITEM15_KNIFE)
        {
            gameManager.ShowTapText("UseItemKnifeBefore");
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemKnife", true);
        Sound.PlaySE("cutting_cushion");
        ChangeImagesByFlag();
    }
}

/*
 * Drives the Room7 view. It clears detail mode, passes "L" to SetArrow, and routes taps on the
 * left rack, mirror, right rack and sink to their close-ups; the white cat only gives text. Unlike
 * the close-ups, it does not call HideDictionary. ChangeImagesByFlag opens the mirror and swaps
 * the quest image after MirrorQuestClear, and hides the blue handle after GetItemHandleBlue.
 * Neither flag is set in this file.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Room7Controller : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        // Set to false here, where the close-up controllers set it true, so anything that reads
        // isDetail sees the room view.
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);

        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("L");

        // リアルの左棚 Collider
        ClickEvent.SetOnClickEvent(roomGO["LeftRack"], () =>
        {
            gameManager.ShowDetail("LeftRack");
        });

        // 鏡べース Collider
        ClickEvent.SetOnClickEvent(roomGO["MirrorBese"], () =>
        {
            gameManager.ShowDetail("Mirror");
        });

        // リアルの右棚 Collider
        ClickEvent.SetOnClickEvent(roomGO["RightRack"], () =>
        {
            gameManager.ShowDetail("RightRack");
        });

        // 流し Collider
        ClickEvent.SetOnClickEvent(roomGO["Sink"], () =>
        {
            gameManager.ShowDetail("Sink");
        });

        // 白猫
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            gameManager.ShowTapText("OnClickWhiteCatR7");
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // Mirrorクエスト終了
        if (UserData.GetFlag("MirrorQuestClear"))
        {
            roomGO["MirrorClose"].SetActive(false);
            roomGO["MirrorOpen"].SetActive(true);

            roomGO["MirrorQuest1"].SetActive(false); // クエスト 無し
            roomGO["MirrorQuest2"].SetActive(true); // クエスト 有り
        }

        // ハンドル(青)取得
        if (UserData.GetFlag("GetItemHandleBlue"))
        {
            // The mirror close-up sets this flag when the blue handle is taken there.
            roomGO["HandleBlue"].SetActive(false); // 取得前
        }
    }
}

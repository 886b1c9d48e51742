/*
 * Runs the water tank close-up in three steps tracked by UserData flags. Using item 10 on the nail
 * removes it, then tapping the closed lid opens it, and using the gloves on the open tank grants
 * another item. Wrong items on the nail or the open tank show hint texts. Room2 reads
 * WaterTankOpen to change its tank picture.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWaterTankController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow(string.Empty);

        //戻るボタンのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        //Nailのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Nail"], () => {
            UseItemBar();
        });
        //Closeのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Close"], () => {
            WaterTankOpen();
        });
        //Openのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["Open"], () => {
            UseItemGloves();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //アイテムを使うとnailが消える
        if (UserData.GetFlag("UseItemBar")) {
            roomGO["Nail"].SetActive(false);
        }
        if (UserData.GetFlag("WaterTankOpen")) {
            roomGO["Close"].SetActive(false);
            roomGO["Open"].SetActive(true);
        }
    }

    //差し込むメソッド
    private void UseItemBar()
    {
        // Any other selection shows the UseItemBarBefore text and leaves the nail in place.
        if(UserData.selectedItem != 10) {
            gameManager.ShowTapText("UseItemBarBefore");
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemBar", true);
        Sound.PlaySE("board");
        ChangeImagesByFlag();
    }

    private void WaterTankOpen()
    {
        // The lid ignores taps until the bar has been used on the nail.
        if (!UserData.GetFlag("UseItemBar")) {
            return;
        }
        // No item is consumed here; the flag alone swaps Close for Open, and the Open object
        // carries the gloves handler.
        UserData.SetFlag("WaterTankOpen", true);
        ChangeImagesByFlag();
    }

    //手袋を使うメソッド
    private void UseItemGloves()
    {
        // Only the gloves work; anything else just shows a hint.
        if (UserData.selectedItem != (int)UserData.Item.Gloves) {
            gameManager.ShowTapText("UseItemGlovesBefore");
            return;
        }
        // The gloves are consumed and flagged before the reward; GetItemTweezers then grants the
        // item, shows the text and refreshes the images.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemGloves", true);
        GetItemTweezers();
    }

    //アイテムをもらうメソッド
    public void GetItemTweezers()
    {
        gameManager.GetItem((int)ITEM.ITEM11_CLIP, true);
        UserData.SetFlag("GetItemTweezers", true);
        gameManager.ShowTapText("GetItemTweezers");
        ChangeImagesByFlag();
    }
}

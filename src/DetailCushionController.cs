/*
 * Drives the cushion close-up. Tapping the cushion with the scissors selected consumes them, sets
 * the UseItemScissors flag and reveals the memo, which opens its own close-up. Progress lives only
 * in UserData flags, so reopening the screen replays ChangeImagesByFlag to show the memo again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailCushionController : LayoutController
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

        //MemoのOnClickEvent設定
        ClickEvent.SetOnClickEvent(roomGO["Memo"], () => {
            gameManager.ShowDetail("Memo");
        });
        ClickEvent.SetOnClickEvent(roomGO["Cushion"], () => {
            UseItemScissors();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// Only ever turns the memo on, never off, so before the flag is set the layout's initial state
    /// decides what shows.
    /// </summary>
    private void ChangeImagesByFlag()
    {
        //選択アイテムをつかうとクッションが切れる
        if (UserData.GetFlag("UseItemScissors")) {
            roomGO["Memo"].SetActive(true);
        }
    }

    private void UseItemScissors()
    {
        // Once the cushion is cut, further taps do nothing, so the scissors cannot be spent twice.
        if (UserData.GetFlag("UseItemScissors")) return;
        // Only the scissors cut the cushion; anything else shows a hint.
        if(UserData.selectedItem != (int)UserData.Item.Scissors) {
            gameManager.ShowTapText("UseItemScissorsBefore");
            return;
        }
        // The item is consumed before the flag is set; the refresh at the end makes the memo
        // appear at once without reopening the screen.
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemScissors", true);
        gameManager.ShowTapText("UseItemScissors");
        ChangeImagesByFlag();
    }
}

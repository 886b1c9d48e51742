/*
 * Sets up the bulletin board close-up. It collects the layout's child objects into a name-keyed
 * dictionary, passes an empty arrow setting where room screens pass direction letters, and wires
 * the close button and the calendar, which opens its own close-up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailBulletinBoardController : LayoutController
{
    private GameManager gameManager;
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        // The static field is replaced by ObjectController's dictionary, so the handlers below
        // index whatever objects this layout registered; a missing name throws
        // KeyNotFoundException.
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow(string.Empty);

        //戻るボタンのイベント設定
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });

        //CalendarのOnClickEvent設定
        ClickEvent.SetOnClickEvent(roomGO["Calendar"], () => {
            gameManager.ShowDetail("Calendar");
        });

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
    }
}

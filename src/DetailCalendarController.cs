/*
 * Sets up the calendar close-up, which offers only the close button, following the same order as
 * the other detail screens: mark the detail state, gather the layout's objects, find the
 * GameManager, then bind handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailCalendarController : LayoutController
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

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
    }
}

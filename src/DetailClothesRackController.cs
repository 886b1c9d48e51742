/*
 * Drives the clothes-rack close-up. On activation it sets detail mode, collects the layout's
 * objects into roomGO and clears the arrow. It then wires taps to close the view, open the
 * white-coat close-up or show rack text. ChangeImagesByFlag runs last and hides the yarn once
 * UseItemScissors2 is set, so the image matches saved progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class DetailClothesRackController : LayoutController
{
    /// <summary>
    /// Static, so every instance of this class shares it, and each activation replaces it.
    /// </summary>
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

        // コートCollider
        ClickEvent.SetOnClickEvent(roomGO["WhiteCoatCollider"], () =>
        {
            gameManager.ShowDetail("WhiteCoat");
        });

        // Rack
        ClickEvent.SetOnClickEvent(roomGO["Rack"], () =>
        {
            gameManager.ShowTapText("OnClickClothesRack");
        });

        //-----------------------------

        // Dev. ImagesFlag
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // 毛糸有り -> 毛糸無し
        if (UserData.GetFlag("UseItemScissors2"))
        {
            roomGO["Yarn"].SetActive(false); // 無し
        }
    }
}

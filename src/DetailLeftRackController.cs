/*
 * Shows the left rack detail. Tapping the blue bottle with the syringe selected consumes the
 * syringe, sets UseItemSyringe and fades in the purple bottle. The other bottles only show a
 * shared text. ChangeImagesByFlag rebuilds the rack from that flag whenever the view opens.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DetailLeftRackController : LayoutController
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

        ClickEvent.SetOnClickEvent(roomGO["BottleBlue"], () =>
        {
            UseItemSyringe();
        });

        ClickEvent.SetOnClickEvent(roomGO["BottleYellow"], () =>
        {
            gameManager.ShowTapText("OnClickBottleOther");
        });

        ClickEvent.SetOnClickEvent(roomGO["BottleBlack"], () =>
        {
            gameManager.ShowTapText("OnClickBottleOther");
        });

        ClickEvent.SetOnClickEvent(roomGO["BottleGreen"], () =>
        {
            gameManager.ShowTapText("OnClickBottleOther");
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemSyringe"))
        {
            roomGO["BottleBlue"].SetActive(false);
            roomGO["BottlePurple"].SetActive(true);
            // Forces full opacity so that on later visits the purple bottle appears at once,
            // without the fade that only UseItemSyringe plays.
            roomGO["BottlePurple"].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1f);
        }
    }

    void UseItemSyringe()
    {
        // Only the syringe works on the blue bottle.
        if (UserData.selectedItem != (int)ITEM.ITEM12_SYRINGE)
        {
            gameManager.ShowTapText("UseItemSyringeBefore");
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemSyringe", true);
        roomGO["BottlePurple"].SetActive(true);
        // Fades the sprite up to alpha 1 over 1 s.
        roomGO["BottlePurple"].GetComponent<SpriteRenderer>().DOFade(1, 1f);
        Sound.PlaySE("water_drop");
        // Invoke finds the method by its name string, so renaming UseItemSyringeAfter stops it
        // from running. The 1.2 s delay lets the 1 s fade finish first.
        Invoke("UseItemSyringeAfter", 1.2f);
    }

    void UseItemSyringeAfter()
    {
        gameManager.ShowTapText("UseItemSyringeAfter");
        ChangeImagesByFlag();
    }
}

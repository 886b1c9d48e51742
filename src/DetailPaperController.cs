/*
 * Shows the paper detail and swaps Paper1 for Paper2 once UseItemButtonLight is set. The only
 * input is the close button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailPaperController : LayoutController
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
   
        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        // Room6Controller makes the same Paper1/Paper2 swap on this flag in its own layout.
        if (UserData.GetFlag("UseItemButtonLight"))
        {
            roomGO["Paper1"].SetActive(false);
            roomGO["Paper2"].SetActive(true);
        }
    }
}

/*
 * Runs a close-up note view. On activation it marks the game as being in a detail view and
 * collects the layout's child objects into a lookup keyed by name. It then wires a close button
 * and a right-arrow button. The right arrow steps a per-instance page counter through three states
 * and toggles the cover, open note and page objects to match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailNoteController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    private int pageCount = 0;


    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(gameObject);
        // The lookup is read only after GetAllGameObject has filled it for this layout. The static
        // field is replaced on every activation.
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1);
        });
        ClickEvent.SetOnClickEvent(roomGO["ButtonRight"], () =>
        {
            PageChange();
        }, true, 0);
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
    }

    private void PageChange()
    {
        // pageCount cycles 0, 1, 2, 0: from 2 it wraps to 0, and otherwise it increments.
        if (pageCount == 2)
        {
            pageCount = 0;
        }
        else
        {
            pageCount++;
        }

        Sound.PlaySE("page", 1);

        if (pageCount == 0)
        {
            roomGO["NoteClose"].SetActive(true);
            roomGO["NoteOpen"].SetActive(false);
            roomGO["Page2"].SetActive(false);
        }
        else if (pageCount == 1)
        {
            roomGO["NoteClose"].SetActive(false);
            roomGO["NoteOpen"].SetActive(true);
            roomGO["Page1"].SetActive(true);
        }
        else if (pageCount == 2)
        {
            // Page1 is hidden here, so the return to state 0 only has to hide Page2 along with
            // swapping the note images.
            roomGO["Page1"].SetActive(false);
            roomGO["Page2"].SetActive(true);
        }
    }
}

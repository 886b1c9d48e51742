/*
 * Tutorial popup. Activation gathers its child objects by name. A tutorial click saves the
 * TutorialFinish flag and closes the popup, clearing UserData.showPopup before destroying its
 * GameObject.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial1Controller : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    public void Hide()
    {
        UserData.showPopup = false;
        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;
        yield return null;
    }

    public void OnClickTutorial()
    {
        Finish();
    }

    private void Next()
    {
        popupGO["Tutorial1"].SetActive(false);
        popupGO["Tutorial2"].SetActive(true);
    }

    private void Finish()
    {
        // The flag is saved before Hide destroys this object.
        UserData.SetFlag("TutorialFinish", true);
        Hide();
    }
}

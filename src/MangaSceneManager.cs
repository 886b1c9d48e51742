/*
 * Plays the story strip shown before play or after clearing. On activation it picks the Opening or
 * Ending strip by the GameClear flag, resets it to the first page and wires the Next and Return
 * buttons. Next and Return step clickCount and slide the strip to moveDistance times clickCount.
 * Next past the last page loads the game or clear scene, and Return is shown on every page but the
 * first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using com.norriria.gameworks;

public class MangaSceneManager: LayoutController
{
    public string status;
    /// <summary>
    /// Filled from the canvas on activation. The keys ButtonNext, ButtonReturn, Opening and Ending
    /// must exist, or the lookups throw.
    /// </summary>
    public Dictionary<string, GameObject> GO = new Dictionary<string, GameObject>();
    Transform moveTF;
    private float          moveDistance = -1000.0f;
    int clickCount;
    /// <summary>
    /// These are page counts after the first page: seven Next presses reach the last Opening page,
    /// and the eighth press, with clickCount 7, loads GameScene.
    /// </summary>
    int openingMax = 7;
    int endingMax = 3;
    public GameObject popup;
    float movePosition;

    public override IEnumerator OnActiveLayout()
    {
        // Collects the canvas children into a name-keyed dictionary and hides those tagged Hide
        // (the Ending strip and the Return button); the Next button stays visible.
        ObjectController.GetAllGameObject(GameObject.Find("CanvasManga"));
        GO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        Sound.StopAllSound();
        Sound.PlayBGM("manga", 1.0f);

        ClickEvent.SetOnClickEvent(GO["ButtonNext"], () => OnClickButtonNext());
        ClickEvent.SetOnClickEvent(GO["ButtonReturn"], () => OnClickButtonReturn());

        if(UserData.GetFlag("GameClear"))
        {
            status = "Ending";
        }
        else
        {
            status = "Opening";
        }

        if(status == "Opening")
        {
            GO["Opening"].SetActive(true);
            GO["Ending"].SetActive(false);

            moveTF = GO["Opening"].transform;
        }
        else if(status == "Ending")
        {
            GO["Opening"].SetActive(false);
            GO["Ending"].SetActive(true);

            moveTF = GO["Ending"].transform;
        }

        // Restarting at x 0 with clickCount 0 keeps the position and the counter in step when the
        // layout is entered again.
        moveTF.localPosition = new Vector3(0, 0, 0);
        clickCount = 0;

        GameAdManager.Instance.RemoveBanner();
        yield return null;
    }

    public void OnClickButtonNext()
    {
        Sound.PlaySE("pyoko", 1.0f);

        if(status == "Opening")
        {
            if(clickCount >= openingMax)
            {
                ChangeScene("GameScene");
                return;
            }
        }
        else if(status == "Ending")
        {
            if(clickCount >= endingMax)
            {
                ChangeScene("ClearScene");
                return;
            }
        }

        clickCount++;
        // For example, the third press sets clickCount to 3 and slides the strip to x -3000 over
        // 0.5 seconds.
        movePosition = moveDistance * clickCount;

        moveTF.DOLocalMove(new Vector3(movePosition, 0, 0), 0.5f);

        SetButtonReturn();
    }

    public void OnClickButtonReturn()
    {
        Sound.PlaySE("pyoko", 1.0f);

        // Stops at the first page so the strip position never goes past x 0.
        if(clickCount == 0)
        {
            return;
        }

        clickCount--;
        movePosition = moveDistance * clickCount;

        moveTF.DOLocalMove(new Vector3(movePosition, 0, 0), 0.5f);

        SetButtonReturn();
    }

    void SetButtonReturn()
    {
        if(status == "Opening")
        {
            if(clickCount == 0)
            {
                GO["ButtonReturn"].SetActive(false);
            }
            else
            {
                GO["ButtonReturn"].SetActive(true);
            }
        }
        else if(status == "Ending")
        {
            if(clickCount == 0)
            {
                GO["ButtonReturn"].SetActive(false);
            }
            else
            {
                GO["ButtonReturn"].SetActive(true);
            }
        }
    }


    public void OpenPopupSynopsis()
    {
        var Popup = Instantiate(Resources.Load("Prefabs/Popup/Popup_Synopsis")) as GameObject;
        // Passing false keeps the prefab's local layout under the popup parent instead of its
        // world position.
        Popup.transform.SetParent(popup.transform, false);
    }
}

/*
 * Handles the room 2 ghost animation. StartAnimation marks an animation as running and sets the
 * arrows to "N". EndAnimation clears the mark, records "Room2GhostAnimationEnd" and restores the
 * "LR" arrows. The door handlers play the "doorclose" and "door_open" sound effects.
 */
using UnityEngine;

public class Room2GhostAnimationController : MonoBehaviour
{
    private GameManager gameManager;

    // Start is called before the first frame update
    void Start()
    {
        // Needs a scene object named GameManager before the handlers run.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    void StartAnimation()
    {
        UserData.isAnimation = true;
        gameManager.SetArrow("N");
    }

    void EndAnimation()
    {
        UserData.isAnimation = false;
        UserData.SetFlag("Room2GhostAnimationEnd", true);
        gameManager.SetArrow("LR");
    }

    void PlaySEDoorClose()
    {
        Sound.PlaySE("doorclose", 1.0f);
    }

    void PlaySEDoorOpen()
    {
        Sound.PlaySE("door_open", 1.0f);
    }

    void ShowText()
    {

    }

    void HideText()
    {

    }
}

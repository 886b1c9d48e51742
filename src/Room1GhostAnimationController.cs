/*
 * Handles the room 1 ghost animation. StartAnimation sets UserData.isAnimation, switches the
 * arrows to "N" and plays the "kowai" sound effect with 1.0f. EndAnimation clears the flag,
 * records "Room1GhostAnimationEnd" and restores the "LR" arrows.
 */
using UnityEngine;

public class Room1GhostAnimationController : MonoBehaviour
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
        Sound.PlaySE("kowai", 1.0f);
    }

    void EndAnimation()
    {
        UserData.isAnimation = false;
        UserData.SetFlag("Room1GhostAnimationEnd", true);
        gameManager.SetArrow("LR");
    }

    void ShowText()
    {

    }

    void HideText()
    {

    }
}

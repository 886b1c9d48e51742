/*
 * Handles the boss cat animation's start and end. StartAnimation sets UserData.isAnimation and
 * switches the arrows to "N". EndAnimation clears that flag, records "BossCatMoveEndR5" and
 * switches the arrows to "A".
 */
using UnityEngine;

public class BossCatR5AnimationController : MonoBehaviour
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
        UserData.SetFlag("BossCatMoveEndR5", true);
        gameManager.SetArrow("A");
    }

    void ShowText()
    {

    }

    void HideText()
    {

    }
}

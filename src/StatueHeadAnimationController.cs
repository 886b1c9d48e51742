/*
 * Handles the statue head animation. StartAnimation sets UserData.isAnimation and switches the
 * arrows to "N". EndAnimation clears the flag, records "StatueHeadMove" and leaves only the "R"
 * arrow.
 */
using UnityEngine;

public class StatueHeadAnimationController : MonoBehaviour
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
        UserData.SetFlag("StatueHeadMove", true);
        gameManager.SetArrow("R");
    }

    void ShowText()
    {

    }

    void HideText()
    {

    }
}

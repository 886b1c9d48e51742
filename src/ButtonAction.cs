/*
 * Gives a sprite button press feedback by registering press and release handlers once, in Awake,
 * with the style chosen by actionType: a DOTween shrink with a sound effect, or a swap between
 * normal and pushed sprites from a shared atlas. Each release handler undoes what its press
 * handler changed.
 */
using UnityEngine;
using DG.Tweening;

public class ButtonAction : MonoBehaviour
{
    public int actionType;
    public float scale;
    public int button;

    void Awake()
    {
        // Only values 0 to 3 register handlers; any other actionType leaves the button with no
        // press feedback.
        if(actionType == 0)
        {
            ActionType();
        }
        else if(actionType == 1)
        {
            ActionType1();
        }
        else if(actionType == 2)
        {
            ActionType2(button);
        }
        else if(actionType == 3)
        {
            ActionType3();
        }
    }

    void ActionType()
    {
        // The pressed size is 10 units below the rest size. For example, scale 100 tweens to 90 on
        // press and back to 100 on release, over 0.2 seconds each.
        float smallScale = scale - 10;
        ClickEvent.SetOnPressEvent(gameObject, () => {
            Sound.PlaySE("pyoko", 1.0f);
            gameObject.transform.DOScale(new Vector3(smallScale, smallScale, 1.0f), 0.2f);
        }, false);

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            gameObject.transform.DOScale(new Vector3(scale, scale, 1.0f), 0.2f);
        }, false);
    }

    void ActionType1()
    {
        actionType = 1;

        ClickEvent.SetOnPressEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailDial_ButtonPush");
        });

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailDial_Button");
        });
    }

    void ActionType2(int buttonNumber)
    {
        actionType = 2;

        // Both flags are read only here in Awake, so if either is still false, no handlers are
        // registered until the object wakes again.
        if(!UserData.GetFlag("UseItemButtonRed") ||
           !UserData.GetFlag("UseItemButtonGreen"))
        {
            return;
        }

        ClickEvent.SetOnPressEvent(gameObject, () => {
            // With button 3 this is "DetailRightBoxQuest_Button3Push", and release uses the same
            // name without the Push suffix.
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailRightBoxQuest_Button" + buttonNumber + "Push");
        }, false);

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite1.GetSprite("DetailRightBoxQuest_Button" + buttonNumber);
        }, false);
    }

    void ActionType3()
    {
        actionType = 3;

        ClickEvent.SetOnPressEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailGodShelfQuest_ButtonPush");
        }, false);

        ClickEvent.SetOnReleaseEvent(gameObject, () => {
            gameObject.GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite4.GetSprite("DetailGodShelfQuest_Button");
        }, false);
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the screen to black, runs the callbacks, and fades back once FromBlack is called.
/// Callbacks asked for during one fade all run, in the order they were asked for.
/// </summary>
public class BlackOutController : MonoBehaviour
{
    public Image image;
    public float fadeTime = 0.2f;

    public static bool isBlackOuting = false;

    private static BlackOutController instance;
    private static Queue<Action> callbacks = new Queue<Action>();
    private static bool fadeBack;

    void Awake()
    {
        instance = this;
    }

    public static void ToBlack(Action callback)
    {
        callbacks.Enqueue(callback);

        if (isBlackOuting)
        {
            return;
        }

        isBlackOuting = true;
        instance.StartCoroutine(instance.Fade());
    }

    public static void FromBlack()
    {
        fadeBack = true;
    }

    private IEnumerator Fade()
    {
        while (callbacks.Count > 0)
        {
            fadeBack = false;
            image.gameObject.SetActive(true);
            image.DOFade(1, fadeTime);
            yield return new WaitForSeconds(fadeTime);

            while (callbacks.Count > 0)
            {
                callbacks.Dequeue()();
            }

            while (!fadeBack)
            {
                yield return null;
            }

            image.DOFade(0, fadeTime);
            yield return new WaitForSeconds(fadeTime);
            image.gameObject.SetActive(false);
        }

        isBlackOuting = false;
    }
}

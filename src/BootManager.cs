/*
 * Keeps its object across scene loads, waits one frame at a time until Initializer.isInitialized
 * is true, then loads TitleScene and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BootManager : MonoBehaviour {
	void Start () {
		Object.DontDestroyOnLoad(this.gameObject);

	    StartCoroutine(WaitInitialize());
	}

    private IEnumerator WaitInitialize()
    {
        while (!Initializer.isInitialized)
        {
            yield return null; // 1フレーム待つ
        }
        UnityEngine.SceneManagement.SceneManager.LoadScene("TitleScene");
		Destroy(this.gameObject);
    }
}

using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of every scene, popup, room and close-up controller: OnActiveLayout runs as a coroutine when
/// the controller starts.
/// </summary>
public class LayoutController : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(OnActiveLayout());
    }

    public virtual IEnumerator OnActiveLayout()
    {
        yield return null;
    }

    public void ChangeScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}

/*
 * Loads the scene named in sceneName once delay seconds, 5 by default, have passed after Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class changeescene : MonoBehaviour
{
    public float delay = 5f;
    public string sceneName;
    private void Start()
    {
        Invoke("ChangeScene", delay);
    }
    private void ChangeScene()
    {
        SceneManager.LoadScene(sceneName);
    }

}

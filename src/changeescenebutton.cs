/*
 * Loads the scene named in sceneName when the assigned button is clicked, so each instance can
 * target a different scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class changeescenebutton : MonoBehaviour
{
    public Button empezarBoton;
    public string sceneName;




    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    void EmpezarJuego()
    {
        SceneManager.LoadScene(sceneName);
    }
}

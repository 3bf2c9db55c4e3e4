/*
 * Hooks the start button at Start, so that a click loads the "pantallacargamenu" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menu : MonoBehaviour
{

    public Button empezarBoton;

    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);

    }

    void EmpezarJuego()
    {
        SceneManager.LoadScene("pantallacargamenu");
    }

}

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Options button that loads the loading scene for options.
/// </summary>
public class Opciones : MonoBehaviour
{

    public Button empezarBoton;

    // Start is called before the first frame update
    void Start()
    {
         empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    void EmpezarJuego()
    {
        SceneManager.LoadScene("pantallacargaoptions");
    }
}

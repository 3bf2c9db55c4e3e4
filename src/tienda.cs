using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tienda : MonoBehaviour
{
    public Button empezarBoton;

    // Start is called before the first frame update
    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    private void EmpezarJuego()
    {
        // The name must match a scene in the build settings, or loading fails when the button is
        // clicked.
        SceneManager.LoadScene("pantallacargatienda");
    }
   
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Retry : MonoBehaviour
{
    public Button empezarBoton;

    // Start is called before the first frame update
    void Start()
    {
        // The listener is added once in Start, so every click of the assigned button reloads the
        // cita scene.
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    private void EmpezarJuego()
    {
        SceneManager.LoadScene("cita");
    }
   
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tiendaskins : MonoBehaviour
{
    public Button empezarBoton;

    // Start is called before the first frame update
    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    private void EmpezarJuego()
    {
        // Opens the loading scene for the skins shop; the name must exist in the build settings.
        SceneManager.LoadScene("pantallacargaobjetos");
    }
   
}

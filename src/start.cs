using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class start : MonoBehaviour
{
    public Button empezarBoton;

    // Start is called before the first frame update
    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    private void EmpezarJuego()
    {
        // The scene is loaded by name, so the name must match a scene listed in the build
        // settings.
        SceneManager.LoadScene("pantallacargajuego");
    }
   
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class salir : MonoBehaviour
{
    public Button salirBoton;

    // Start is called before the first frame update
    void Start()
    {
        salirBoton.onClick.AddListener(SalirJuego);
    }

    private void SalirJuego()
    {
        // Application.Quit has no effect in the editor; it only closes a built player.
        Application.Quit();
    }
   
}

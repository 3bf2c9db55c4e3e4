using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tiendaattacks : MonoBehaviour
{
    public Button empezarBoton;

    // Start is called before the first frame update
    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    private void EmpezarJuego()
    {
        // The scene is loaded by its name, so renaming the scene breaks this button.
        SceneManager.LoadScene("tiendaattacksmain");
    }
   
}

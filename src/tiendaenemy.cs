using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tiendaenemy : MonoBehaviour
{
    public Button empezarBoton;

    // Start is called before the first frame update
    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    private void EmpezarJuego()
    {
        // The scene here shares the name of this script's class; only the string passed here is
        // used to find it.
        SceneManager.LoadScene("tiendaenemy");
    }
   
}

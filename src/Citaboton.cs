/*
 * Loads the scene named "cita" when the assigned button is clicked, with the listener added in
 * Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Citaboton : MonoBehaviour
{
    public Button empezarBoton;




    void Start()
    {
        empezarBoton.onClick.AddListener(EmpezarJuego);
    }

    void EmpezarJuego()
    {
        SceneManager.LoadScene("cita");
    }
}

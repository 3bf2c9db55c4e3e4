/*
 * Keeps a toggle in step with full-screen mode: Start copies the current state into the toggle,
 * and ActivarPantallaCompleta applies a given bool to the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class FULLPANTALLA : MonoBehaviour
{
    public Toggle toggle;

    void Start()
    {
        if (Screen.fullScreen)
        {
            toggle.isOn = true;
        }
        else
        {
            toggle.isOn = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ActivarPantallaCompleta(bool pantallaCompleta)
    {
        Screen.fullScreen = pantallaCompleta;
    }
}

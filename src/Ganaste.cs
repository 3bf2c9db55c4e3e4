using UnityEngine;
using UnityEngine.SceneManagement;

public class Ganaste : MonoBehaviour
{
    public VidaEnemigo vidaEnemigo;


    // Update is called once per frame
    void Update()
    {
        // Below 1 rather than at 0 so that negative health after overkill also wins.
        if(vidaEnemigo.actualVida < 1)
        {
            SceneManager.LoadScene("Win");
        }
    }
}

/*
 * Keeps enemy health. Tagged trigger hits or calls to QuitarVida lower it, and each hit opens a
 * short window in which later hits are ignored. Update clamps health and loads pantallacargajuego1
 * once it reaches zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VidaEnemigo : MonoBehaviour
{
    public float maxVida = 100;
    public float tiempoInmortal = 1;
    public float actualVida;
    public bool inmortal;
    public float daño;

    public int savedNumber;
    private const string SAVED_NUMBER_KEY = "SavedNumber";

    // Start is called before the first frame update
    void Start()
    {
        actualVida = maxVida;
        // This is the same PlayerPrefs key that Vida writes, so it holds the skin index saved
        // there.
        savedNumber = PlayerPrefs.GetInt(SAVED_NUMBER_KEY, 1);
    }

    // Update is called once per frame
    void Update()
    {
        if (actualVida > maxVida)
        {
            actualVida = maxVida;
        }

        if (actualVida <= 0)
        {
            Muerte();
        }

    }

    public void QuitarVida()
    {
        if (inmortal)
        {
            return;
        }

        actualVida -= daño;
        StartCoroutine(TiempoInmortal());
    }

    public void DarVida(float vida)
    {
        actualVida += vida;
    }

    public void Muerte()
    {
        SceneManager.LoadScene("pantallacargajuego1");
        Destroy(gameObject);
    }

    private System.Collections.IEnumerator TiempoInmortal()
    {
        inmortal = true;
        yield return new WaitForSeconds(tiempoInmortal);
        inmortal = false;
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        

        // Damage depends on the tag: bullet costs daño, attack2 a flat 10 and Boomerang 5. With
        // maxVida 100 that is ten attack2 hits or twenty Boomerang hits, and all three share one
        // immortality window.
        if (other.CompareTag("bullet"))
        {
            if (inmortal)
            {
                return;
            }
            actualVida -= daño;
            StartCoroutine(TiempoInmortal());
        }
        else if (other.CompareTag("attack2"))
        {
            if (inmortal)
            {
                return;
            }
            actualVida -= 10;
            StartCoroutine(TiempoInmortal());
        }
        else if (other.CompareTag("Boomerang"))
        {
            if (inmortal)
            {
                return;
            }
            actualVida -= 5;
            StartCoroutine(TiempoInmortal());
        }
    }

}

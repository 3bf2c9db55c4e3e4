using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Player health shown on a bar and as "actual/max" text. Reaching zero loads LoseSolvolia.
/// </summary>
public class vidacora : MonoBehaviour
{
    public float maxVida = 100;
    public float tiempoInmortal = 1;
    public float actualVida;
    public bool inmortal;
    public float daño;

    public Text vidajuego;

    public HealthBar healthBar;

    private void OnTriggerEnter2D(Collider2D collision)
    {
      
        if (collision.tag == "Bulletenemy")
        {
            if (inmortal)
            {
                return;
            }
            actualVida -= daño;
            // The bar and text are refreshed only when health changes.
            UpdateHealthBar();
            StartCoroutine(TiempoInmortal());
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        actualVida = maxVida;
        vidajuego.text = actualVida + "/" + maxVida;
        // The bar takes ints, so fractional health is truncated. For example, 37.5 shows as 37 on
        // the bar while the text reads 37.5.
        healthBar.SetMaxHealth((int)maxVida);
        healthBar.SetHealth((int)actualVida);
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
        UpdateHealthBar();
        StartCoroutine(TiempoInmortal());
    }

    public void DarVida(float vida)
    {
        actualVida = Mathf.Min(actualVida + vida, maxVida);
        UpdateHealthBar();
    }

    private System.Collections.IEnumerator TiempoInmortal()
    {
        inmortal = true;
        yield return new WaitForSeconds(tiempoInmortal);
        inmortal = false;
    }

    public void Muerte()
    {
        SceneManager.LoadScene("LoseSolvolia");
        Destroy(gameObject);
    }
    private void UpdateHealthBar()
    {
        healthBar.SetHealth((int)actualVida);
        vidajuego.text = actualVida + "/" + maxVida;
    }
}

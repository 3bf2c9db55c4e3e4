/*
 * Tracks the player's health, a stock of special attacks gained from fruit pickups, and the chosen
 * skin on one component. Trigger hits and QuitarVida subtract daño and open a timed window in
 * which later hits are ignored. Each frame Update clamps health, calls Muerte at zero or below,
 * and mirrors health on three heart objects and the stock on four icon objects. Pressing X spends
 * one stock to spawn the prefab, which Update keeps at an offset from the player. Start reads the
 * skin index from PlayerPrefs and applies it as a sprite plus a per-skin scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Vida : MonoBehaviour
{
    public float maxVida = 100;
    public float tiempoInmortal = 1;
    public float actualVida;
    public bool inmortal;
    public float daño;

    public GameObject prefab;
    public float distanceX = 1f;
    public float distanceY = 1f;
    /// <summary>
    /// Stock of special attacks: fruit pickups raise it, each X press spends one, and the ulti
    /// icons show it for values 0 to 4.
    /// </summary>
    public int attack2;

    public Sprite[] sprites;
    /// <summary>
    /// One scale entry per sprite, indexed the same way. Both arrays need at least sprites.Length
    /// entries or SetSprite throws.
    /// </summary>
    public float[] scaleX;
    public float[] scaleY;

    public GameObject corazon1;
    public GameObject corazon2;
    public GameObject corazon3;

    public GameObject ulti1;
    public GameObject ulti2;
    public GameObject ulti3;
    public GameObject ulti4;
    private GameObject prefabInstance;

    /// <summary>
    /// VidaEnemigo reads this same key, so it sees the skin index saved here.
    /// </summary>
    private const string SAVED_NUMBER_KEY = "SavedNumber";
    public int savedNumber;

    private void OnTriggerEnter2D(Collider2D collision)
    {

        // The tags are tested independently, but a collider carries one tag, so at most one branch
        // runs.
        if (collision.gameObject.tag == "fruits")
        {
            attack2++;
        }

        if (collision.tag == "Bulletenemy")
        {
            if (inmortal)
            {
                return;
            }
            actualVida -= daño;
            StartCoroutine(TiempoInmortal());
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        actualVida = maxVida;

        savedNumber = PlayerPrefs.GetInt(SAVED_NUMBER_KEY, 1);
        SetSprite(savedNumber);

        corazon1.SetActive(true);
        corazon3.SetActive(true);
        corazon2.SetActive(true);

        ulti1.SetActive(false);
        ulti2.SetActive(false);
        ulti3.SetActive(false);
        ulti4.SetActive(false);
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

        // The spawned copy is rotated 90 degrees about z. A new press replaces prefabInstance, so
        // an earlier copy stops following the player.
        if (attack2 >= 1 && Input.GetKeyDown(KeyCode.X))
        {
            attack2--;
            Vector3 position = transform.position + new Vector3(distanceX, distanceY, 0f);
            prefabInstance = Instantiate(prefab, position, Quaternion.Euler(0, 0, 90f));
        }

        // A destroyed Unity object compares equal to null, so following stops once the instance is
        // removed.
        if (prefabInstance != null)
        {
            Vector3 newPosition = new Vector3(transform.position.x + distanceX, transform.position.y + distanceY, transform.position.z);
            prefabInstance.transform.position = newPosition;
        }

        if (actualVida == 0)
        {
            Muerte();
        }

        // The hearts drop at 80, 40 and 1. With maxVida 100 and daño 30, hits leave 70 (third
        // heart off), 40 (second off), 10, then -20, which calls Muerte. Nothing in this class
        // turns a heart back on after Start.
        if (actualVida <= 40)
        {
            corazon2.SetActive(false);

        }

        if (actualVida <= 80)
        {
            corazon3.SetActive(false);

        }

        if (actualVida <= 1)
        {
            corazon1.SetActive(false);

        }


        // Counts above 4 match no branch, so the icons keep whatever the last matching count set.
        if (attack2 == 0)
        {
            ulti1.SetActive(false);
            ulti2.SetActive(false);
            ulti3.SetActive(false);
            ulti4.SetActive(false);
        }

        if (attack2 == 1)
        {
            ulti1.SetActive(true);
            ulti2.SetActive(false);
            ulti3.SetActive(false);
            ulti4.SetActive(false);
        }

        if (attack2 == 2)
        {
            ulti1.SetActive(true);
            ulti2.SetActive(true);
            ulti3.SetActive(false);
            ulti4.SetActive(false);
        }

        if (attack2 == 3)
        {
            ulti1.SetActive(true);
            ulti2.SetActive(true);
            ulti3.SetActive(true);
            ulti4.SetActive(false);
        }

        if (attack2 == 4)
        {
            ulti1.SetActive(true);
            ulti2.SetActive(true);
            ulti3.SetActive(true);
            ulti4.SetActive(true);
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

    /// <summary>
    /// Health is not clamped here: 90 plus 25 gives 115 until the next Update cuts it to 100.
    /// </summary>
    public void DarVida(float vida)
    {
        actualVida += vida;
    }

    public void Muerte()
    {
        SceneManager.LoadScene("pantallacargajuego2");
        Destroy(gameObject);
    }

    /// <summary>
    /// Trigger hits and QuitarVida share this window: while inmortal is true every hit is ignored,
    /// for tiempoInmortal seconds after the last damaging hit.
    /// </summary>
    private System.Collections.IEnumerator TiempoInmortal()
    {
        inmortal = true;
        yield return new WaitForSeconds(tiempoInmortal);
        inmortal = false;
    }

    private void SetSprite(int number)
    {
        // number is 1-based. Values outside 1 to sprites.Length leave the sprite and scale
        // unchanged.
        if (number >= 1 && number <= sprites.Length)
        {
            GetComponent<SpriteRenderer>().sprite = sprites[number - 1];
            transform.localScale = new Vector3(scaleX[number - 1], scaleY[number - 1], transform.localScale.z);
        }
    }

    public void ChangeSprite(int number)
    {
        savedNumber = number;
        // The number is stored before it is applied, so an out-of-range number is still saved even
        // though SetSprite ignores it.
        PlayerPrefs.SetInt(SAVED_NUMBER_KEY, savedNumber);
        SetSprite(savedNumber);
    }

    public void SetScaleX(float scaleX, int number)
    {
        if (number >= 1 && number <= sprites.Length)
        {
            // The parameter shadows the array field, hence this. The transform is rescaled only
            // when number is the current skin.
            this.scaleX[number - 1] = scaleX;
            if (savedNumber == number)
            {
                transform.localScale = new Vector3(scaleX, scaleY[number - 1], transform.localScale.z);
            }
        }
    }

    public void SetScaleY(float scaleY, int number)
    {
        if (number >= 1 && number <= sprites.Length)
        {
            this.scaleY[number - 1] = scaleY;
            if (savedNumber == number)
            {
                transform.localScale = new Vector3(scaleX[number - 1], scaleY, transform.localScale.z);
            }
        }
    }

    public void MoveToPosition(Vector3 position)
    {
        transform.position = position;
    }
}

using UnityEngine;

/// <summary>
/// Moves right, then left after 10 seconds without a spawn; pressing C spawns a prefab next to
/// objetoReferencia.
/// </summary>
public class movimientobullet3 : MonoBehaviour
{
    public GameObject prefab;
    public GameObject objetoReferencia;
    public float distanciaX = 1f; // Distancia en la coordenada X
    public float tiempoEspera = 4f; // Tiempo de espera entre apariciones
    public float velocidadInicial = 1f;
    public float velocidadCambioDireccion = 1f;
    private float tiempoUltimaAparicion;
    private float tiempoInicio;
    private Rigidbody2D rb2d;
    // Start is called before the first frame update
    void Start()
    {
         rb2d = GetComponent<Rigidbody2D>();
        // Backdating the last spawn lets C work straight away.
        tiempoUltimaAparicion = -tiempoEspera;
        // The turn counts from here, not from that backdated spawn.
        tiempoInicio = Time.time;
        // Lifetime is tiempoEspera plus 10 seconds, 14 by default.
        Destroy(gameObject, tiempoEspera + 10f);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.C) && Time.time - tiempoUltimaAparicion >= tiempoEspera)
        {
            Vector3 posicionReferencia = objetoReferencia.transform.position;
            Vector3 posicionFija = new Vector3(posicionReferencia.x + distanciaX, posicionReferencia.y, posicionReferencia.z);
            Instantiate(prefab, posicionFija, Quaternion.identity);
            tiempoUltimaAparicion = Time.time;
        }
    }

    void FixedUpdate()
    {
        // A spawn resets this timer, so pressing C sends it right again.
        if (Time.time - Mathf.Max(tiempoUltimaAparicion, tiempoInicio) >= 10f)
            {
                // Leftward speed is the two values summed, 2 by default.
                rb2d.velocity = Vector2.left * (velocidadInicial + velocidadCambioDireccion);
            }
            else
            {
                rb2d.velocity = Vector2.right * velocidadInicial;
            }
    }
}

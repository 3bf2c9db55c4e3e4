/*
 * Moves the object up at velocidad for 2 seconds, then down until it is destroyed delay seconds
 * after Start; with 5 and 10 it rises about 10 units and falls about 40. haciaArriba flips only
 * once, so the 2-second check then stops mattering.
 */
using UnityEngine;

public class movimientobullet3prefab : MonoBehaviour
{   
    public float velocidad = 5f;
    private bool haciaArriba = true;
    private float tiempoDeInicio;
    public float delay = 10f;

    void Start()
    {
        tiempoDeInicio = Time.time;
        Destroy(gameObject,delay);
    }

    void Update()
    {
        float tiempoTranscurrido = Time.time - tiempoDeInicio;

        if (haciaArriba)
        {
            transform.Translate(Vector3.up * velocidad * Time.deltaTime);
        }
        else
        {
            transform.Translate(Vector3.down * velocidad * Time.deltaTime);
        }

        if (tiempoTranscurrido >= 2f && haciaArriba)
        {
            haciaArriba = false;
            tiempoDeInicio = Time.time;
        }

    }
}

/*
 * Slides the object straight down to y = -528, keeping x and z, over 1.3 seconds with a coroutine
 * started in Start. Each frame sets the position by linear interpolation on elapsed time over the
 * duration, so the total time does not depend on frame rate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class movimientohueso : MonoBehaviour
{
    
    private Vector3 objetivo;
    private bool enMovimiento;

    private void Start()
    {
        objetivo = new Vector3(transform.position.x, -528f, transform.position.z);
        enMovimiento = true;
        StartCoroutine(MoverHastaObjetivo());
    }

    private IEnumerator MoverHastaObjetivo()
    {
        float tiempoInicio = Time.time;
        Vector3 posicionInicial = transform.position;
        float duracion = 1.3f;

        while (enMovimiento)
        {
            float tiempoTranscurrido = Time.time - tiempoInicio;
            float porcentajeCompletado = tiempoTranscurrido / duracion;

            // Lerp clamps the fraction to 1, so the last frame cannot overshoot the target before
            // the snap below ends the loop.
            transform.position = Vector3.Lerp(posicionInicial, objetivo, porcentajeCompletado);

            if (porcentajeCompletado >= 1f)
            {
                enMovimiento = false;
                transform.position = objetivo;
            }

            yield return null;
        }
    }
}

using UnityEngine;

/// <summary>
/// Pressing C spawns prefab at distanciaX to the right of objetoReferencia, at most once per
/// delayEntreInstancias seconds.
/// </summary>
public class ataqueextra : MonoBehaviour
{
    public GameObject prefab; // Asigna aquí tu prefab
    public GameObject objetoReferencia; // Asigna aquí tu objeto de referencia

    public float distanciaX = 1f; // La distancia en el eje X para instanciar
    public float delayEntreInstancias = 5f; // El tiempo de espera entre instancias
    /// <summary>
    /// Starts at 0, so the first press only succeeds once Time.time has reached
    /// delayEntreInstancias.
    /// </summary>
    private float tiempoUltimaInstancia; // El tiempo en el que se instanció el último prefab

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.C)) // Si se presiona la tecla 'C'
        {
            Vector3 posicionReferencia = objetoReferencia.transform.position;
            Vector3 posicionInstancia = new Vector3(posicionReferencia.x + distanciaX, posicionReferencia.y, posicionReferencia.z);

            float tiempoActual = Time.time;
            // Presses during the cooldown are ignored, not queued.
            if (tiempoActual - tiempoUltimaInstancia >= delayEntreInstancias) // Si ha pasado suficiente tiempo desde la última instancia
            {
                tiempoUltimaInstancia = tiempoActual; // Actualiza el tiempo de la última instancia
                Instantiate(prefab, posicionInstancia, Quaternion.identity); // Instancia el prefab
            }
        }
    }

}

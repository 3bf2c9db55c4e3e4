using UnityEngine;

/// <summary>
/// Shrinks the health bar width in proportion to the boss's remaining health and hides it once it
/// reaches zero.
/// </summary>
public class contadorvida : MonoBehaviour
{
    public VidaEnemigo vidaEnemigoScript;
    public float velocidadEncogimiento = 1f; // Agregamos una variable para controlar la velocidad del encogimiento

    private float anchoInicial;

    void Start()
    {
        // The full-health width, used as the 100% reference.
        anchoInicial = transform.localScale.x;
    }

    void Update()
    {
        // Both fields must be floats for a fractional ratio, e.g. 25 of 100 gives 0.25 width.
        float porcentajeVida = vidaEnemigoScript.actualVida / vidaEnemigoScript.maxVida;
        float nuevaAnchura = anchoInicial * porcentajeVida;

        // Si la vida llega a 0, deshabilitamos la barra de vida
        if (nuevaAnchura <= 0f)
        {
            nuevaAnchura = 0f;
            // Disabling stops Update, so the bar never grows back after reaching zero.
            gameObject.SetActive(false);
        }

        Vector3 nuevaEscala = new Vector3(nuevaAnchura, transform.localScale.y, transform.localScale.z); // Agregamos un valor de escala para el eje y y z
        // Eases toward the target width each frame instead of jumping.
        transform.localScale = Vector3.Lerp(transform.localScale, nuevaEscala, velocidadEncogimiento * Time.deltaTime); // Usamos la variable de velocidad de encogimiento
    }
}

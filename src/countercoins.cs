using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts collected coins into the saved "score" key and shows them as "Monedas = N".
/// </summary>
public class countercoins : MonoBehaviour
{
    public int score; // Variable para el puntaje
    public Text scoreText; // Variable para el objeto de texto
    private float timeSinceLastSave; // Variable para controlar el tiempo que ha pasado desde la última vez que se guardó el puntaje

    private float saveInterval = 1f; // Intervalo de tiempo para guardar el puntaje (en segundos)

    void Start()
    {
        score = PlayerPrefs.GetInt("score", 0); // Recuperar el puntaje guardado o asignar un valor por defecto si no se ha guardado aún
        // Shown at once so the label is right before the first save.
        scoreText.text = "Monedas = " + score.ToString(); // Establecer el texto del objeto de texto con el puntaje actual
    }

    void Update()
    {
        timeSinceLastSave += Time.deltaTime; // Actualizar el tiempo que ha pasado desde la última vez que se guardó el puntaje

        if (timeSinceLastSave >= saveInterval) // Si ha pasado el intervalo de tiempo definido
        {
            // Writes the in-memory count back once a second and refreshes the label.
            SaveScore(); // Guardar el puntaje
            timeSinceLastSave = 0f; // Reiniciar el tiempo desde la última vez que se guardó el puntaje
        }
        // Reloads from storage every frame, so spending or resets done by other scripts show up
        // here.
        score = PlayerPrefs.GetInt("score", 0);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only colliders tagged "coins" count; this object needs a trigger collider to receive the
        // event.
        if (collision.gameObject.tag == "coins")
        {
            // Example: stored 5, one coin makes 6, saved immediately.
            score++; // Aumentar el puntaje en 1
            scoreText.text = "Monedas = " + score.ToString(); // Actualizar el texto del objeto de texto con el nuevo puntaje
            PlayerPrefs.SetInt("score", score); // Guardar el puntaje en PlayerPrefs
            // Saved right away so the coin is not lost if the game closes before the next
            // interval.
            PlayerPrefs.Save(); // Guardar los cambios en disco
        }
    }

    void SaveScore()
    {
        scoreText.text = "Monedas = " + score.ToString(); // Establecer el texto del objeto de texto con el puntaje actual
        PlayerPrefs.SetInt("score", score); // Guardar el puntaje en PlayerPrefs
        PlayerPrefs.Save(); // Guardar los cambios en disco
    }

    private void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("score", score);
        PlayerPrefs.Save();
    }
}

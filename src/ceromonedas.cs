using UnityEngine;

/// <summary>
/// Resets the saved coin total: score is forced to 0 and written to "score" about once a second.
/// </summary>
public class ceromonedas : MonoBehaviour
{
    public int score; // Variable para el puntaje
    private float timeSinceLastSave; // Variable para controlar el tiempo que ha pasado desde la última vez que se guardó el puntaje

    private float saveInterval = 1f; // Intervalo de tiempo para guardar el puntaje (en segundos)

    void Start()
    {
        // This loaded value is overwritten on the first Update.
        score = PlayerPrefs.GetInt("score", 0); // Recuperar el puntaje guardado o asignar un valor por defecto si no se ha guardado aún
    }

    void Update()
    {
        // Zeroed every frame, so whatever this object saves is always 0.
        score = 0;
        timeSinceLastSave += Time.deltaTime; // Actualizar el tiempo que ha pasado desde la última vez que se guardó el puntaje

        if (timeSinceLastSave >= saveInterval) // Si ha pasado el intervalo de tiempo definido
        {
            // Writes to disk, so the reset persists even if the game is killed.
            SaveScore(); // Guardar el puntaje
            timeSinceLastSave = 0f; // Reiniciar el tiempo desde la última vez que se guardó el puntaje
        }
    }

    void SaveScore()
    {
        PlayerPrefs.SetInt("score", score); // Guardar el puntaje en PlayerPrefs
        PlayerPrefs.Save(); // Guardar los cambios en disco
    }

    /// <summary>
    /// Also saves 0 on quit, in case the app closes before the first interval.
    /// </summary>
    private void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("score", score);
        PlayerPrefs.Save();
    }
}

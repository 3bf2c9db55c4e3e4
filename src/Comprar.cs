using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop item: spends precio coins to set the nombreVariableComprado flag to 1, and hides boton once
/// that flag is 1.
/// </summary>
public class Comprar : MonoBehaviour
{
    public int score; // Variable para el puntaje
    private float timeSinceLastSave; // Variable para controlar el tiempo que ha pasado desde la última vez que se guardó el puntaje

    private float saveInterval = 1f; // Intervalo de tiempo para guardar el puntaje (en segundos)
    public Button button;
    /// <summary>
    /// Each item needs its own key, or items sharing it count as bought together.
    /// </summary>
    public string nombreVariableComprado = "comprado";
    public GameObject boton;
    public int precio;

    void Start()
    {
        score = PlayerPrefs.GetInt("score", 0); // Recuperar el puntaje guardado o asignar un valor por defecto si no se ha guardado aún
        // Writes the default 0 so the key exists before any purchase.
        PlayerPrefs.SetInt(nombreVariableComprado, PlayerPrefs.GetInt(nombreVariableComprado, 0));
        button.onClick.AddListener(CheckScore);
    }

    void Update()
    {
        // Reads the saved coins every frame, as countercoins does, so another item's purchase is
        // not undone by a stale copy.
        score = PlayerPrefs.GetInt("score", 0);
        // Recomputed every frame, so clearing saves re-shows the button without a reload.
        if (PlayerPrefs.GetInt(nombreVariableComprado, 0) == 1)
        {
            boton.SetActive(false);
        }
        if (PlayerPrefs.GetInt(nombreVariableComprado, 0) == 0)
        {
            boton.SetActive(true);
        }
       

        timeSinceLastSave += Time.deltaTime; // Actualizar el tiempo que ha pasado desde la última vez que se guardó el puntaje

        if (timeSinceLastSave >= saveInterval) // Si ha pasado el intervalo de tiempo definido
        {
            SaveScore(); // Guardar el puntaje
            timeSinceLastSave = 0f; // Reiniciar el tiempo desde la última vez que se guardó el puntaje
        }
    }

    void CheckScore()
    {
        if (PlayerPrefs.GetInt(nombreVariableComprado, 0) == 1)
        {
            PlayerPrefs.SetInt(nombreVariableComprado, 1);

        }

        // Buys only when not already owned and coins cover the price, e.g. 12 coins with price 10
        // leaves 2.
        if (PlayerPrefs.GetInt(nombreVariableComprado, 0) == 0 && score >= precio)
        {// Si no está comprado y el puntaje alcanza el precio
            score -= precio;
            PlayerPrefs.SetInt(nombreVariableComprado, 1);
            // Save at once so the deducted coins and owned flag are written together.
            SaveScore(); // Guardar el puntaje
        }
    }

    void SaveScore()
    {
        PlayerPrefs.SetInt("score", score); // Guardar el puntaje en PlayerPrefs
        PlayerPrefs.Save(); // Guardar los cambios en disco
    }

    private void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("score", score);
        PlayerPrefs.Save();
    }
}

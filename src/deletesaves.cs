using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button that wipes every PlayerPrefs key: coins, purchases and equipped skins.
/// </summary>
public class deletesaves : MonoBehaviour
{
    private Button button;

    void Start()
    {
        // Obtiene el componente Button del objeto actual
        button = GetComponent<Button>();

        // Asigna un método al evento onClick del botón
        button.onClick.AddListener(ClearSavedData);
    }

    void ClearSavedData()
    {
        // Limpia todos los datos guardados con PlayerPrefs.DeleteAll()
        PlayerPrefs.DeleteAll();

        // Muestra un mensaje en la consola de Unity
        Debug.Log("Datos guardados borrados.");
    }
}

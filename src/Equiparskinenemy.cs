/*
 * Makes a button select an enemy skin. A click saves this instance's skin under the
 * "SavedNumberenemy" PlayerPrefs key, which reads as 1 when unset. The label reads "Seleccionado"
 * where the skin matches the saved number and "Seleccionable" elsewhere. The button is never
 * disabled, so clicking the current skin just saves it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Equiparskinenemy : MonoBehaviour
{
    public Button myButton;
    public Text myText;
    private const string SAVED_NUMBER_KEYenemy = "SavedNumberenemy";
    private int savedNumberenemy;
    public int skin;

    private void Start()
    {
        savedNumberenemy = PlayerPrefs.GetInt(SAVED_NUMBER_KEYenemy, 1);

        if (savedNumberenemy == skin)
        {
            myText.text = "Seleccionado";
        }
        else
        {
            myText.text = "Seleccionable";
        }

        myButton.onClick.AddListener(OnButtonClick);
    }

    private void Update()
    {
        // Another button's click saves its own skin, so every label follows the saved one.
        myText.text = PlayerPrefs.GetInt(SAVED_NUMBER_KEYenemy, 1) == skin ? "Seleccionado" : "Seleccionable";
    }

    private void OnButtonClick()
    {
        savedNumberenemy = skin;

        PlayerPrefs.SetInt(SAVED_NUMBER_KEYenemy, savedNumberenemy);

        myText.text = "Seleccionado";
    }
}

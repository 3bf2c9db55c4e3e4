using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marks whether this button's enemy skin is the one saved in PlayerPrefs; with nothing saved yet,
/// skin 1 counts as chosen.
/// </summary>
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

    private void OnButtonClick()
    {
        // Other buttons keep their label until their own Start runs again, so more than one can
        // read "Seleccionado" at once.
        savedNumberenemy = skin;

        PlayerPrefs.SetInt(SAVED_NUMBER_KEYenemy, savedNumberenemy);

        myText.text = "Seleccionado";
    }
}

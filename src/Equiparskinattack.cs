/*
 * Labels one button for the skin number in "skin", showing "Seleccionado" when that skin is the
 * one saved under "SavedNumberbullet" and "Seleccionable" otherwise. A click saves this skin, and
 * the button stays clickable in both states.
 */
using UnityEngine;
using UnityEngine.UI;

public class Equiparskinattack : MonoBehaviour
{
    public Button myButton;
    public Text myText;
    private const string SAVED_NUMBER_KEYbullet = "SavedNumberbullet";
    private int savedNumberbullet;
    public int skin;

    void Start()
    {
        // An unsaved key counts as skin 1.
        savedNumberbullet = PlayerPrefs.GetInt(SAVED_NUMBER_KEYbullet, 1);
        if (savedNumberbullet == skin)
        {

            myText.text = "Seleccionado";
        }
        else
        {
            myText.text = "Seleccionable";
        }
        myButton.onClick.AddListener(OnButtonClick);
    }

    void Update()
    {
        // Another button's click saves its own skin, so every label follows the saved one.
        myText.text = PlayerPrefs.GetInt(SAVED_NUMBER_KEYbullet, 1) == skin ? "Seleccionado" : "Seleccionable";
    }

    void OnButtonClick()
    {
        savedNumberbullet = skin;
        PlayerPrefs.SetInt(SAVED_NUMBER_KEYbullet, savedNumberbullet);

        myText.text = "Seleccionado";
    }
}

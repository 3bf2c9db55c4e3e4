/*
 * Drives one equip button for the skin number in "skin". The button is disabled and labelled "S"
 * while the value saved under "SavedNumber" equals that skin, and is enabled with "N" otherwise.
 * Update polls the saved value, so a click on another skin's button re-enables this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquiparSkin : MonoBehaviour
{
    public Button myButton;
    public Text myText;
    private const string SAVED_NUMBER_KEY = "SavedNumber";
    private int savedNumber;
    public int skin;

    void Start()
    {
        savedNumber = PlayerPrefs.GetInt(SAVED_NUMBER_KEY, 1);
        if (savedNumber == skin)
        {
            myButton.interactable = false;
            myText.text = "S";
        }
        else
        {
            myButton.interactable = true;
            myText.text = "N";
        }
        myButton.onClick.AddListener(OnButtonClick);
    }

    void Update()
    {
        // Comparing against the cached copy means the button and label are rewritten only on
        // frames where the saved choice changed.
        if (savedNumber != PlayerPrefs.GetInt(SAVED_NUMBER_KEY, 1))
        {
            savedNumber = PlayerPrefs.GetInt(SAVED_NUMBER_KEY, 1);
            if (savedNumber == skin)
            {
                myButton.interactable = false;
                myText.text = "S";
            }
            else
            {
                myButton.interactable = true;
                myText.text = "N";
            }
        }
    }

    void OnButtonClick()
    {
        // Saving this skin makes the check below true, so the button locks itself in the same
        // click.
        savedNumber = skin;
        PlayerPrefs.SetInt(SAVED_NUMBER_KEY, savedNumber);
        if (savedNumber == skin)
        {
            myButton.interactable = false;
            myText.text = "S";
        }
        else
        {
            myButton.interactable = true;
            myText.text = "N";
        }
    }
}

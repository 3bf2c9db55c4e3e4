/*
 * Turns a button into a scenery-skin selector. The chosen skin number is stored under the
 * "SavedNumberE" PlayerPrefs key. An instance whose skin matches it shows "S" with its button
 * disabled; the others show "N" and stay clickable. A click saves this instance's skin, and Update
 * polls the key, so every instance's button and label follow the change.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquiparskinEscenario : MonoBehaviour
{
    public Button myButton;
    public Text myText;
    private const string SAVED_NUMBER_KEYE = "SavedNumberE";
    private int savedNumberE;
    public int skin;

    private void Start()
    {
        // With nothing saved, skin 1 is the default scenery, as Equiparescenario shows it.
        savedNumberE = PlayerPrefs.GetInt(SAVED_NUMBER_KEYE, 1);

        if (savedNumberE == skin)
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

    private void Update()
    {
        // Rereading the key every frame is how a click on another instance re-enables this button.
        if (savedNumberE != PlayerPrefs.GetInt(SAVED_NUMBER_KEYE, 1))
        {
            savedNumberE = PlayerPrefs.GetInt(SAVED_NUMBER_KEYE, 1);

            if (savedNumberE == skin)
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


    private void OnButtonClick()
    {
        savedNumberE = skin;

        PlayerPrefs.SetInt(SAVED_NUMBER_KEYE, savedNumberE);

        if (savedNumberE == skin)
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

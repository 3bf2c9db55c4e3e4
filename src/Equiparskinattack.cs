using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Equip button for one bullet skin, stored under "SavedNumberbullet".
/// </summary>
public class Equiparskinattack : MonoBehaviour
{
    public Button myButton;
    public Text myText;
    private const string SAVED_NUMBER_KEYbullet = "SavedNumberbullet";
    private int savedNumberbullet;
    public int skin;

    void Start()
    {
        // Defaults to bullet skin 1 when nothing has been saved.
        savedNumberbullet = PlayerPrefs.GetInt(SAVED_NUMBER_KEYbullet, 1);
        if (savedNumberbullet == skin)
        {

            myText.text = "Seleccionado";
        }
        else
        {
            myText.text = "Seleccionable";
        }
        // The button stays clickable after selection.
        myButton.onClick.AddListener(OnButtonClick);
    }

    void OnButtonClick()
    {
        savedNumberbullet = skin;
        PlayerPrefs.SetInt(SAVED_NUMBER_KEYbullet, savedNumberbullet);

        // Only this button's label changes; other buttons keep "Seleccionado" until the scene
        // reloads.
        myText.text = "Seleccionado";
    }
}

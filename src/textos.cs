/*
 * Shows one randomly chosen entry of dialogos in dialogText when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class textos : MonoBehaviour
{
    public Text dialogText;
    public string[] dialogos;

    void Start()
    {
        // The integer form of Random.Range excludes its upper bound, so the index stays within 0
        // to Length-1. An empty array throws.
        string dialogo = dialogos[Random.Range(0, dialogos.Length)];
        dialogText.text = dialogo;
    }
}

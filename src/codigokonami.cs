/*
 * Watches key presses for an eleven-key sequence and loads "SecretEnding" once all eleven arrive
 * in order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class codigokonami : MonoBehaviour
{
    private KeyCode[] secretCode = new KeyCode[] { KeyCode.UpArrow, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.B, KeyCode.A, KeyCode.Return };
    private int index = 0;

    void Update()
    {
        if (Input.anyKeyDown)
        {
            if (Input.GetKeyDown(secretCode[index]))
            {
                index++;
                if (index == secretCode.Length)
                {
                    SceneManager.LoadScene("SecretEnding");
                }
            }
            else
            {
                // Any other key restarts the count at the first entry, and that key is not itself
                // counted as a new start.
                index = 0;
            }
        }
    }
}

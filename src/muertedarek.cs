/*
 * Every frame it reads "darekdie" from PlayerPrefs (1 when unset), writes the value back and
 * saves. It quits the application once 40 seconds of accumulated frame time have passed.
 */
using UnityEngine;

public class muertedarek : MonoBehaviour
{
    private int darekdie;
    private float timeSinceStart;
    private float saveInterval = 1f;

   void Start()
   {
        darekdie = 1;
   }
    void Update()
    {
        darekdie = PlayerPrefs.GetInt("darekdie", 1);

        PlayerPrefs.SetInt("darekdie", darekdie);
        PlayerPrefs.Save();

        timeSinceStart += Time.deltaTime;

        if (timeSinceStart >= 40f)
        {
            Application.Quit();
        }
    }

   
}

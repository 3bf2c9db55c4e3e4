/*
 * Sets a fullscreen display at the resolution field, truncated to whole pixels, once at start.
 */
using UnityEngine;

public class camara : MonoBehaviour
{
    public Vector2 resolution = new Vector2(1920, 1080);

    private void Start()
    {
        Screen.SetResolution((int)resolution.x, (int)resolution.y, true);
    }

}

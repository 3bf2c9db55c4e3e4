/*
 * Reads the saved "darekdie" flag once at scene start. While it equals 1, each frame lifts
 * moveableObject to y = 2000, hides boton and swaps targetObject's sprite for newSprite.
 */
using UnityEngine;

public class BYEBYE : MonoBehaviour
{
    private int darekdie;
    private float timeSinceLastSave;
    public GameObject boton;
    public GameObject targetObject;
    public Sprite newSprite;
    public GameObject moveableObject;
    private SpriteRenderer targetSpriteRenderer;
    private float saveInterval = 1f;
    private void Start()
    {
        // The flag is read only here, so a change to the key during the scene takes effect on the
        // next load.
        darekdie = PlayerPrefs.GetInt("darekdie", 0);
        targetSpriteRenderer = targetObject.GetComponent<SpriteRenderer>();
    }
    private void Update()
    {
        if (darekdie == 1)
        {
            Vector3 newPosition = moveableObject.transform.position;
            newPosition.y = 2000f;
            moveableObject.transform.position = newPosition;
            boton.SetActive(false);
            targetSpriteRenderer.sprite = newSprite;
        }
    }
}

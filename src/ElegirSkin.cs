/*
 * Shows one of several sprites on this object, chosen by a 1-based number saved under
 * "SavedNumber", each with its own X and Y scale from the parallel scaleX and scaleY arrays. Start
 * applies the saved choice, and ChangeSprite stores a new choice and applies it at once. SetScaleX
 * and SetScaleY edit one entry and resize the transform only when that entry belongs to the sprite
 * being shown.
 */
using UnityEngine;

public class ElegirSkin : MonoBehaviour
{
    public Sprite[] sprites;
    public float[] scaleX;
    public float[] scaleY;
    private const string SAVED_NUMBER_KEY = "SavedNumber";
    public int savedNumber;


    void Start()
    {
        // Defaults to 1, the first sprite, when nothing has been saved.
        savedNumber = PlayerPrefs.GetInt(SAVED_NUMBER_KEY, 1);
        SetSprite(savedNumber);
    }

    void SetSprite(int number)
    {
        // Numbers outside 1..sprites.Length leave the sprite and scale untouched. For example, 3
        // uses sprites[2], scaleX[2] and scaleY[2], and Z scale is always kept.
        if (number >= 1 && number <= sprites.Length)
        {
            GetComponent<SpriteRenderer>().sprite = sprites[number - 1];
            transform.localScale = new Vector3(scaleX[number - 1], scaleY[number - 1], transform.localScale.z);
        }
    }

    public void ChangeSprite(int number)
    {
        savedNumber = number;
        PlayerPrefs.SetInt(SAVED_NUMBER_KEY, savedNumber);
        SetSprite(savedNumber);
    }

    public void SetScaleX(float scaleX, int number)
    {
        if (number >= 1 && number <= sprites.Length)
        {
            this.scaleX[number - 1] = scaleX;
            if (savedNumber == number)
            {
                transform.localScale = new Vector3(scaleX, scaleY[number - 1], transform.localScale.z);
            }
        }
    }

    public void SetScaleY(float scaleY, int number)
    {
        if (number >= 1 && number <= sprites.Length)
        {
            this.scaleY[number - 1] = scaleY;
            if (savedNumber == number)
            {
                transform.localScale = new Vector3(scaleX[number - 1], scaleY, transform.localScale.z);
            }
        }
    }
    public void MoveToPosition(Vector3 position)
    {
        transform.position = position;
    }



}

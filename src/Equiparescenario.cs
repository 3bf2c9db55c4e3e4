/*
 * Shows one of several sprites, picked by a 1-based number saved under "SavedNumberE", each with
 * its own X and Y scale from parallel arrays. Start restores the saved pick, and ChangeSprite
 * stores a new pick and applies it immediately. SetScaleX and SetScaleY edit one entry and resize
 * the transform only if that entry is the one shown. Its key is separate from ElegirSkin's
 * "SavedNumber", so the two choices are stored apart.
 */
using UnityEngine;

public class Equiparescenario : MonoBehaviour
{
    public Sprite[] sprites;
    public float[] scaleX;
    public float[] scaleY;
    private const string SAVED_NUMBER_KEYE = "SavedNumberE";
    public int savedNumberE;


    void Start()
    {
        savedNumberE = PlayerPrefs.GetInt(SAVED_NUMBER_KEYE, 1);
        SetSprite(savedNumberE);
    }

    void SetSprite(int number)
    {
        // Zero, negatives and numbers above sprites.Length are ignored. For example, 2 uses
        // sprites[1] with scaleX[1] and scaleY[1].
        if (number >= 1 && number <= sprites.Length)
        {
            GetComponent<SpriteRenderer>().sprite = sprites[number - 1];
            transform.localScale = new Vector3(scaleX[number - 1], scaleY[number - 1], transform.localScale.z);
        }
    }

    public void ChangeSprite(int number)
    {
        savedNumberE = number;
        PlayerPrefs.SetInt(SAVED_NUMBER_KEYE, savedNumberE);
        SetSprite(savedNumberE);
    }

    public void SetScaleX(float scaleX, int number)
    {
        if (number >= 1 && number <= sprites.Length)
        {
            this.scaleX[number - 1] = scaleX;
            if (savedNumberE == number)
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
            if (savedNumberE == number)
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

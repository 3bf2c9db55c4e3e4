/*
 * Chooses one of eight sprites and a matching scale for this object from an index saved in
 * PlayerPrefs under its own key. Start reads the index (default 1) and applies it, and
 * ChangeSprite stores a new index and reapplies it. The scale setters cover only the first sprite
 * and resize the object live only when that sprite is showing. Pending PlayerPrefs writes are
 * flushed to disk when the object is destroyed.
 */
using UnityEngine;

public class skinattack : MonoBehaviour
{
    /// <summary>
    /// Each sprite slot has an x and y scale pair. Only x and y are replaced; the transform's
    /// current z is kept.
    /// </summary>
    public float sprite1ScaleX = 1.0f;
    public float sprite1ScaleY = 1.0f;
    public float sprite2ScaleX = 1.0f;
    public float sprite2ScaleY = 1.0f;
    public float sprite3ScaleX = 1.0f;
    public float sprite3ScaleY = 1.0f;
    public float sprite4ScaleX = 1.0f;
    public float sprite4ScaleY = 1.0f;
    public float sprite5ScaleX = 1.0f;
    public float sprite5ScaleY = 1.0f;
    public float sprite6ScaleX = 1.0f;
    public float sprite6ScaleY = 1.0f;
    public float sprite7ScaleX = 1.0f;
    public float sprite7ScaleY = 1.0f;
    public float sprite8ScaleX = 1.0f;
    public float sprite8ScaleY = 1.0f;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public Sprite sprite5;
    public Sprite sprite6;
    public Sprite sprite7;
    public Sprite sprite8;

    /// <summary>
    /// This key differs from those used by Vida and skinenemy, so this choice is stored apart from
    /// theirs.
    /// </summary>
    private const string SAVED_NUMBER_KEYbullet = "SavedNumberbullet";
    public int savedNumberbullet;

    private void Start()
    {
        savedNumberbullet = PlayerPrefs.GetInt(SAVED_NUMBER_KEYbullet, 1);
        SetSprite(savedNumberbullet);
    }

    private void SetSprite(int number)
    {
        // Each case sets the sprite and scale together. Any number outside 1 to 8 falls to default
        // and leaves both as they were.
        switch (number)
        {
            case 1:
                GetComponent<SpriteRenderer>().sprite = sprite1;
                transform.localScale = new Vector3(sprite1ScaleX, sprite1ScaleY, transform.localScale.z);
                break;
            case 2:
                GetComponent<SpriteRenderer>().sprite = sprite2;
                transform.localScale = new Vector3(sprite2ScaleX, sprite2ScaleY, transform.localScale.z);
                break;
            case 3:
                GetComponent<SpriteRenderer>().sprite = sprite3;
                transform.localScale = new Vector3(sprite3ScaleX, sprite3ScaleY, transform.localScale.z);
                break;
            case 4:
                GetComponent<SpriteRenderer>().sprite = sprite4;
                transform.localScale = new Vector3(sprite4ScaleX, sprite4ScaleY, transform.localScale.z);
                break;
            case 5:
                GetComponent<SpriteRenderer>().sprite = sprite5;
                transform.localScale = new Vector3(sprite5ScaleX, sprite5ScaleY, transform.localScale.z);
                break;
            case 6:
                GetComponent<SpriteRenderer>().sprite = sprite6;
                transform.localScale = new Vector3(sprite6ScaleX, sprite6ScaleY, transform.localScale.z);
                break;
            case 7:
                GetComponent<SpriteRenderer>().sprite = sprite7;
                transform.localScale = new Vector3(sprite7ScaleX, sprite7ScaleY, transform.localScale.z);
                break;
            case 8:
                GetComponent<SpriteRenderer>().sprite = sprite8;
                transform.localScale = new Vector3(sprite8ScaleX, sprite8ScaleY, transform.localScale.z);
                break;
            default:
                break;
        }
    }

    public void ChangeSprite(int number)
    {
        savedNumberbullet = number;
        // SetInt alone can stay in memory; the Save in OnDestroy writes it out.
        PlayerPrefs.SetInt(SAVED_NUMBER_KEYbullet, savedNumberbullet);
        SetSprite(savedNumberbullet);
    }

    public void SetSprite1ScaleX(float scaleX)
    {
        sprite1ScaleX = scaleX;
        // The value is stored even when sprite 1 isn't showing, so it applies the next time index
        // 1 is chosen.
        if (savedNumberbullet == 1)
        {
            transform.localScale = new Vector3(sprite1ScaleX, sprite1ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite1ScaleY(float scaleY)
    {
        sprite1ScaleY = scaleY;
        if (savedNumberbullet == 1)
        {
            transform.localScale = new Vector3(sprite1ScaleX, sprite1ScaleY, transform.localScale.z);
        }
    }

    private void OnDestroy()
    {
        // Save writes every pending PlayerPrefs change, including ones made by other components,
        // not only this key.
        PlayerPrefs.Save();
    }
}

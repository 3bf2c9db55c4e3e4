/*
 * Uses the same scheme as the attack skin, but for ten sprites saved under the key
 * SavedNumberenemy. Start loads the index, with 1 as the default, and shows it; ChangeSprite saves
 * and shows a new one. Each of the ten slots has its own X and Y scale setters. The setters always
 * store the new value but touch the transform only when their slot is the one showing, so editing
 * a hidden slot takes effect later through SetSprite.
 */
using UnityEngine;

public class skinenemy : MonoBehaviour
{
    /// <summary>
    /// A default of 1.0 keeps the sprite at its imported size until the inspector or a setter
    /// changes it.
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
    public float sprite9ScaleX = 1.0f;
    public float sprite9ScaleY = 1.0f;
    public float sprite10ScaleX = 1.0f;
    public float sprite10ScaleY = 1.0f;
    /// <summary>
    /// Slot n pairs spriten with spritenScaleX and spritenScaleY. An unassigned sprite leaves the
    /// renderer with no sprite when its slot is chosen.
    /// </summary>
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public Sprite sprite5;
    public Sprite sprite6;
    public Sprite sprite7;
    public Sprite sprite8;
    public Sprite sprite9;
    public Sprite sprite10;

    /// <summary>
    /// This key differs from SavedNumber and SavedNumberbullet, so the enemy choice is independent
    /// of the other two choices.
    /// </summary>
    private const string SAVED_NUMBER_KEYenemy = "SavedNumberenemy";
    public int savedNumberenemy;

    private void Start()
    {
        // With no saved value the index is 1, so a first run shows sprite1 at its configured
        // scale.
        savedNumberenemy = PlayerPrefs.GetInt(SAVED_NUMBER_KEYenemy, 1);
        SetSprite(savedNumberenemy);
    }

    private void SetSprite(int number)
    {
        // If there is no SpriteRenderer, GetComponent returns null and the assignment throws.
        // Numbers outside 1 to 10, including 0 and negatives, hit default and change nothing.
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
            case 9:
                GetComponent<SpriteRenderer>().sprite = sprite9;
                transform.localScale = new Vector3(sprite9ScaleX, sprite9ScaleY, transform.localScale.z);
                break;
            // Slot 10 is the highest case, so ChangeSprite(11) is still saved but shows nothing
            // new.
            case 10:
                GetComponent<SpriteRenderer>().sprite = sprite10;
                transform.localScale = new Vector3(sprite10ScaleX, sprite10ScaleY, transform.localScale.z);
                break;
            default:
                break;
        }
    }

    public void ChangeSprite(int number)
    {
        // The number is saved before any check, so on a later run Start loads an out-of-range
        // value, falls to default again, and leaves the object as the scene set it.
        savedNumberenemy = number;
        PlayerPrefs.SetInt(SAVED_NUMBER_KEYenemy, savedNumberenemy);
        SetSprite(savedNumberenemy);
    }


    /// <summary>
    /// Example: with slot 1 showing, SetSprite1ScaleX(2) makes localScale (2, sprite1ScaleY, z);
    /// with slot 3 showing, only the field changes.
    /// </summary>
    public void SetSprite1ScaleX(float scaleX)
    {
        sprite1ScaleX = scaleX;
        if (savedNumberenemy == 1)
        {
            transform.localScale = new Vector3(sprite1ScaleX, sprite1ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite1ScaleY(float scaleY)
    {
        sprite1ScaleY = scaleY;
        if (savedNumberenemy == 1)
        {
            transform.localScale = new Vector3(sprite1ScaleX, sprite1ScaleY, transform.localScale.z);
        }
    }

    /// <summary>
    /// Each setter rebuilds the vector from both stored fields, so a Y value set earlier survives a
    /// later X change.
    /// </summary>
    public void SetSprite2ScaleX(float scaleX)
    {
        sprite2ScaleX = scaleX;
        if (savedNumberenemy == 2)
        {
            transform.localScale = new Vector3(sprite2ScaleX, sprite2ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite2ScaleY(float scaleY)
    {
        sprite2ScaleY = scaleY;
        if (savedNumberenemy == 2)
        {
            transform.localScale = new Vector3(sprite2ScaleX, sprite2ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite3ScaleX(float scaleX)
    {
        sprite3ScaleX = scaleX;
        if (savedNumberenemy == 3)
        {
            transform.localScale = new Vector3(sprite3ScaleX, sprite3ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite3ScaleY(float scaleY)
    {
        sprite3ScaleY = scaleY;
        if (savedNumberenemy == 3)
        {
            transform.localScale = new Vector3(sprite3ScaleX, sprite3ScaleY, transform.localScale.z);
        }
    }

    /// <summary>
    /// The setters for slots 4 to 10 follow the same pattern. The number each one compares against
    /// must match the slot in its field name, or the live transform would update for the wrong
    /// slot.
    /// </summary>
    public void SetSprite4ScaleX(float scaleX)
    {
        sprite4ScaleX = scaleX;
        if (savedNumberenemy == 4)
        {
            transform.localScale = new Vector3(sprite4ScaleX, sprite4ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite4ScaleY(float scaleY)
    {
        sprite4ScaleY = scaleY;
        if (savedNumberenemy == 4)
        {
            transform.localScale = new Vector3(sprite4ScaleX, sprite4ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite5ScaleX(float scaleX)
    {
        sprite5ScaleX = scaleX;
        if (savedNumberenemy == 5)
        {
            transform.localScale = new Vector3(sprite5ScaleX, sprite5ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite5ScaleY(float scaleY)
    {
        sprite5ScaleY = scaleY;
        if (savedNumberenemy == 5)
        {
            transform.localScale = new Vector3(sprite5ScaleX, sprite5ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite6ScaleX(float scaleX)
    {
        sprite6ScaleX = scaleX;
        if (savedNumberenemy == 6)
        {
            transform.localScale = new Vector3(sprite6ScaleX, sprite6ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite6ScaleY(float scaleY)
    {
        sprite6ScaleY = scaleY;
        if (savedNumberenemy == 6)
        {
            transform.localScale = new Vector3(sprite6ScaleX, sprite6ScaleY, transform.localScale.z);
        }
    }

    /// <summary>
    /// z is read from the current transform, so any depth scale set elsewhere carries through
    /// unchanged.
    /// </summary>
    public void SetSprite7ScaleX(float scaleX)
    {
        sprite7ScaleX = scaleX;
        if (savedNumberenemy == 7)
        {
            transform.localScale = new Vector3(sprite7ScaleX, sprite7ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite7ScaleY(float scaleY)
    {
        sprite7ScaleY = scaleY;
        if (savedNumberenemy == 7)
        {
            transform.localScale = new Vector3(sprite7ScaleX, sprite7ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite8ScaleX(float scaleX)
    {
        sprite8ScaleX = scaleX;
        if (savedNumberenemy == 8)
        {
            transform.localScale = new Vector3(sprite8ScaleX, sprite8ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite8ScaleY(float scaleY)
    {
        sprite8ScaleY = scaleY;
        if (savedNumberenemy == 8)
        {
            transform.localScale = new Vector3(sprite8ScaleX, sprite8ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite9ScaleX(float scaleX)
    {
        sprite9ScaleX = scaleX;
        if (savedNumberenemy == 9)
        {
            transform.localScale = new Vector3(sprite9ScaleX, sprite9ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite9ScaleY(float scaleY)
    {
        sprite9ScaleY = scaleY;
        if (savedNumberenemy == 9)
        {
            transform.localScale = new Vector3(sprite9ScaleX, sprite9ScaleY, transform.localScale.z);
        }
    }

    public void SetSprite10ScaleX(float scaleX)
    {
        sprite10ScaleX = scaleX;
        if (savedNumberenemy == 10)
        {
            transform.localScale = new Vector3(sprite10ScaleX, sprite10ScaleY, transform.localScale.z);
        }
    }

    /// <summary>
    /// A scale of 0 flattens the sprite on that axis and a negative value mirrors it; neither is
    /// rejected.
    /// </summary>
    public void SetSprite10ScaleY(float scaleY)
    {
        sprite10ScaleY = scaleY;
        if (savedNumberenemy == 10)
        {
            transform.localScale = new Vector3(sprite10ScaleX, sprite10ScaleY, transform.localScale.z);
        }
    }

    
}

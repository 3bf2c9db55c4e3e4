/*
 * Bounces the object between minWidth and maxWidth. Once x passes either bound, the rigidbody's
 * velocity is pointed back toward the other side; between the bounds it is left untouched.
 */
using UnityEngine;

public class moveenemy : MonoBehaviour
{
    public float maxWidth = 6f;
    public float minWidth = -6f;
    public float speed = 2f;

    void Update()
    {
        float posX = transform.position.x;

        if (posX > maxWidth)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-speed, 0);
        }
        else if (posX < minWidth)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0);
        }
    }
}

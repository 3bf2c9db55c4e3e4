/*
 * Drives a bullet straight up at Speed by resetting its rigidbody velocity every physics step, and
 * destroys it delay seconds after Start.
 */
using UnityEngine;

public class MovimientoBala : MonoBehaviour
{
    public float Speed;
    private Rigidbody2D Rigidbody2D;
    public float delay = 10f;

    void Start()
    {
        Rigidbody2D = GetComponent<Rigidbody2D>();
       Destroy(gameObject, delay);
    }

    void FixedUpdate()
    {
        Rigidbody2D.velocity = Vector2.up * Speed;
    }
}

using UnityEngine;

/// <summary>
/// Moves its own object down at a constant speed every frame.
/// </summary>
public class controladorflechas : MonoBehaviour
{
    public float speed = 200f; // La velocidad de movimiento del objeto

    void Update()
    {
        // Mover el objeto hacia abajo
        transform.Translate(Vector3.down * speed * Time.deltaTime);
    }
}

using UnityEngine;

/// <summary>
/// Moves its own object down at a constant rate, independent of physics.
/// </summary>
public class ataqueculo : MonoBehaviour
{
    public float velocidad = 5f;

    private void Update()
    {
        // Mover el objeto hacia abajo
        transform.Translate(Vector3.down * velocidad * Time.deltaTime);
    }
}

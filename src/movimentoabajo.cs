using UnityEngine;

/// <summary>
/// Drifts down in local space, so rotating the object changes the direction.
/// </summary>
public class movimentoabajo : MonoBehaviour
{
    public float objectSpeed = 1f;

    // Update is called once per frame
    void Update()
    {
        // Mover el objeto hacia abajo
        transform.Translate(Vector3.down * objectSpeed * Time.deltaTime);
    }
}

using UnityEngine;

/// <summary>
/// Moves along local right at a constant speed, without ever stopping.
/// </summary>
public class movimientocoche : MonoBehaviour
{
    public float velocidad = 5f;
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.right * velocidad * Time.deltaTime);
    }
}

using UnityEngine;

/// <summary>
/// Removes its own object delay seconds after it is created.
/// </summary>
public class attack2 : MonoBehaviour
{
    public float delay = 5f; // Tiempo de espera en segundos antes de destruir el objeto
    
    private void Start()
    {
        Destroy(gameObject, delay);
    }
  
}

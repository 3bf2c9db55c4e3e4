/*
 * Destroys its own object once tiempoParaEliminar seconds have passed after Start.
 */
using UnityEngine;

public class eliminarcuandoquiera : MonoBehaviour
{
    public float tiempoParaEliminar;

    void Start()
    {
        Invoke("Eliminar", tiempoParaEliminar);
    }

    void Eliminar()
    {
        Destroy(gameObject);
    }
}

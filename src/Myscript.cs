/*
 * Stores the object's world position at Start in the public initialPosition field.
 */
using UnityEngine;

public class Myscript : MonoBehaviour
{
    public Vector3 initialPosition;

    void Start()
    {
         initialPosition = transform.position;
    }

}

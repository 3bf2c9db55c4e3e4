/*
 * Moves the object every frame in its own local space by the smoothed horizontal and vertical axes
 * times speed, scaled by frame time so that speed is in units per second.
 */
using UnityEngine;

public class movcorazon : MonoBehaviour
{
    public float speed = 5f;

    // Update is called once per frame
    void Update()
    {
        float horizontalInput = Input.GetAxis("Horizontal");
        float verticalInput = Input.GetAxis("Vertical");

        Vector3 movement = new Vector3(horizontalInput, verticalInput, 0) * speed * Time.deltaTime;

        transform.Translate(movement);                              
        
    }
}

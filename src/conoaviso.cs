/*
 * Moves this object vertically in an endless cycle: it waits pauseTime, glides moveDistance one
 * way over moveTime, glides the same distance back, then waits secondPauseTime. The direction flag
 * flips once per cycle, so the first cycle goes down then up and the next goes up then down,
 * alternating. With the defaults one cycle takes about 24 + 3 + 3 + 17 = 47 seconds.
 */
using System.Collections;
using UnityEngine;

public class conoaviso : MonoBehaviour
{
   
    public float moveDistance = 1f;
    public float moveTime = 3f;
    public float pauseTime = 24f;
    public float secondPauseTime = 17f;
    private bool movingDown = true;

    IEnumerator Start()
    {
        while (true)
        {
            yield return new WaitForSeconds(pauseTime); // Pausa antes de moverse
            // In the first cycle movingDown is true, so with the default distance moveAmount is
            // -1.
            float moveAmount = movingDown ? -moveDistance : moveDistance; // Establece la dirección del movimiento

            // Mover hacia arriba o hacia abajo
            Vector3 startPos = transform.position;
            Vector3 endPos = startPos + new Vector3(0f, moveAmount, 0f);
            float elapsedTime = 0f;
            while (elapsedTime < moveTime)
            {
                // Each frame interpolates between the leg's fixed start and end, so the frame rate
                // changes smoothness but not the path.
                transform.position = Vector3.Lerp(startPos, endPos, elapsedTime / moveTime);
                elapsedTime += Time.deltaTime;
                yield return null;
            }

            // Invertir la dirección del movimiento
            if (movingDown)
            {
                movingDown = false;
                moveAmount = moveDistance;
            }
            else
            {
                movingDown = true;
                moveAmount = -moveDistance;
            }

            // Mover hacia la nueva dirección
            startPos = transform.position;
            endPos = startPos + new Vector3(0f, moveAmount, 0f);
            elapsedTime = 0f;
            while (elapsedTime < moveTime)
            {
                transform.position = Vector3.Lerp(startPos, endPos, elapsedTime / moveTime);
                elapsedTime += Time.deltaTime;
                yield return null;
            }

            yield return new WaitForSeconds(secondPauseTime); // Pausa después de moverse
        }
    }
    
}

using UnityEngine;

/// <summary>
/// Bone that moves toward a fixed point while spinning, then is destroyed 13 seconds after it
/// starts.
/// </summary>
public class huesogiratorio : MonoBehaviour
{
    private float elapsedTime;
    private float rotationSpeed = 180f; // Velocidad de rotación en grados por segundo
    private bool isMoving;
    private bool isRotating;
    private bool isDestroyed;

    private void Start()
    {
        // Iniciar el movimiento y la rotación si ya han pasado 9 segundos del nivel actual
        if (Time.timeSinceLevelLoad >= 9f)
        {
            // After the first second Update starts the motion anyway, so this only saves one
            // frame.
            StartMovementAndRotation();

        }
    }

    private void Update()
    {
        // Iniciar el movimiento y la rotación cuando ha pasado 1 segundo
        if (Time.timeSinceLevelLoad >= 1f && !isMoving && !isRotating && !isDestroyed)
        {
            StartMovementAndRotation();
        }

        if (isMoving)
        {
            // Mover el hueso hacia la posición de destino
            transform.position = Vector3.Lerp(transform.position, new Vector3(51f, -340f, 0f), Time.deltaTime);
        }

        if (isRotating)
        {
            elapsedTime += Time.deltaTime;

            // Rotar el hueso en sentido horario durante 10 segundos
            if (elapsedTime <= 10f)
            {
                // At 180 degrees per second, 10 seconds gives five full turns.
                transform.Rotate(Vector3.forward, rotationSpeed * Time.deltaTime);
            }
            // Girar hacia los 270 grados durante 3 segundos más
            else if (elapsedTime > 10f && elapsedTime <= 13f)
            {
                // Caps at 270 degrees per second, so any start angle reaches 270 within the
                // 3-second window.
                transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(0f, 0f, 270f), 270f * Time.deltaTime);
            }
            // Destruir el hueso
            else if (elapsedTime > 13f)
            {
                Destroy(gameObject);
            }
        }
    }

    private void StartMovementAndRotation()
    {
        isMoving = true;
        isRotating = true;
        elapsedTime = 0f;
    }
} 

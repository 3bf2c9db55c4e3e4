using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves the camera vertically with the mouse wheel, the arrow keys or two UI buttons, always kept
/// between minHeight and maxHeight.
/// </summary>
public class cameracontrol : MonoBehaviour
{
    public float scrollSpeed = 10f;
    public float minHeight = 1f;
    public float maxHeight = 10f;

    public float buttonUpSpeed = 1f;
    public float buttonDownSpeed = 1f;

    public Button upButton;
    public Button downButton;

    private float currentHeight;

    void Start()
    {
        // Height is tracked separately so every input path clamps against the same value.
        currentHeight = transform.position.y;

        // Asignar el método al botón de subir
        upButton.onClick.AddListener(UpButtonOnClick);

        // Asignar el método al botón de bajar
        downButton.onClick.AddListener(DownButtonOnClick);
    }

    void Update()
    {
        // Obtener la cantidad de desplazamiento de la rueda del ratón
        float scrollAmount = Input.GetAxis("Mouse ScrollWheel");

        // Si hay desplazamiento, cambiar la posición de la cámara
        if (scrollAmount != 0f)
        {
            // Wheel input moves a fixed amount per notch, not scaled by frame time.
            currentHeight += scrollAmount * scrollSpeed;
            // Example: height 9.5 with a +0.1 scroll at speed 10 gives 10.5, clamped to 10.
            currentHeight = Mathf.Clamp(currentHeight, minHeight, maxHeight);
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        }

        // Si se presiona la tecla "Subir", aumentar la posición de la cámara
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Held keys move buttonUpSpeed units per second.
            currentHeight += buttonUpSpeed * Time.deltaTime;
            currentHeight = Mathf.Clamp(currentHeight, minHeight, maxHeight);
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        }

        // Si se presiona la tecla "Bajar", disminuir la posición de la cámara
        if (Input.GetKey(KeyCode.DownArrow))
        {
            currentHeight -= buttonDownSpeed * Time.deltaTime;
            currentHeight = Mathf.Clamp(currentHeight, minHeight, maxHeight);
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        }
    }

    /// <summary>
    /// A click moves buttonUpSpeed units, as much as one second of the held key.
    /// </summary>
    void UpButtonOnClick()
    {
        currentHeight += buttonUpSpeed;
        currentHeight = Mathf.Clamp(currentHeight, minHeight, maxHeight);
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
    }

    /// <summary>
    /// Same step downward, buttonDownSpeed units, clamped at minHeight.
    /// </summary>
    void DownButtonOnClick()
    {
        currentHeight -= buttonDownSpeed;
        currentHeight = Mathf.Clamp(currentHeight, minHeight, maxHeight);
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
    }

}

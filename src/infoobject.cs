using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swaps sprites, texts and positions to match an entry numbered 1 to 10.
/// </summary>
public class infoobject : MonoBehaviour
{
    public int miNumero; 
    public Image[] imagenes; 
    public Sprite[] sprites;
    public Text[] textos; 
    public GameObject[] objetosParaTransportar; // Referencias a los GameObjects para transportar

    public Vector3[] coordenadas; // Coordenadas para transportar los GameObjects

    public void CambiarNumero(int nuevoNumero)
    {
        miNumero = nuevoNumero;

        // Verificar los valores y cambiar el sprite de las imágenes según el número
        if (miNumero >= 1 && miNumero <= 10)
        {
            foreach (Image imagen in imagenes)
            {
                imagen.sprite = sprites[miNumero - 1]; // Asignar el sprite correspondiente
            }
            
            foreach (Text texto in textos)
            {
                texto.text = "Texto " + miNumero.ToString(); // Cambiar el texto según el número
            }
            
            // Transportar los GameObjects a las nuevas coordenadas
            for (int i = 0; i < objetosParaTransportar.Length; i++)
            {
                // The ternary is always true inside this branch; every object goes to the same
                // coordinate.
                objetosParaTransportar[i].transform.position = (miNumero >= 1 && miNumero <= 10) ? coordenadas[miNumero - 1] : new Vector3(1000, 1000, 0);
            }
        }
        else
        {
            // Fuera del rango, transportar los GameObjects a una posición específica
            foreach (GameObject objeto in objetosParaTransportar)
            {
                // Out-of-range numbers park the objects far away at (1000, 1000).
                objeto.transform.position = new Vector3(1000, 1000, 0);
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// Spawns objectToSpawn at a fixed world position on a repeating timer and sends it straight down.
/// </summary>
public class ataque3 : MonoBehaviour
{
    public GameObject objectToSpawn; // El objeto que se va a spawnear
    public float speed = 5f; // La velocidad de movimiento del objeto spawneado
    public float spawnTime = 10f; // El tiempo de spawneo en segundos
    public Vector3 spawnPosition = new Vector3(0f, 5f, 0f); // La posición de spawneo (arriba)
    public float startspawn; 

    private void Start()
    {
        // Repetir el método SpawnObject cada 'spawnTime' segundos
        InvokeRepeating("SpawnObject", startspawn, spawnTime);
    }

    private void SpawnObject()
    {
        // Instanciar el objeto en la posición de spawneo
        GameObject spawnedObject = Instantiate(objectToSpawn, spawnPosition, Quaternion.identity);

        // Obtener el componente Rigidbody2D del objeto spawneado
        Rigidbody2D rb = spawnedObject.GetComponent<Rigidbody2D>();

        // Establecer la velocidad del objeto spawneado hacia abajo
        rb.velocity = new Vector2(0f, -speed);
    }
}

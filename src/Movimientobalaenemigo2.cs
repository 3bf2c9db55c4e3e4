using UnityEngine;

/// <summary>
/// Spawns objects at this x and a fixed height, sent left at objectSpeed.
/// </summary>
public class Movimientobalaenemigo2 : MonoBehaviour
{
    public GameObject objectToSpawn;
    public float spawnTime = 10f;
    public float spawnLocationY;
    public float objectSpeed = 1f;
    private float timeSinceLastSpawn;
    public float delay = 10f;

    // Start is called before the first frame update
    void Start()
    {
        // With delay and spawnTime both 10, the object may die before it spawns anything.
        Destroy(gameObject, delay);
    }

    // Update is called once per frame
    void Update()
    {
        timeSinceLastSpawn += Time.deltaTime;

        if (timeSinceLastSpawn >= spawnTime)
        {
            timeSinceLastSpawn = 0f;

            // Spawn the object at the parent's x and the given height
            GameObject obj = Instantiate(objectToSpawn, new Vector3(transform.position.x, spawnLocationY, 0f), Quaternion.identity);
            // The spawned prefab must have a Rigidbody2D or this throws.
            Rigidbody2D rb = obj.GetComponent<Rigidbody2D>();
            rb.velocity = new Vector2(-objectSpeed, 0f);
        }
    }
}

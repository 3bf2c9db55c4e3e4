using UnityEngine;

/// <summary>
/// Projectile that also spawns copies every spawnTime seconds while alive and is destroyed after
/// delay.
/// </summary>
public class movimientobalaenemigo : MonoBehaviour
{
    public GameObject prefab;
    public Vector3 spawnLocation;
    public float speed = 5f;
    public float spawnTime = 10f;
    private float timer;
     public float delay = 10f;


    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, delay);
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        // With both at 10, destruction may come before the first spawn.
        if (timer >= spawnTime)
        {
            Instantiate(prefab, spawnLocation, Quaternion.identity);
            timer = 0f;
        }
                // Dirección según el ángulo indicado
        float rotationAngle = 240f;
        // 240 degrees points down and to the left: cos is -0.5, sin about -0.87.
        float rotation = rotationAngle * Mathf.Deg2Rad;
        Vector2 direction = new Vector2(Mathf.Cos(rotation), Mathf.Sin(rotation));

        // Mover la bala
        transform.Translate(direction * speed * Time.deltaTime);
    }
}

/*
 * Places objectsCount copies of prefab evenly on a circle around this object. Every 2 s it then
 * turns each object tagged "CircleObject" around this object's position, and it deletes all of
 * them after 20 s. Both steps look the objects up by tag, so any object with that tag is turned
 * and deleted, not only the ones spawned here.
 */
using UnityEngine;

public class bulletenemy1 : MonoBehaviour
{
    public GameObject prefab;
    public float radius = 5.0f;
    public int objectsCount = 10;
    public float rotationSpeed = 10f;
    

    private void Start()
    {
        for (int i = 0; i < objectsCount; i++)
        {
            // With objectsCount = 10 the angle steps by 2π/10, that is 36 degrees, starting on the
            // +X axis at the given radius.
            float angle = i * Mathf.PI * 2 / objectsCount;
            float x = Mathf.Cos(angle) * radius;
            float y = Mathf.Sin(angle) * radius;
            Vector2 spawnPosition = (Vector2)transform.position + new Vector2(x, y);
            Instantiate(prefab, spawnPosition, Quaternion.identity);
        }

        // Rotates once every 2 s, by rotationSpeed degrees a second times those 2 s.
        InvokeRepeating("MoveObjectsOut", 2f, 2f);
        Invoke("DestroyObjects", 20f);
    }

    private void MoveObjectsOut()
    {
        foreach (GameObject spawnedObject in GameObject.FindGameObjectsWithTag("CircleObject"))
        {
            // Gira el objeto alrededor del padre en lugar de mover su posición.
            spawnedObject.transform.RotateAround(transform.position, Vector3.forward, rotationSpeed * 2f);
        }
    }

    private void DestroyObjects()
    {
        foreach (GameObject spawnedObject in GameObject.FindGameObjectsWithTag("CircleObject"))
        {
            Destroy(spawnedObject);
        }
    }
}

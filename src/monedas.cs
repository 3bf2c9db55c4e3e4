/*
 * Spawns a copy of prefab at a random point in the MinX to MaxX, MinY to MaxY box every clon
 * seconds, starting after clon seconds. It also destroys this object, and with it the repeating
 * spawn, when a collider tagged "jugador" enters its trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class monedas : MonoBehaviour
{
    public GameObject prefab;
    public float MaxX , MinX, MaxY, MinY, clon;

    void Generar()
    {
        
        float x = Random.Range(MinX,MaxX);
        float y = Random.Range(MinY,MaxY);

        Vector3 pos = new Vector3(x,y,0);
        Instantiate(prefab,pos,Quaternion.identity);

    }

    void Start()
    {
        InvokeRepeating("Generar", clon, clon);
        
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "jugador")
        {
            Destroy(gameObject);
        }
    }
}

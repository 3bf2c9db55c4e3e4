using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pushes every "MyTag" object away from where it is toward its Myscript.initialPosition, with
/// force growing over time.
/// </summary>
public class balasenemigo2 : MonoBehaviour
{
    private float time;
    public bool esperabalas;
    public float tiempobalas = 0.5f;
    public GameObject BulletPrefab;
    private float separationSpeed = 1f; // La velocidad de separación
    void Update()
    {

        // time is never reset, so the push keeps getting stronger the longer this component runs.
        time += Time.deltaTime;

        foreach (GameObject myObject in GameObject.FindGameObjectsWithTag("MyTag"))
        {
            // Every tagged object must have both Myscript and a Rigidbody2D.
            Vector3 directionAway = myObject.GetComponent<Myscript>().initialPosition - myObject.transform.position;
            // Mueve el objeto en la dirección opuesta a la de la bala

            // Obtener el componente Rigidbody2D del objeto
            Rigidbody2D rb = myObject.GetComponent<Rigidbody2D>();

            // Calcular la fuerza para mover el objeto
            Vector2 force = directionAway * separationSpeed * time;

            // Agregar la fuerza al Rigidbody2D
            rb.AddForce(force);
            // A new wait coroutine starts per tagged object per frame.
            StartCoroutine(EsperaBalas());
        }
    }

    IEnumerator EsperaBalas()
    {
        esperabalas = true;
        yield return new WaitForSeconds (tiempobalas);
        esperabalas = false;
    }
}

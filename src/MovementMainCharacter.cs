/*
 * Moves a 2D rigidbody from the raw horizontal and vertical axes and fires bullets while Space or
 * Z is held. Update reads input, and FixedUpdate applies it with MovePosition. The esperabalas
 * flag, held true by EsperaBalas for tiempobalas seconds, limits firing to one shot per interval;
 * with 0.5, at most two shots a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MovementMainCharacter : MonoBehaviour
{
   public float Velocidad = 5f;
    public GameObject BulletPrefab;
    public Rigidbody2D rb2D;
    public float tiempobalas = 0.5f;
    private Vector2 movement;
    public bool esperabalas;

    void Update()
    {
        movement.x = Input.GetAxisRaw("Horizontal");
        movement.y = Input.GetAxisRaw("Vertical");

        if (Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.Z))
        {
            if(!esperabalas)
            {
                Shoot();
                StartCoroutine(EsperaBalas());
            }
        }
    }

    void FixedUpdate()
    {
        rb2D.MovePosition(rb2D.position + movement * Velocidad * Time.deltaTime);
    }

    private void Shoot()
    {
        // Each bullet spawns at the character's position, turned 90 degrees about z.
        Instantiate(BulletPrefab, transform.position, Quaternion.Euler(0f,0f,90f));
    }
    private IEnumerator EsperaBalas()
    {
        esperabalas = true;
        yield return new WaitForSeconds(tiempobalas);
        esperabalas = false;
}
}

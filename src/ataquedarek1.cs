/*
 * Runs a one-shot timed attack. One second after the object appears it switches to newSprite, and
 * 0.2 s later it spawns the attack prefab offset by attackDistanceX and attackDistanceY and turned
 * directionattack degrees about Z. The object destroys itself 3.5 s after it appeared. isAttacking
 * is true from the spawn until delayAttack seconds have passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ataquedarek1 : MonoBehaviour
{
    public GameObject gaster;
    public GameObject attack;
    public float delayAttack;
    public bool isAttacking;
    private float delay;
    private float elapsedTime;
    public int directionattack;
    public float attackDistanceX;
    public float attackDistanceY;
    public Sprite newSprite;
    private SpriteRenderer spriteRenderer;
    private bool attackTriggered;
    public AudioClip soundClip;
    private AudioSource audioSource;

    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
        isAttacking = false;
        spriteRenderer = GetComponent<SpriteRenderer>();
        attackTriggered = false;

    }

    private void Update()
    {
        elapsedTime += Time.deltaTime;

        // attackTriggered makes the coroutine start once, rather than on every frame after the
        // first second.
        if (elapsedTime >= 1f && !attackTriggered)
        {
            StartCoroutine(Attack1());
            attackTriggered = true;
        }
        if (elapsedTime >= 3.5f)
        {
            Destroy(gameObject);
        }

    }
    IEnumerator Attack1()
    {
        // Cambiar el sprite
        spriteRenderer.sprite = newSprite;

        yield return new WaitForSeconds(0.2f);




        isAttacking = true;
        Vector3 attackPosition = transform.position + new Vector3(attackDistanceX, attackDistanceY, 0f);
        Instantiate(attack, attackPosition, Quaternion.Euler(0f, 0f, directionattack));
        yield return new WaitForSeconds(delayAttack);
        isAttacking = false;

    }

}

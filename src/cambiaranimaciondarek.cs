/*
 * Counts seconds since the object started, and once 21 s have passed it sets the Animator bool
 * "time" to true on every frame.
 */
using UnityEngine;

public class cambiaranimaciondarek : MonoBehaviour
{
    public float timecontator;
    private Animator animator;

    private void Start()
    {
        animator = GetComponent<Animator>();
    }
    private void Update()
    {
        timecontator += Time.deltaTime;
        if(timecontator >= 21)
        {
            animator.SetBool("time", true);
        }


    }



}

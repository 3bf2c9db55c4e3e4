using UnityEngine;

/// <summary>
/// Destroys this object once pause seconds have passed since it appeared.
/// </summary>
public class pausavideochara : MonoBehaviour
{
    public float pause;
    public float esotilin;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
        // esotilin is public, so a value above 0 set in the inspector shortens the wait.
        esotilin += Time.deltaTime;
        if(esotilin >= pause)
        {
            Destroy(gameObject);
        }
    }

    
}

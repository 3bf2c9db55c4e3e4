using UnityEngine;

/// <summary>
/// Every repeatRate seconds, clones this object at startingPosition and tweens the clone diagonally
/// by (+10, +10) over duration seconds.
/// </summary>
public class balasenemigo : MonoBehaviour
{
    public Vector2 startingPosition;
    public float duration = 20f;
    public float repeatRate = 10f;
    private bool isMoving = false;

    private void Start()
    {
        InvokeRepeating("MoveObject", 0f, repeatRate);
    }

    private void MoveObject()
    {
        if (!isMoving)
        {
            isMoving = true;
            GameObject newObject = Instantiate(gameObject, startingPosition, Quaternion.identity);
            // The clone also carries this script; disabled, its Start never begins another spawn.
            newObject.GetComponent<balasenemigo>().enabled = false;
            // Mover la instancia del objeto desde la posición inicial hacia la posición deseada
            iTween.MoveTo(newObject, iTween.Hash("x", startingPosition.x + 10f, "y", startingPosition.y + 10f, "time", duration, "oncomplete", "DestroyObject", "oncompletetarget", gameObject, "oncompleteparams", newObject));
        }
    }

    private void DestroyObject(GameObject newObject)
    {
        Destroy(newObject);
        isMoving = false;
    }
}

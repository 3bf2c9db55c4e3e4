using System.Collections;
using UnityEngine;

/// <summary>
/// Timed attack schedule: spawns each entry of spawnData once its spawnTime, counted from Start,
/// has passed.
/// </summary>
public class controlataquesdarek : MonoBehaviour
{
    [System.Serializable]
    public struct SpawnData
    {
        public float spawnTime;
        public float spawnPosX;
        public float spawnPosY;
        public float spawnRotZ;
        public GameObject objectToSpawn;
    }

    /// <summary>
    /// Entries must be in ascending spawnTime order; an earlier time after a later one spawns at
    /// once when reached.
    /// </summary>
    public SpawnData[] spawnData;

    void Start()
    {
        StartCoroutine(SpawnRoutine());
    }

    IEnumerator SpawnRoutine()
    {
        // Times are measured from this point, not from scene load.
        float startTime = Time.time; // Tiempo de inicio

        for (int i = 0; i < spawnData.Length; i++)
        {
            // Esperar hasta que se alcance el tiempo de aparición del objeto
            while (Time.time - startTime < spawnData[i].spawnTime)
            {
                // Checked once per frame, so a spawn can land up to one frame late.
                yield return null;
            }

            // Generar el objeto en la posición y rotación especificadas
            Vector3 spawnPosition = new Vector3(spawnData[i].spawnPosX, spawnData[i].spawnPosY, 0f);
            // spawnRotZ is in degrees around Z.
            Quaternion spawnRotation = Quaternion.Euler(0f, 0f, spawnData[i].spawnRotZ);
            Instantiate(spawnData[i].objectToSpawn, spawnPosition, spawnRotation);
        }
    }

}

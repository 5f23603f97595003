/*
 * Spawns a bomb at a randomly chosen spawn point after each random delay between minDelay and
 * maxDelay, looping forever from Start, and destroys each bomb four seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BombSpawnerScript : MonoBehaviour
{
    public GameObject bombPrefab;
    public Transform[] spawnPoints;
    public float minDelay;
    public float maxDelay;

    void Start ()
    {
        StartCoroutine(SpawnBombs());
    }

    IEnumerator SpawnBombs()
    {
        while (true)
        {
            float delay = Random.Range(minDelay, maxDelay);
            yield return new WaitForSeconds(delay);
            int spawnindex = Random.Range(0, spawnPoints.Length);
            Transform spawnPoint = spawnPoints[spawnindex];

            // Moves this spawner to a random x in [-5, 5]; the bomb itself is placed at the spawn
            // point, not at this object.
            transform.position = new Vector3(Random.Range(-5f, 5f), transform.position.y, transform.position.z);

            GameObject spawnedBomb = Instantiate(bombPrefab, spawnPoint.position, spawnPoint.rotation);
            Destroy(spawnedBomb, 4);
        }
    }
}

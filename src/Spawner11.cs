/*
 * MeatStart begins timed spawning of meatPrefab at a random spawnPoints entry. Each instance lives
 * four seconds, and CancelSpawn ends every pending SpawnMeats call.
 */
using UnityEngine;

public class Spawner11 : MonoBehaviour
{
    public GameObject meatPrefab;
    public Transform[] spawnPoints;

    public void MeatStart()
    {
        // A 2 s delay, then a 2.1 s interval: spawns at 2, 4.1, 6.2 s.
        InvokeRepeating("SpawnMeats", 2f, 2.1f);

    }

    void SpawnMeats()
    {

        int randIndex = Random.Range(0, spawnPoints.Length);
        Transform randomSpawnPoint = spawnPoints[randIndex];

        transform.position = new Vector3(UnityEngine.Random.Range(-5f, 5f), transform.position.y, transform.position.z);
        GameObject meat = Instantiate(meatPrefab, randomSpawnPoint.position, randomSpawnPoint.rotation);

        Destroy(meat, 4f);

    }



    public void CancelSpawn()
    {
        CancelInvoke("SpawnMeats");
    }
}

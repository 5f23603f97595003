/*
 * After MeatStart, repeatedly spawns meatPrefab at a random spawn point, destroying each copy
 * after 4 s, until CancelSpawn cancels the invocation.
 */
using UnityEngine;

public class Spawner8 : MonoBehaviour
{
    public GameObject meatPrefab;
    public Transform[] spawnPoints;

    public void MeatStart()
    {
        // The first spawn is at 1.5 s, then every 2 s: 1.5, 3.5, 5.5 s.
        InvokeRepeating("SpawnMeats", 1.5f, 2f);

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

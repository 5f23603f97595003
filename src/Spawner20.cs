/*
 * Spawns a self-destroying meat prefab at a random spawn point 1.5 s after MeatStart and every 2 s
 * after that, until CancelSpawn.
 */
using UnityEngine;

public class Spawner20 : MonoBehaviour
{
    public GameObject meatPrefab;
    public Transform[] spawnPoints;

    public void MeatStart()
    {
        InvokeRepeating("SpawnMeats", 1.5f, 2f);
    }

    void SpawnMeats()
    {
        // The int maximum is exclusive, so the index stays below Length; an empty array makes the
        // lookup throw.
        int randomSpawn = Random.Range(0, spawnPoints.Length);
        Transform trans = spawnPoints[randomSpawn];

        transform.position = new Vector3(Random.Range(-5f, 5f), transform.position.y, transform.position.z);
        GameObject meat = Instantiate(meatPrefab, trans.position, trans.rotation);
        Destroy(meat, 4f);
    }

    public void CancelSpawn()
    {
        CancelInvoke("SpawnMeats");
    }
}

using UnityEngine;

/// <summary>
/// After MeatStart, spawns bonfilePrefab at a random spawnPoints entry every 0.65 s until
/// CancelSpawn. Each copy is destroyed after 4 s.
/// </summary>
public class meatspawner2 : MonoBehaviour
{
    public GameObject bonfilePrefab;
    public Transform[] spawnPoints;

    public void MeatStart()
    {
        // Spawns come at 1, 1.65, 2.3 s. With a 4 s lifetime, about six copies are alive at once.
        InvokeRepeating("SpawnMeats", 1f, 0.65f);

    }

    void SpawnMeats()
    {

        int randIndex = Random.Range(0, spawnPoints.Length);
        Transform randomSpawnPoint = spawnPoints[randIndex];

        transform.position = new Vector3(UnityEngine.Random.Range(-5f, 5f), transform.position.y, transform.position.z);

        GameObject bonfile = Instantiate(bonfilePrefab, randomSpawnPoint.position, randomSpawnPoint.rotation);

        Destroy(bonfile, 4f);

    }



    public void CancelSpawn()
    {
        CancelInvoke("SpawnMeats");
    }
}

/*
 * Once MeatStart is called, spawns a meat prefab at a random spawn point after 4 seconds and then
 * every 30 seconds, destroying each one after 6 seconds, until CancelSpawn stops the repetition.
 */
using UnityEngine;

public class Spawner34 : MonoBehaviour
{
    public GameObject meatPrefab;
    public Transform[] spawnPoints;

    public void MeatStart ()
    {
        InvokeRepeating("SpawnMeats", 4f, 30f);
    }

    void SpawnMeats()
    {

            
            
        
        int spawnindex = Random.Range(0, spawnPoints.Length);
            Transform spawnPoint = spawnPoints[spawnindex];

            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

            GameObject spawnedcoconut = Instantiate(meatPrefab, spawnPoint.position, spawnPoint.rotation);
            Destroy(spawnedcoconut, 6);
        
    }

    public void CancelSpawn()
    {
        CancelInvoke("SpawnMeats");
    }

}

/*
 * Keeps up to numberOfPickups pickup objects spawned at distinct points tagged SpawnPoint. Awake
 * gathers the points, marks every index free and spawns the initial set. SpawnPickup picks a
 * random free index, instantiates the prefab there as a child and names it with that index.
 * Collected parses that name back to free the index, adds one to BatteryCollect.charge, destroys
 * the pickup and spawns a replacement.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PickupController : MonoBehaviour
{
    public int minimumSpawnDelayTime = 1;
    public int maximumSpawnDelayTime = 5;
    public GameObject pickupPrefab;
    public int numberOfPickups = 12;
    protected GameObject[] spawnPointList;
    protected UnityScript.Lang.Array spawnIndexAvailableList = new UnityScript.Lang.Array();
    protected int numberOfSpawnPoints;
    
    public virtual void Awake()
    {
        spawnPointList = GameObject.FindGameObjectsWithTag("SpawnPoint");
        numberOfSpawnPoints = spawnPointList.Length;
        // Capping the count at the number of points lets the retry loop in SpawnPickup find a free
        // index; e.g. 12 wanted with 8 points gives 8 pickups.
        if (numberOfPickups > numberOfSpawnPoints)
            numberOfPickups = numberOfSpawnPoints;			
        for (int i = 0; i < numberOfSpawnPoints; i++)
        {
            spawnIndexAvailableList[i] = true;
        }
        for (int i = 0; i < numberOfPickups; i++)
        {
            SpawnPickup();		
        }
    }
    public virtual void SpawnPickup ()
    {
        //pick which one of the spawnpoints will be selected for the next pickup using a random number.
        //the random number must correlate to an available spawnpoint.
        int spawnIndex = UnityEngine.Random.Range(0, numberOfSpawnPoints);
        // Retries random indices until a free one turns up. Range with ints excludes its upper
        // bound, so indices run from 0 to numberOfSpawnPoints-1.
        while (!(bool)spawnIndexAvailableList[spawnIndex])
        {	//already a pickup there, so get new random number and check again
            spawnIndex = UnityEngine.Random.Range(0, numberOfSpawnPoints);
        }
        Vector3 pickupPosition = spawnPointList[spawnIndex].transform.position;
        Quaternion pickupOrientation = spawnPointList[spawnIndex].transform.rotation;
        GameObject p1 = (GameObject)GameObject.Instantiate(pickupPrefab, pickupPosition, pickupOrientation);
        p1.transform.parent = spawnPointList[spawnIndex].transform;
        p1.name = spawnIndex.ToString();
        spawnIndexAvailableList[spawnIndex] = false;
    }


    public virtual void Collected (GameObject pickupCollected)
    {
        int spawnIndex = int.Parse(pickupCollected.name);
        spawnIndexAvailableList[spawnIndex] = true;
        Debug.Log("YOU PICKED UP MONEY!!!", pickupCollected);
        BatteryCollect.charge += 1;
        Destroy(pickupCollected);
        
        SpawnPickup();	//get a new one
    }
    IEnumerator Main()
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(minimumSpawnDelayTime, maximumSpawnDelayTime));
    }
    
}

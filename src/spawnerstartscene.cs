/*
 * Spawns copies of the first beer prefab at a random one of the spawn points, starting 0.1 seconds
 * after Start and then every 0.7 seconds.
 */
using UnityEngine;

public class spawnerstartscene : MonoBehaviour
{
    public Transform[] Locations;
    public GameObject[] BeerPrefab;
    public GameObject[] BeerClone;
    int i;
    void spawningofbeers()
    {
        // The integer Random.Range excludes its upper bound and returns 0 to 17, so Locations
        // needs at least 18 entries. Earlier clones stay in the scene when the BeerClone slot is
        // overwritten.
        i=Random.Range(0,18);
        BeerClone[0] = Instantiate(BeerPrefab[0], Locations[i].transform.position, Quaternion.Euler(0f,0f,0f));
    }
        void Start()
    {
        InvokeRepeating("spawningofbeers",0.1f, 0.7f);
    }

	// Update is called once per frame
	void Update ()
    {
	}
}

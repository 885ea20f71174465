/*
 * Drops beers from evenly spaced points above the view and, later, bottles from a second row.
 * Start reads the view bounds from the chosen character's controller and lays out Locations.
 * Update spawns a beer whenever its timer passes and shortens the period as the score text reaches
 * set values. Once the text reads "100", it also spawns a bottle every six seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class spawner : MonoBehaviour
{
    /// <summary>
    /// Needs at least 23 entries: indices 0 to 18 are beer points, 19 to 22 bottle points.
    /// </summary>
    public Transform[] Locations;
    int howmanybottles = 18;
    int i;
    int j;
    int lostbeers;

    public GameObject BottlePrefab2;
    public GameObject BottleClone2;
    public GameObject BeerPrefab;
    public GameObject BeerClone;
    public GameObject BottlePrefab;
    public GameObject BottleClone;

    public Text countofb;

    Bounds bounds1;

    
    float vreme = 0f;
    float space;
    float first;
    float periodspawn = 1.5f;

    bool beginBottles = false;

    float vreme2 = 0f;
    float periodSpawnBottles = 6f;
    float space2;

    private void spawningofbeers(){
            // The integer Random.Range excludes its maximum, so i falls in 0 to 17.
            i = Random.Range(0, howmanybottles);
            BeerClone = Instantiate(BeerPrefab, Locations[i].transform.position, Quaternion.Euler(0, 0, 0));
    }
    private void spawningofbottles(){
            j = Random.Range(19, 23); // start 19 <=, end 23 <
            // choose is 1 to 99, so the first prefab takes 50 of 99 values and the second takes
            // 49.
            int choose = Random.Range(1, 100); 
            if(choose >= 1 && choose <= 50){
                BottleClone = Instantiate(BottlePrefab, Locations[j].transform.position, Quaternion.Euler(0, 0, 0));
            }
            else if(choose >= 51 && choose <= 100){
                BottleClone2 = Instantiate(BottlePrefab2, Locations[j].transform.position, Quaternion.Euler(0, 0, 0));
            }
    }
    void Start()
	{
		GameObject player;
	    // Values other than 2 to 4 use "afrojack". Only that object's controller bounds are needed
	    // here, so it must exist and carry a controller.
	    switch (PlayerPrefs.GetInt("Choice1")){
	        case 2:
				player = GameObject.Find("skalata");
				break;
			case 3:
				player = GameObject.Find("ayyylmao");
				break;
			case 4:
				player = GameObject.Find("highsanta");
				break;
			default:
				player = GameObject.Find("afrojack");
				break;
		}
		bounds1 = player.GetComponent<controller> ().bounds;

        // Example: x bounds of ±2.8125 give space (2.3125 × 2) / 19 ≈ 0.243 and first = -0.8125.
        space = ((bounds1.max.x - 0.5f) * 2) / 19;
        first = bounds1.min.x + 2f;

        for(int beerLocationIndex = 0; beerLocationIndex <= 18; beerLocationIndex++){
           Locations[beerLocationIndex].transform.position = new Vector3(first + (space * beerLocationIndex), bounds1.max.y + 2f, 19f);
        }

        for(int bottleLocationIndex = 19; bottleLocationIndex < 23; bottleLocationIndex++){
            // Subtracting 18 gives multipliers 1 to 4, spaced space + 0.5 apart and three units
            // above the beer row.
            Locations[bottleLocationIndex].transform.position = new Vector3(first + ((space + 0.5f) * (bottleLocationIndex - 18)), bounds1.max.y + 5f, 19f);
        }
    }
    void Update()
    {
        // vreme starts at 0, so the first beer appears on the first frame.
        if(Time.time > vreme){
            vreme = Time.time + periodspawn;
            spawningofbeers();
        }
        
        // vreme2 is still 0 when bottles begin, so the first bottle spawns immediately.
        if(beginBottles == true && Time.time > vreme2){
            vreme2 = Time.time + periodSpawnBottles;
            spawningofbottles();
        }

        // Exact string matches change the period only while the text shows that value, and each
        // value holds until the next listed one. For example, at "24" the period drops to 1.0 s
        // and stays there through "32". The text comes from onbackbtn copying counterofbeers.
        switch (countofb.text){
            case "7":
                periodspawn = 1.2f;
                break;
            case "15":
                periodspawn = 1.1f;
                break;
            case "24":
                periodspawn = 1.0f;
                break;
            case "33":
                periodspawn = 0.9f;
                break;
            case "38":
                periodspawn = 0.8f;
                break;
            case "43":
                periodspawn = 0.7f;
                break;
            case "48":
                periodspawn = 0.6f;
                break;
            case "53":
                periodspawn = 0.5f;
                break;
            case "100":
                beginBottles = true;
                break;
            default:
                break; 
        }

    }
}

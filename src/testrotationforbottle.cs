/*
 * Gives an object a spin chosen once in Awake, at 10 degrees per second about x, about y, or both,
 * applied each frame scaled by frame time.
 */
using UnityEngine;

public class testrotationforbottle : MonoBehaviour
{
    public int rand;
    public float speed,speedy;
    // Use this for initialization
    void Awake()
    {
        // The integer Random.Range excludes 100, giving 1 to 99. The last branch covers 68 to 99,
        // so the split is 33, 34 and 32 out of 99.
        rand=Random.Range(1,100);
        if(rand>=1 && rand<=33)
        {
            speed=10;
            speedy=0;
        }
        else if(rand>=34 && rand<=67)
        {
            speed=0;
            speedy=10;
        }
        else if(rand>=68 && rand<=100)
        {
            speed=10;
            speedy=10;
        }
    }

	// Update is called once per frame
	void Update ()
    {
            transform.Rotate(new Vector3(speed,speedy,0)*Time.deltaTime);
	}
}

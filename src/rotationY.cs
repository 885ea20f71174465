/*
 * Turns the object one degree about y each frame, so its speed follows frame rate.
 */
using UnityEngine;

public class rotationY : MonoBehaviour{
    void Start(){}

    void Update(){
        transform.Rotate(new Vector3(0, 1, 0));
    }
}

/*
 * Spins the object about the view axis at speed degrees per second.
 */
using UnityEngine;

public class Rotator : MonoBehaviour{
    public float speed = 600f;

    void Start(){}

    void Update(){
        transform.Rotate(Vector3.back, speed * Time.deltaTime);
    }
}

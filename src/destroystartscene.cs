/*
 * Removes objects tagged "pickup" that enter this trigger and leaves other objects in place.
 */
using UnityEngine;

public class destroystartscene : MonoBehaviour
{
    void OnTriggerEnter(Collider other){
        if(other.gameObject.CompareTag("pickup")){
            Destroy(other.gameObject);
        }
    }
}

/*
 * Moves the object down 3.5 units per second in its local space.
 */
using UnityEngine;

public class falling : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        transform.Translate(new Vector3(0f, -3.5f,0f) * Time.deltaTime);
    }
}

/*
 * Turns the object one degree about z each frame, so its speed follows frame rate.
 */
using UnityEngine;

public class cash : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(new Vector3(0, 0, 1));
    }
}

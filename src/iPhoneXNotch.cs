/*
 * Removes its own GameObject as soon as it wakes, so the object does not stay in the scene.
 */
using UnityEngine;

public class iPhoneXNotch : MonoBehaviour
{
    void Awake()
    {
        Destroy(gameObject);
    }
}

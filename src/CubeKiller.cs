/*
 * Deletes whatever enters a trigger contact with this object.
 */
using UnityEngine;

[AddComponentMenu("")]
public class CubeKiller : MonoBehaviour {
    void OnTriggerEnter(Collider other) {
        // Removes the whole game object, not just its collider.
        Destroy(other.gameObject);
    }
}

using UnityEngine;
using System.Collections;

/**
 * This class instantiates the cubes in the game using an infinite loop.
 */
[AddComponentMenu("")]
public class CubeSpawner : MonoBehaviour
{
#pragma warning disable 0649
    public float Interval = 0.5F;
    public Transform CubePrefab;
#pragma warning restore 0649

    /// <summary>
    /// The prefab is checked only once here, so assigning it later spawns nothing.
    /// </summary>
    private IEnumerator Start()
    {

        // If the cube object doesn't exist, do nothing
        if (this.CubePrefab == null)
        {
            yield break;
        }

        float elapsed = 0F;

        while (true)
        {
            // Wait for the next interval to pass
            elapsed += Time.deltaTime;
            if (elapsed > this.Interval)
            {
                // Resetting to zero drops the overshoot, so spacing runs slightly past Interval,
                // and at most one cube spawns per frame.
                elapsed = 0F;

                // Craete a new random rotation and instantiate the spinning cube
                Quaternion rotation = Random.rotationUniform;
                Instantiate(this.CubePrefab, transform.position, rotation);
            }
            yield return null;
        }
    }
}

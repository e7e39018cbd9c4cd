using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{

    public GameObject[] blobs;
    public GameObject player;
    public float blobSpawnInterval = 1;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(BlobSpawnLoop());
    }

    // Coroutine to handle the blob spawning
    IEnumerator BlobSpawnLoop() {
        while (true) {
            yield return new WaitForSeconds(blobSpawnInterval);

            // Pick an arbitrary blob and instantiate it at a random location
            GameObject blobToSpawn = blobs[UnityEngine.Random.Range(0, blobs.Length)];

            // A default Quaternion is all zeros rather than identity; Unity normalizes it on
            // assignment.
            Instantiate(blobToSpawn, RandomSpawnLocation(), new Quaternion());
        }
    }
    // Function to get a random spawn location to spawn blobs
    Vector3 RandomSpawnLocation() {
        // Each offset is drawn from -10 to 11, so spawns lean slightly toward positive x and y.
        Vector3 location = new Vector3(player.transform.position.x + UnityEngine.Random.Range(-10f, 11f), player.transform.position.y + UnityEngine.Random.Range(-10f, 11f), 0);

        // Pick a new location while it is too close to the player
        while ((location - player.transform.position).magnitude <= 5) {
            location = new Vector3(player.transform.position.x + UnityEngine.Random.Range(-10f, 11f), player.transform.position.y + UnityEngine.Random.Range(-10f, 11f), 0);
        }
        
        return location;
    }
}

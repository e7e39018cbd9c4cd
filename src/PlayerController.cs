using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float maxSpeed = 10;

    private Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    public void FixedUpdate() {
        // Get the position of the mouse
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);

        // Convert that to world space coords from screen coords
        mousePos = Camera.main.ScreenToWorldPoint(mousePos);

        // Normalizing gives a unit impulse each physics step regardless of pointer distance; at
        // zero distance the result is zero.
        Vector3 direction = Vector3.Normalize(mousePos - transform.position);

        // Pull slime in direction of mouse
        rb.AddForce(direction, ForceMode.Impulse);

        // Limit max velocity
        if (rb.velocity.magnitude >= maxSpeed) {
            // Rescales rather than zeroes the velocity, so direction is kept and speed lands
            // exactly on maxSpeed.
            rb.velocity = Vector3.Normalize(rb.velocity) * maxSpeed;
        }
    }

    public void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Blob")) {
            other.gameObject.GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<AudioSource>().Play();
            // Hiding the mesh instead of destroying lets the particles and sound finish before the
            // delayed removal.
            other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            other.enabled = false;

            StartCoroutine(WaitToKillBlob(other.gameObject));
        }
    }

    IEnumerator WaitToKillBlob(GameObject obj) {
        yield return new WaitForSeconds(10);
        Destroy(obj);
    }

}

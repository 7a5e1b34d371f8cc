/*
 * Each frame, device tilt replaces the body's sideways and forward velocity, while its vertical
 * velocity is kept.
 */
using UnityEngine;

public class AppleEasterEgg : MonoBehaviour
{
    Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
       // A tilt of 0.5 gives a speed of 2.
        rb.velocity = new Vector3(Input.acceleration.x * 4, rb.velocity.y, Input.acceleration.y * 4);
    }
}

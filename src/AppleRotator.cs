using UnityEngine;

/// <summary>
/// Spins the object 3.5 degrees about its z axis every frame, so the speed depends on frame rate.
/// </summary>
public class AppleRotator : MonoBehaviour {
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(0f, 0f, 3.5f));
	}
}

/*
 * Spins the object about its own up axis at angularVelocity degrees per second.
 */
using UnityEngine;

public class OrbitalRotation : MonoBehaviour {

	[Range (10, 360)]
	public float angularVelocity = 45f;
	public OrbitalRotation() {}
	void Update () {
		transform.RotateAround(transform.up, 0.017453292f * angularVelocity * Time.deltaTime);
	}
}

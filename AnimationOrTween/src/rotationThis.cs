/*
 * Rotates the object each frame by X, Y, Z degrees per second.
 */
using UnityEngine;

public class rotationThis : MonoBehaviour {

	public float X;
	public float Y;
	public float Z = 180;
	public rotationThis() {}
	
	void Update () {
	
		transform.Rotate (new Vector3 (X,Y,Z) *Time.deltaTime);
	}
}

/*
 * Turns the object about the z axis at 20 degrees per second.
 */
using UnityEngine;

public class splashRotate : MonoBehaviour {

	public virtual void Update() {
		transform.Rotate(0, 0, 20 * Time.deltaTime);
	}
}

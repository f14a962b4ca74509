/*
 * Spins about the z axis by speed degrees per physics step; touch down and touch up each reverse
 * it.
 */
using UnityEngine;

public class SpinController : MonoBehaviour {
	public int speed;

	public virtual void FixedUpdate() {
		transform.Rotate(0, 0, speed);
	}

	public virtual void OnTouchDown() {
		speed = -speed;
	}

	public virtual void OnTouchUp() {
		speed = -speed;
	}
}

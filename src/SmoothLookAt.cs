/*
 * Turns this object each frame to face target, either at once or by easing toward it at a rate set
 * by damping.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]

public class SmoothLookAt : MonoBehaviour {
	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;
	void LateUpdate () {
		if (target)
	    {
	        if (smooth)
	        {
	            Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
	            // Slerp moves a fraction deltaTime·damping of the way each frame; at 60 fps with
	            // damping 6 that is 0.1.
	            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
	        }
	        else
	            transform.LookAt(target);
	    }
	}
	void Start ()
	{
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}
}

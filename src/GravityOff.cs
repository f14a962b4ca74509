/*
 * About 0.03 seconds after start, freezes the rigidbody's Y position, and this replaces any
 * constraints it had before.
 */
using UnityEngine;
using System.Collections;

public class GravityOff : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.03f);
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
	}
}

/*
 * Spins this object about z at 140 degrees per second, scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class rotateBG : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(0, 0, 140 * Time.deltaTime);
	}
}

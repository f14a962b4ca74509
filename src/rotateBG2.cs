/*
 * Spins about z at 20 degrees per second, opposite to rotateBg.
 */
using UnityEngine;

[System.Serializable]
public class rotateBg2 : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(0, 0, -20 * Time.deltaTime);
	}
}

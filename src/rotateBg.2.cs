/*
 * Turns about z at 20 degrees per second, then disables itself once the score reaches 10.
 */
using UnityEngine;

[System.Serializable]
public class rotateBg : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(0, 0, 20 * Time.deltaTime);
		if (gameStorage.staticScore >= 10)
		{
			enabled = false;
		}
	}
}

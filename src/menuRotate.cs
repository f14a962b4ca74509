using UnityEngine;

public class menuRotate : MonoBehaviour
{
	public virtual void Update()
	{
		//rotation of the menu animation
		transform.Rotate(0 , 0 , 20*Time.deltaTime);
	}
}

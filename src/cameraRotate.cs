using UnityEngine;

public class cameraRotate : MonoBehaviour
{
	public virtual void Update()
	{
		//every level is different in terms of rotation , based on the global speed which i set , i can custom it uniquely
		if (gameStorage.globalRot == 1)
			transform.Rotate(0 , 0 , gameStorage.globalSpeed*Time.deltaTime);
		else if(gameStorage.globalRot == 2)
			transform.Rotate(0 , 0 , -gameStorage.globalSpeed*Time.deltaTime);
	}
}

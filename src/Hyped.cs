/*
 * Once this TextMesh reads exactly "10", turns on the hype object, enables camera rotation and
 * cross-fades the main camera into "Move Hype". It repeats all of this every frame while the text
 * stays "10".
 */
using UnityEngine;

public class Hyped : MonoBehaviour
{
	public GameObject hyped;
	
	public virtual void Update()
	{
		if (GetComponent<TextMesh>().text == "10"){
			hyped.SetActive(true);
			Camera.main.GetComponent<cameraRotate>().enabled = true;
			Camera.main.GetComponent<Animation>().CrossFade("Move Hype", 0.8f);
		}
	}
}

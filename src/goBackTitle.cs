/*
 * On touch, hides infoObj and shows titObj again.
 */
using UnityEngine;

public class goBackTitle : MonoBehaviour {
	public GameObject titObj;
	public GameObject infoObj;

	public virtual void OnTouchDown() {
		infoObj.SetActive(false);
		titObj.SetActive(true);
	}
}

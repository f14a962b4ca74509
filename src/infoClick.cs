/*
 * On touch, shows infoObj and hides titObj.
 */
using UnityEngine;

public class infoClick : MonoBehaviour {
	public GameObject infoObj;
	public GameObject titObj;

	public virtual void OnTouchDown() {
		infoObj.SetActive(true);
		titObj.SetActive(false);
	}
}

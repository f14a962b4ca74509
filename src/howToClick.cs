/*
 * On touch, shows howObj and hides titObj.
 */
using UnityEngine;

public class howToClick : MonoBehaviour {
	public GameObject howObj;
	public GameObject titObj;

	public virtual void OnTouchDown() {
		howObj.SetActive(true);
		titObj.SetActive(false);
	}
}

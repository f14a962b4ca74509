/*
 * On touch, hides howTo and shows titObj again.
 */
using UnityEngine;

public class goBackTitleHowTo : MonoBehaviour {
	public GameObject titObj;
	public GameObject howTo;

	public virtual void OnTouchDown() {
		howTo.SetActive(false);
		titObj.SetActive(true);
	}
}

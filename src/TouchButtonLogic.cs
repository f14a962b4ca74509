/*
 * Routes screen touches to scene objects. Each new touch is raycast from the main camera, and the
 * hit object gets OnTouchDown. That object is then stored under the finger id, so the matching
 * release sends OnTouchUp to the same object, even if the finger has moved off it.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchButtonLogic : MonoBehaviour {
	public int i;
	public RaycastHit hit;
	public Dictionary<int, Transform> touched = new Dictionary<int, Transform>();

	public virtual void Update() {
		i = 0;
		while(i < Input.touchCount) {
			if(Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if(Physics.Raycast(ray, out hit)) {
					hit.transform.gameObject.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
					// A later touch down with the same finger id overwrites the stored object.
					touched[Input.GetTouch(i).fingerId] = hit.transform;
				}
			}
			// The release goes to the object that this finger touched down on.
			if(Input.GetTouch(i).phase == TouchPhase.Ended && touched.Remove(Input.GetTouch(i).fingerId, out Transform down) && down != null) {
				down.gameObject.SendMessage("OnTouchUp", SendMessageOptions.DontRequireReceiver);
			}
			++i;
		}
	}
}

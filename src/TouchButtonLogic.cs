using UnityEngine;

public class TouchButtonLogic : MonoBehaviour {
	public int i;
	public RaycastHit hit;

	public virtual void Update() {
		i = 0;
		while(i < Input.touchCount) {
			// Only touches just begun raycast, so one tap sends one OnTouchDown.
			if(Input.GetTouch(i).phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if((Physics.Raycast(ray, out hit))) {
					hit.transform.gameObject.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
				}
			}
			// Uses the last hit from any touch, so with several fingers OnTouchUp may reach
			// another object.
			if(Input.GetTouch(i).phase == TouchPhase.Ended && hit.transform != null) {
				hit.transform.gameObject.SendMessage("OnTouchUp", SendMessageOptions.DontRequireReceiver);
			}
			++(i);
		}
	}

	public virtual void Main() {

	}
}

/*
 * Hides this object two seconds after it becomes active, because Update starts another delayed
 * "off" coroutine on every frame while it is active.
 */
using UnityEngine;
using System.Collections;

public class DeleteWarning : MonoBehaviour
{
	public virtual void  Update (){
			StartCoroutine("off");
	}

	public virtual IEnumerator off (){
		yield return new WaitForSeconds(2);
		gameObject.SetActive(false);
	}
}

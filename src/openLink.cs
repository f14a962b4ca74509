/*
 * When this object's collider is clicked, opens the URL held in link.
 */
using UnityEngine;

public class openLink : MonoBehaviour
{
	public string link;
	
	public virtual void OnMouseDown()
	{
		Application.OpenURL(link);
	}
}

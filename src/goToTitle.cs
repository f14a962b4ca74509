using UnityEngine;

public class goToTitle : MonoBehaviour
{
	public string title;
	
	/// <summary>
	/// Resets the picker to level 1 so returning to the menu starts on the first level.
	/// </summary>
	public virtual void OnTouchDown()
	{
		Application.LoadLevel(title);
		//sets desired value before loading
		menuStorage.switchNum=1;
	}
}

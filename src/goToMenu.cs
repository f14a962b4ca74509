/*
 * On touch, resets menuStorage.switchNum, loads Menu and restores normal time.
 */
using UnityEngine;

[System.Serializable]
public class goToMenu : MonoBehaviour
{
	public virtual void OnTouchDown()
	{
		menuStorage.switchNum = 1;
		Application.LoadLevel("Menu");
		Time.timeScale = 1f;
	}
}

/*
 * When touched, loads the level matching the shared menu index menuStorage.switchNum. Levels 1 to
 * 3 always load. Levels 4 to 6 load only when the lock object is inactive; otherwise the warning
 * for that level is shown instead. Any other index does nothing.
 */
using UnityEngine;

public class openLvl : MonoBehaviour
{
	public GameObject lockObj;
	public GameObject warning4;
	public GameObject warning5;
	public GameObject warning6;
	
	public virtual void OnTouchDown()
	{
		//based on the switchnum sent from menu storage, it will call the appropriate level
		if (menuStorage.switchNum == 1)
		{
			// activeGame is static, so it carries into the loaded level, where characterController
			// reads it before accepting input.
			gameStorage.activeGame = true;
            Application.LoadLevel("Level1");
		}
		else if (menuStorage.switchNum == 2)
		{
			gameStorage.activeGame = true;
            Application.LoadLevel("Level2");
		}
		else if (menuStorage.switchNum == 3)
		{
			gameStorage.activeGame = true;
            Application.LoadLevel("Level3");
		}
		else if (menuStorage.switchNum == 4)
		{
			// The lock object's active state stands for the lock, so its activeInHierarchy decides
			// between showing the warning and loading the level.
			if (lockObj.activeInHierarchy)
			{
				warning4.SetActive(true);
			}
			else
			{
				Application.LoadLevel("Level4");
				gameStorage.activeGame=true;
			}
		}
		
		else if (menuStorage.switchNum == 5){
			
			if (lockObj.activeInHierarchy)
			{
				warning5.SetActive(true);
			}
			else
			{
				Application.LoadLevel("Level5");
				gameStorage.activeGame=true;
			}
		}
		
		
		else if (menuStorage.switchNum == 6){
			if (lockObj.activeInHierarchy)
			{
				warning6.SetActive(true);
			}
			else
			{
				Application.LoadLevel("Level6");
				gameStorage.activeGame=true;
			}
		}
	}
}

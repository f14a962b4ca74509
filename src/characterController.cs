/*
 * Each frame while a game is active, a press of W plays the next clip in a fixed cycle on the
 * character's Animation. The shared gameStorage.globalId picks the cycle. Ids 1 and 4 use the
 * three clips "1-1" to "1-3", ids 2 and 5 use the four clips "2-1" to "2-4", and ids 3 and 6 use
 * the eight clips "3-1" to "3-8". Any other id ignores the key.
 */
using UnityEngine;

public class characterController : MonoBehaviour
{
	/// <summary>
	/// The object whose Animation component holds the named clips; it must have one, or the Play
	/// calls fail.
	/// </summary>
	public GameObject character;
	/// <summary>
	/// Position in the current cycle, from 1 up to that cycle's clip count, with 1 as the next clip
	/// to play. It can be set in the inspector, and the same counter serves every id.
	/// </summary>
	public int gameSwitchNum=1;
	
	/// <summary>
	/// GetKeyDown is true only in the frame the key goes down, so holding W advances the cycle by
	/// just one step. If the counter is above the current cycle's length, no branch matches, and it
	/// neither plays a clip nor changes.
	/// </summary>
	public virtual void Update()
	{
		//this part of the code receives the variables based on the title the player is on and so will activate the specific controls to play the games
		if (gameStorage.globalId==1 && Input.GetKeyDown(KeyCode.W) && gameStorage.activeGame == true)
		{
			// Three-step cycle, for example: a counter of 3 plays "1-3" and goes back to 1.
			if (gameSwitchNum == 1)
			{
				character.GetComponent<Animation>().Play("1-1");
				gameSwitchNum=2;
			}
			else if (gameSwitchNum == 2)
			{
				character.GetComponent<Animation>().Play("1-2");
				gameSwitchNum=3;
			}
			else if (gameSwitchNum == 3)
			{
				character.GetComponent<Animation>().Play("1-3");
				gameSwitchNum=1;
			}
		}
		else if (gameStorage.globalId==2 && Input.GetKeyDown(KeyCode.W) && gameStorage.activeGame == true) 
		{
			// Four-step cycle, for example: a counter of 4 plays "2-4" and wraps to 1, so four
			// presses play 2-1, 2-2, 2-3, 2-4.
			if (gameSwitchNum == 1)
			{
				character.GetComponent<Animation>().Play("2-1");
				gameSwitchNum=2;
			}
			else if (gameSwitchNum == 2)
			{
				character.GetComponent<Animation>().Play("2-2");
				gameSwitchNum=3;
			}
			else if (gameSwitchNum == 3)
			{
				character.GetComponent<Animation>().Play("2-3");
				gameSwitchNum=4;
			}
			else if (gameSwitchNum == 4)
			{
				character.GetComponent<Animation>().Play("2-4");
				gameSwitchNum=1;
			}
		}
		else if (gameStorage.globalId==3 && Input.GetKeyDown(KeyCode.W) && gameStorage.activeGame == true) 
		{
			// Eight-step cycle; only the last step, at 8, resets the counter to 1.
			if (gameSwitchNum == 1)
			{
				character.GetComponent<Animation>().Play("3-1");
				gameSwitchNum=2;
			}
			else if (gameSwitchNum == 2)
			{
				character.GetComponent<Animation>().Play("3-2");
				gameSwitchNum=3;
			}
			else if (gameSwitchNum == 3)
			{
				character.GetComponent<Animation>().Play("3-3");
				gameSwitchNum=4;
			}
			else if (gameSwitchNum == 4)
			{
				character.GetComponent<Animation>().Play("3-4");
				gameSwitchNum=5;
			}
			else if (gameSwitchNum ==5)
			{
				character.GetComponent<Animation>().Play("3-5");
				gameSwitchNum=6;
			}
			else if (gameSwitchNum==6)
			{
				character.GetComponent<Animation>().Play("3-6");
				gameSwitchNum=7;
			}
			else if (gameSwitchNum==7)
			{
				character.GetComponent<Animation>().Play("3-7");
				gameSwitchNum=8;
			}
			else if (gameSwitchNum==8)
			{
				character.GetComponent<Animation>().Play("3-8");
				// Wrapping to 1 makes the next W press start this cycle again with "3-1".
				gameSwitchNum=1;
			}
		}
		else if (gameStorage.globalId==4 && Input.GetKeyDown(KeyCode.W) && gameStorage.activeGame == true)
		{
			// Id 4 uses the same three clips and wrap point as id 1.
			if (gameSwitchNum == 1)
			{
				character.GetComponent<Animation>().Play("1-1");
				gameSwitchNum=2;
			}
			else if (gameSwitchNum == 2)
			{
				character.GetComponent<Animation>().Play("1-2");
				gameSwitchNum=3;
			}
			else if (gameSwitchNum == 3)
			{
				character.GetComponent<Animation>().Play("1-3");
				gameSwitchNum=1;
			}
		}
		else if (gameStorage.globalId==5 && Input.GetKeyDown(KeyCode.W) && gameStorage.activeGame == true) 
		{
			// Id 5 repeats the id 2 cycle exactly.
			if (gameSwitchNum == 1)
			{
				character.GetComponent<Animation>().Play("2-1");
				gameSwitchNum=2;
			}
			else if (gameSwitchNum == 2)
			{
				character.GetComponent<Animation>().Play("2-2");
				gameSwitchNum=3;
			}
			else if (gameSwitchNum == 3)
			{
				character.GetComponent<Animation>().Play("2-3");
				gameSwitchNum=4;
			}
			else if (gameSwitchNum == 4)
			{
				character.GetComponent<Animation>().Play("2-4");
				gameSwitchNum=1;
			}
		}
		else if (gameStorage.globalId==6 && Input.GetKeyDown(KeyCode.W) && gameStorage.activeGame == true) 
		{
			// Id 6 repeats the eight-clip cycle of id 3.
			if (gameSwitchNum == 1)
			{
				character.GetComponent<Animation>().Play("3-1");
				gameSwitchNum=2;
			}
			else if (gameSwitchNum == 2)
			{
				character.GetComponent<Animation>().Play("3-2");
				gameSwitchNum=3;
			}
			else if (gameSwitchNum == 3)
			{
				character.GetComponent<Animation>().Play("3-3");
				gameSwitchNum=4;
			}
			else if (gameSwitchNum == 4)
			{
				character.GetComponent<Animation>().Play("3-4");
				gameSwitchNum=5;
			}
			else if (gameSwitchNum ==5)
			{
				character.GetComponent<Animation>().Play("3-5");
				gameSwitchNum=6;
			}
			else if (gameSwitchNum==6)
			{
				character.GetComponent<Animation>().Play("3-6");
				gameSwitchNum=7;
			}
			else if (gameSwitchNum==7)
			{
				character.GetComponent<Animation>().Play("3-7");
				gameSwitchNum=8;
			}
			else if (gameSwitchNum==8)
			{
				character.GetComponent<Animation>().Play("3-8");
				gameSwitchNum=1;
			}
		}
		
	}
}

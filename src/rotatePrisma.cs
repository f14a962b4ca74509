/*
 * Runs the level picker for one arrow button. A touch moves the shared index menuStorage.switchNum
 * forward (menuNum 1) or back (menuNum 2), wrapping within 1 to 6, and starts PushOne or PushTwo.
 * After changeLvl seconds, that coroutine shows the level object for the new index, hides the
 * neighbour it came from and shows that level's stored high score. It also locks levels 4 to 6
 * behind score thresholds on levels 1 to 3. isSwitching ignores further touches until the
 * coroutine ends.
 */
using UnityEngine;
using System.Collections;

public class rotatePrisma : MonoBehaviour
{
	
	/// <summary>
	/// The object that plays the rotate animations; target1 to target6 are the level objects for
	/// indices 1 to 6.
	/// </summary>
	public GameObject target;

	public GameObject target1;

	public GameObject target2;

	public GameObject target3;

	public GameObject target4;

	public GameObject target5;

	public GameObject target6;

	public GameObject cameraMain;
	
	/// <summary>
	/// Direction of this button: 1 steps forward, 2 steps back, and any other value makes the touch
	/// do nothing.
	/// </summary>
	public int menuNum;
	
	/// <summary>
	/// Instance field, so it blocks repeat touches only on this component, for changeLvl plus 1
	/// second after each touch.
	/// </summary>
	public bool isSwitching = false;
	
	/// <summary>
	/// Delay in seconds before level objects are swapped, used both at start and after each touch.
	/// </summary>
	public float changeLvl;

	public GameObject left;

	public GameObject right;

	public TextMesh highScore;

	/// <summary>
	/// Shown while the selected level is locked; openLvl refuses to load a level while its lock
	/// object is active.
	/// </summary>
	public GameObject lockObj;
	public virtual IEnumerator Start()
	{
		// Resets the picker index at menu start, to match level 1 shown below.
		menuStorage.switchNum=1;
		
		// After the delay, only target1 is left among the level objects, which matches index 1.
		yield return new WaitForSeconds(changeLvl);
		if(target2.activeInHierarchy == true)
		{
			target2.SetActive(false);
		}
		if(target3.activeInHierarchy == true)
		{
			target3.SetActive(false);
		}
		if(target4.activeInHierarchy == true)
		{
			target4.SetActive(false);
		}
		if(target5.activeInHierarchy == true)
		{
			target5.SetActive(false);
		}
		if(target6.activeInHierarchy == true)
		{
			target6.SetActive(false);
		}
		// PlayerPrefs.GetInt returns 0 for a key never saved, so an unplayed level shows 0.
		highScore.text = "" + PlayerPrefs.GetInt("highScore1");
	}
	
	public virtual void OnTouchDown()
	{
		// The index changes at once, before the coroutine's wait, so the coroutine reads the new
		// value.
		if (menuNum == 1 && isSwitching == false) {
			StartCoroutine("PushOne");
			isSwitching = true;
			menuStorage.switchNum++;
			// Wrap forward, for example: 6 becomes 7, which resets to 1.
			if (menuStorage.switchNum >= 7) {
				menuStorage.switchNum = 1;
			}
        }
		else if (menuNum == 2 && isSwitching == false) {
		StartCoroutine("PushTwo");
			isSwitching = true;
			menuStorage.switchNum--;
			// Wrap back, for example: 1 becomes 0, which resets to 6.
			if (menuStorage.switchNum <= 0) {
				menuStorage.switchNum = 6;
			}
		}
	}
	
	public virtual IEnumerator PushOne()
	{
		target.GetComponent<Animation>().Play("rotateMenu");
		cameraMain.GetComponent<Animation>().Play("cameraRotateMenu");
		right.GetComponent<Animation>().Play();
		// The swap waits changeLvl seconds, so it happens during the rotation animations.
		yield return new WaitForSeconds(changeLvl);
		//based on the menu switcher ,
		int i=menuStorage.switchNum;
		if (i == 1)
		{
			//turn the selected level on , while turning off the appropriate levels before it
			target1.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore1");
			// Moving forward, the object to hide is the previous index, and index 1 wraps back to
			// target6.
			target6.SetActive(false);
			highScore.gameObject.GetComponent<Renderer>().enabled = true;
			lockObj.SetActive(false);
		}
		else if(i == 2)
		{
			target2.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore2");
			target1.SetActive(false);
			highScore.gameObject.GetComponent<Renderer>().enabled = true;
			lockObj.SetActive(false);
		}
		else if(i == 3)
		{
			target3.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore3");
			target2.SetActive(false);
			highScore.gameObject.GetComponent<Renderer>().enabled = true;
			lockObj.SetActive(false);
		}
		else if(i == 4)
		{
			target4.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore4");
			target3.SetActive(false);
			// Level 4 unlocks at a level 1 high score of 20 or more. While locked, the score text
			// is hidden by turning off its renderer, not its object.
			if(PlayerPrefs.GetInt("highScore1")<20)
			{ //if the previous level hasn't been unlocked , the highscore gets disabled and the LOCK image activates
				highScore.gameObject.GetComponent<Renderer>().enabled = false;
				lockObj.SetActive(true);
			}
			else
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = true;
				lockObj.SetActive(false);
			}
		}
		
		else if(i == 5)
		{
			target5.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore5");
			target4.SetActive(false);
			// Level 5 needs 30 on level 2, following the level 4 pattern.
			if(PlayerPrefs.GetInt("highScore2")<30)
			{ //this all get replicated through out the whole lvl release
				highScore.gameObject.GetComponent<Renderer>().enabled = false;
				lockObj.SetActive(true);
			}
			
			else
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = true;
				lockObj.SetActive(false);
			}
		}
		
		else if(i == 6)
		{
			target6.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore6");
			target5.SetActive(false);
			// Level 6 needs 40 on level 3.
			if(PlayerPrefs.GetInt("highScore3")<40)
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = false;
				lockObj.SetActive(true);
			}
			else
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = true;
				lockObj.SetActive(false);
			} 
		}
		
		// An extra second of blocking after the swap, before touches are accepted again.
		yield return new WaitForSeconds(1);
		isSwitching = false;
	}
	
	public virtual IEnumerator PushTwo()
	{
		target.GetComponent<Animation>().Play("rotateMenuCCW");
		cameraMain.GetComponent<Animation>().Play("cameraRotateMenu");
		left.GetComponent<Animation>().Play();
		// Same timing as PushOne, but with the counter-clockwise rotation and the left button's
		// animation.
		yield return new WaitForSeconds(changeLvl);
		int i=menuStorage.switchNum;
		//for the right push to the choose level transition
		if(i == 1)
		{
			target1.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore1");
			// Moving back, the object to hide is the next index up, so index 2 hides target3.
			target2.SetActive(false);
			highScore.gameObject.GetComponent<Renderer>().enabled = true;
			lockObj.SetActive(false);
		}
		else if(i == 2)
		{
			target2.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore2");
			target3.SetActive(false);
			highScore.gameObject.GetComponent<Renderer>().enabled = true;
						lockObj.SetActive(false);
		}
		else if(i == 3)
		{
			target3.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore3");
			target4.SetActive(false);
			highScore.gameObject.GetComponent<Renderer>().enabled = true;
						lockObj.SetActive(false);
		}
		else if(i == 4)
		{
			target4.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore4");
			target5.SetActive(false);
			if(PlayerPrefs.GetInt("highScore1")<20)
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = false;
				lockObj.SetActive(true);
			}
			else
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = true;
				lockObj.SetActive(false);
			}
			//no need to change target number 6 as it will be deactivated to the right
		}
		
		else if(i == 5)
		{
			target5.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore5");
			target6.SetActive(false);
			if(PlayerPrefs.GetInt("highScore2")<30)
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = false;
				lockObj.SetActive(true);
			}
			
			else
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = true;
				lockObj.SetActive(false);
			}
		}
		
		else if(i == 6)
		{
			target6.SetActive(true);
			highScore.text = "" + PlayerPrefs.GetInt("highScore6");
			// Index 6 is reached backward only from index 1, so target1 is the one hidden here.
			target1.SetActive(false);
			if(PlayerPrefs.GetInt("highScore3")<40)
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = false;
				lockObj.SetActive(true);
			}
			else
			{
				highScore.gameObject.GetComponent<Renderer>().enabled = true;
				lockObj.SetActive(false);
			} 
		}
		
		yield return new WaitForSeconds(1);
		isSwitching = false;
	}
}

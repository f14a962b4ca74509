/*
 * Shows first-run content once for each scene. In the Splash scene it reveals the tap prompt, and
 * in the Menu scene it shows the tutorial and hides the menu objects. Each scene has its own
 * PlayerPrefs flag, which is set to 1 after the first run.
 */
using UnityEngine;

public class FirstTimePlay : MonoBehaviour
{
	
	public GameObject TapTo;
	public GameObject Tuto;
	public GameObject Prisma;
	public GameObject Levels;
	public GameObject Arrows;
	public GameObject Score;
	public GameObject Back;
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a key that was never set, so the first launch counts as a
	/// first run.
	/// </summary>
	public virtual void Awake()
	{
		//values are loaded from playerprefs to make sure only if it is first time running
		
		
		if (Application.loadedLevelName == "Splash")
		if (PlayerPrefs.GetInt("firstTimeSplash")==0){
			print("firstSplash");
			PlayerPrefs.SetInt("firstTimeSplash", 1);
			TapTo.SetActive(true);
		}
		else {
			// This else belongs to the inner if, so it runs only in the Splash scene, once the
			// flag is already set.
			print("notFirstSplash");
		}
		
		if (Application.loadedLevelName == "Menu")
		if (PlayerPrefs.GetInt("firstTimeMenu")==0){
			print("firstMenu");
			PlayerPrefs.SetInt("firstTimeMenu", 1);
			Tuto.SetActive(true);
			Prisma.SetActive(false);
			Levels.SetActive(false);
			Arrows.SetActive(false);
			Score.SetActive(false);
			Back.SetActive(false);
		}
		else {
			print("notFirstMenu");
		}
		
	}
}

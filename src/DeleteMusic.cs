using UnityEngine;

public class DeleteMusic : MonoBehaviour
{
	/// <summary>
	/// The first copy to wake claims the tag and stays; any later copy finds the tag taken and
	/// destroys itself.
	/// </summary>
	public virtual void Awake()
	{
		//if there is no music , then the next level will have music playing
		if(GameObject.FindGameObjectWithTag("MusicLevel") == null)
		{
			gameObject.tag = "MusicLevel";
			
		}
		
		//if there's music but the object doesn't has the tag means it's not entered from the main menu screen. so it's destroyed
		else
		{
			
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Runs after Awake, so only the surviving level track removes the menu track; this throws if
	/// no "Music" object exists.
	/// </summary>
	public virtual void Start()
	{
		//the menu music object is destroyed because every game should only be one music file
		Destroy(GameObject.FindGameObjectWithTag("Music").gameObject);
	}
}

/*
 * Switches to the scene named Splash when Load runs.
 */
using UnityEngine;

public class load : MonoBehaviour {
	void Load() 
	{
		Application.LoadLevel ("Splash");
	}
}

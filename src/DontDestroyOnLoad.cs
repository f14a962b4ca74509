/*
 * Keeps this game object alive across scene loads, starting from its first frame.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{
	
	public virtual void Start()
	{
		DontDestroyOnLoad(gameObject);
	}
	
}

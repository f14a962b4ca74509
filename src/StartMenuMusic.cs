/*
 * Keeps a single music player: the first one takes the Music tag and enables its audio, and any
 * later copy destroys itself.
 */
using UnityEngine;

public class StartMenuMusic : MonoBehaviour {

	public virtual void Start() {
		if(GameObject.FindGameObjectWithTag("Music") == null) {
			GetComponent<AudioSource>().enabled = true;
			gameObject.tag = "Music";
		}
		else {
			Destroy(gameObject);
		}
	}
}

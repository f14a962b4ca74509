/*
 * On wake, shows the saved highScore value, or 0 if none is stored.
 */
using UnityEngine;

public class splashScore : MonoBehaviour {
	public GUIText highScore;

	public virtual void Awake() {
		highScore.text = string.Empty + PlayerPrefs.GetInt("highScore");
	}
}

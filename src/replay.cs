/*
 * On touch, reloads the level that globalId names. It then undoes what lose changed: activeGame
 * goes back to true, time and music pitch return to 1, and the signs are hidden.
 */
using UnityEngine;

[System.Serializable]
public class replay : MonoBehaviour
{
	public GameObject signs;

	public virtual void OnTouchDown()
	{
		if (gameStorage.globalId == 1)
			Application.LoadLevel("Level1");
		else if (gameStorage.globalId == 2)
			Application.LoadLevel("Level2");
		else if (gameStorage.globalId == 3)
			Application.LoadLevel("Level3");
		else if (gameStorage.globalId == 4)
			Application.LoadLevel("Level4");
		else if (gameStorage.globalId == 5)
			Application.LoadLevel("Level5");
		else if (gameStorage.globalId == 6)
			Application.LoadLevel("Level6");
		// activeGame is static, so it would stay false after the reload unless it is set here.
		gameStorage.activeGame = true;
		Time.timeScale = 1f;
		signs.SetActive(false);
		GameObject soundChar = GameObject.FindGameObjectWithTag("MusicLevel");
		soundChar.GetComponent<AudioSource>().pitch = 1f;
	}
}

/*
 * Ends the round when a spawned triangle hits this object's collider. The hit slows time and the
 * level music to 0.9 and destroys the collider, so later triangles stop colliding with it. A
 * coroutine for the current globalId then calls GameOver with that level number, which updates the
 * saved high scores and swaps the in-game objects for the end screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lose : MonoBehaviour
{
	public GameObject signs;

	public GameObject Again;

	public GameObject Menu;

	public GameObject Character;

	public GameObject spawnpoints;

	public GameObject BigScore;

	public GameObject Score;

	public virtual void OnCollisionEnter(Collision Col)
	{
		// The name check on the clone means only instantiated triangles count.
		if (Col.gameObject.name == "Triangle(Clone)")
		{
			// Requires an object tagged MusicLevel that carries an AudioSource.
			GameObject soundChar = GameObject.FindGameObjectWithTag("MusicLevel");
			soundChar.GetComponent<AudioSource>().pitch = 0.9f;
			Time.timeScale = 0.9f;
			Destroy(GetComponent<Collider>());
		}
		// Ids outside 1–6 still slow the game but never reach GameOver.
		if (gameStorage.globalId == 1 && Col.gameObject.name == "Triangle(Clone)")
			StartCoroutine(GameOverLvl1());
		else if (gameStorage.globalId == 2 && Col.gameObject.name == "Triangle(Clone)")
			StartCoroutine(GameOverLvl2());
		else if (gameStorage.globalId == 3 && Col.gameObject.name == "Triangle(Clone)")
			StartCoroutine(GameOverLvl3());
		else if (gameStorage.globalId == 4 && Col.gameObject.name == "Triangle(Clone)")
			StartCoroutine(GameOverLvl4());
		else if (gameStorage.globalId == 5 && Col.gameObject.name == "Triangle(Clone)")
			StartCoroutine(GameOverLvl5());
		else if (gameStorage.globalId == 6 && Col.gameObject.name == "Triangle(Clone)")
			StartCoroutine(GameOverLvl6());
	}

	public virtual IEnumerator GameOverLvl1()
	{
		// Even a zero-second wait defers GameOver until a later frame, after this collision
		// callback has returned.
		yield return new WaitForSeconds(0f);
		GameOver(1);
	}

	public virtual IEnumerator GameOverLvl2()
	{
		yield return new WaitForSeconds(0f);
		GameOver(2);
	}

	public virtual IEnumerator GameOverLvl3()
	{
		yield return new WaitForSeconds(0f);
		GameOver(3);
	}

	public virtual IEnumerator GameOverLvl4()
	{
		yield return new WaitForSeconds(0f);
		GameOver(4);
	}

	public virtual IEnumerator GameOverLvl5()
	{
		yield return new WaitForSeconds(0f);
		GameOver(5);
	}

	public virtual IEnumerator GameOverLvl6()
	{
		yield return new WaitForSeconds(0f);
		GameOver(6);
	}

	/// <summary>
	/// Ends the round: stops the controls and scoring, shows the signs and the big score, keeps the
	/// level's best ("highScore" + level) and the best of all levels ("highScore"), and lets the
	/// next round count from 0.
	/// </summary>
	public virtual void GameOver(int level)
	{
		gameStorage.activeGame = false;
		spawnpoints.SetActive(false);
		Score.SetActive(false);
		BigScore.SetActive(true);
		signs.SetActive(true);
		Again.SetActive(true);
		Menu.SetActive(true);
		// GetInt returns 0 for an unset key, so the first positive score becomes the record, while
		// a tie keeps the old value.
		if (gameStorage.staticScore > PlayerPrefs.GetInt("highScore" + level))
			PlayerPrefs.SetInt("highScore" + level, gameStorage.staticScore);
		if (gameStorage.staticScore > PlayerPrefs.GetInt("highScore"))
			PlayerPrefs.SetInt("highScore", gameStorage.staticScore);
		// staticScore is static and survives scene loads, so without this reset the next round
		// would start from the old total.
		gameStorage.staticScore = 0;
		// Last, since this object is held by Character and stops with it.
		Character.SetActive(false);
	}
}

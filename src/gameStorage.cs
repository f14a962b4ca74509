/*
 * Picks which spawn object is live for the current game mode and mirrors per-instance values into
 * static fields that other scripts read. Start schedules a repeating random pick of num, first
 * after 1 s and then every 2 s, using the picker for modes 1–3, while modes 4–6 reuse those same
 * three. It also schedules a rotation pick every 5 s and publishes gameModeId as globalId. Each
 * frame, Update copies num and rot into the statics and pulls globalSpeed and staticScore back
 * into the instance fields. It then runs the matching Deactivators method so that only the spawn
 * object for num is active.
 */
using UnityEngine;

[System.Serializable]
public class gameStorage : MonoBehaviour
{
	[System.NonSerialized]
	public static int globalId;

	/// <summary>
	/// Selects the level behaviour: modes 1–3 each have their own picker and spawn set, and 4, 5
	/// and 6 reuse those of 1, 2 and 3. Any other value schedules no number picks and toggles no
	/// spawn objects.
	/// </summary>
	public int gameModeId;

	[System.NonSerialized]
	public static int globalNum;

	public int num;

	[System.NonSerialized]
	public static int globalRot;

	public int rot;

	[System.NonSerialized]
	public static int globalSpeed;

	public int speed;

	[System.NonSerialized]
	public static int staticScore;

	public int score;

	public GameObject spUpLvl1;

	public GameObject spDRLvl1;

	public GameObject spDLLvl1;

	public GameObject spUpLvl2;

	public GameObject spDownLvl2;

	public GameObject spRightLvl2;

	public GameObject spLeftLvl2;

	public GameObject spUpLvl3;

	public GameObject spURLvl3;

	public GameObject spULLvl3;

	public GameObject spDownLvl3;

	public GameObject spDRLvl3;

	public GameObject spDLLvl3;

	public GameObject spRightLvl3;

	public GameObject spLeftLvl3;

	/// <summary>
	/// Cleared by lose.GameOver and set again by replay; score only counts hits while this is true.
	/// </summary>
	[System.NonSerialized]
	public static bool activeGame = true;

	[System.NonSerialized]
	public static int switchNum = 1;

	public virtual void Start()
	{
		if (gameModeId == 1)
			InvokeRepeating("PickRandomNumberLvl1", 1f, 2f);
		else if (gameModeId == 2)
			InvokeRepeating("PickRandomNumberLvl2", 1f, 2f);
		else if (gameModeId == 3)
			InvokeRepeating("PickRandomNumberLvl3", 1f, 2f);
		else if (gameModeId == 4)
			InvokeRepeating("PickRandomNumberLvl1", 1f, 2f);
		else if (gameModeId == 5)
			InvokeRepeating("PickRandomNumberLvl2", 1f, 2f);
		else if (gameModeId == 6)
			InvokeRepeating("PickRandomNumberLvl3", 1f, 2f);
		// Runs for every mode, including ids outside 1–6.
		InvokeRepeating("PickRandomRot", 1f, 5f);
		// replay and lose read this to choose the scene and the high-score key, so the last
		// gameStorage to run Start decides it.
		globalId = gameModeId;
	}

	public virtual void PickRandomNumberLvl1()
	{
		// Range with int arguments excludes the upper bound, so this yields 1, 2 or 3, one value
		// per Lvl1 spawn object.
		num = UnityEngine.Random.Range(1, 4);
	}

	public virtual void PickRandomNumberLvl2()
	{
		// Yields 1 to 4, matching the four Lvl2 spawn objects.
		num = UnityEngine.Random.Range(1, 5);
	}

	public virtual void PickRandomNumberLvl3()
	{
		// Yields 1 to 8. DeactivatorsLvl3 maps 1–4 to up, down, right and left, and 5–8 to the
		// diagonals.
		num = UnityEngine.Random.Range(1, 9);
	}

	public virtual void PickRandomRot()
	{
		// Yields 1 or 2, which is only published through globalRot.
		rot = UnityEngine.Random.Range(1, 3);
	}

	public virtual void Update()
	{
		globalNum = num;
		globalRot = rot;
		// Here the flow runs the other way: speed and score only mirror statics that are set
		// elsewhere.
		speed = globalSpeed;
		if (gameModeId == 1)
			DeactivatorsLvl1();
		else if (gameModeId == 2)
			DeactivatorsLvl2();
		else if (gameModeId == 3)
			DeactivatorsLvl3();
		else if (gameModeId == 4)
			DeactivatorsLvl1();
		else if (gameModeId == 5)
			DeactivatorsLvl2();
		else if (gameModeId == 6)
			DeactivatorsLvl3();
		score = staticScore;
	}

	public virtual void DeactivatorsLvl1()
	{
		// Each spawn object is active only while num equals its number. If num is outside 1–3, for
		// example still 0 before the first pick, all three are off.
		if (num == 1)
			spUpLvl1.SetActive(true);
		else
			spUpLvl1.SetActive(false);
		if (num == 2)
			spDRLvl1.SetActive(true);
		else
			spDRLvl1.SetActive(false);
		if (num == 3)
			spDLLvl1.SetActive(true);
		else
			spDLLvl1.SetActive(false);
	}

	public virtual void DeactivatorsLvl2()
	{
		if (num == 1)
			spUpLvl2.SetActive(true);
		else
			spUpLvl2.SetActive(false);
		if (num == 2)
			spDownLvl2.SetActive(true);
		else
			spDownLvl2.SetActive(false);
		if (num == 3)
			spRightLvl2.SetActive(true);
		else
			spRightLvl2.SetActive(false);
		if (num == 4)
			spLeftLvl2.SetActive(true);
		else
			spLeftLvl2.SetActive(false);
	}

	public virtual void DeactivatorsLvl3()
	{
		// Numbers do not follow declaration order: 5 is up-left, 6 up-right, 7 down-left and 8
		// down-right.
		if (num == 1)
			spUpLvl3.SetActive(true);
		else
			spUpLvl3.SetActive(false);
		if (num == 5)
			spULLvl3.SetActive(true);
		else
			spULLvl3.SetActive(false);
		if (num == 6)
			spURLvl3.SetActive(true);
		else
			spURLvl3.SetActive(false);
		if (num == 2)
			spDownLvl3.SetActive(true);
		else
			spDownLvl3.SetActive(false);
		if (num == 7)
			spDLLvl3.SetActive(true);
		else
			spDLLvl3.SetActive(false);
		if (num == 8)
			spDRLvl3.SetActive(true);
		else
			spDRLvl3.SetActive(false);
		if (num == 3)
			spRightLvl3.SetActive(true);
		else
			spRightLvl3.SetActive(false);
		if (num == 4)
			spLeftLvl3.SetActive(true);
		else
			spLeftLvl3.SetActive(false);
	}
}

/*
 * Spawns a triangle prefab from this point and raises difficulty by score for level ids 1 to 6. It
 * reads gameStorage.globalId, globalNum and staticScore, and writes gameStorage.globalSpeed. Start
 * looks up the named spawn-point objects for the group that globalId selects: ids 1 and 4 use the
 * three-point set, 2 and 5 the four-point set, 3 and 6 the eight-point set. Each frame, Update
 * starts the matching creator coroutine and then applies at most one pending difficulty step. A
 * creator acts only when spNumber equals globalNum: it waits, launches one triangle with a force,
 * and deactivates one named spawn-point object.
 */
using UnityEngine;
using System.Collections;

public class spawnPoint : MonoBehaviour {
	/// <summary>
	/// Prefab cloned on each spawn. The creators read a Rigidbody from each clone, so the prefab
	/// must carry one or the force call throws.
	/// </summary>
	public GameObject triangle;
	/// <summary>
	/// Size of the force pushed along each clone's local up axis. Update multiplies it once at each
	/// of four score thresholds.
	/// </summary>
	public float powerOfDirection;
	/// <summary>
	/// Degrees turned about each clone's own Z axis after it copies this point's rotation, which
	/// changes the launch direction.
	/// </summary>
	public float rotateAngle;

	/// <summary>
	/// Update copies isCreatingsta into this field every frame, so a value set in the inspector is
	/// replaced on the first frame.
	/// </summary>
	public bool isCreating = true;
	/// <summary>
	/// Static, so every spawnPoint shares the one value; it stays false until something assigns it.
	/// </summary>
	[System.NonSerialized]
	static public bool isCreatingsta;

	/// <summary>
	/// One-shot flags for the score thresholds 10, 50, 100 and 200. Once a flag is true, its step
	/// never runs again for this component.
	/// </summary>
	public bool multipliedOne;
	public bool multipliedTwo;
	public bool multipliedThree;
	public bool multipliedFour;

	/// <summary>
	/// This point spawns only in frames where gameStorage.globalNum equals this number. The value
	/// also decides which named point the creator deactivates.
	/// </summary>
	public int spNumber;

	/// <summary>
	/// Seconds each creator waits between its check and the spawn.
	/// </summary>
	public float waitForRespawn = 1;

	//для первого уровня
	public GameObject spUpLvl1;
	/// <summary>
	/// Assigned in Start by GameObject.Find when globalId is 1 or 4. Find returns null when no
	/// active object has the name, and the creator's SetActive call on that field would then throw.
	/// </summary>
	public GameObject spDRLvl1;
	public GameObject spDLLvl1;
	
	// Для второго уровня
	public GameObject spUpLvl2;
	/// <summary>
	/// Assigned for globalId 2 or 5 and used by CreatorLvl2.
	/// </summary>
	public GameObject spDownLvl2;
	public GameObject spRightLvl2;
	public GameObject spLeftLvl2;
	
	// Для третьего уровня
	public GameObject spUpLvl3;
	/// <summary>
	/// Assigned for globalId 3 or 6 and used by CreatorLvl3, which pairs spNumber 1 with Up, 2
	/// Down, 3 Right, 4 Left, 5 UL, 6 UR, 7 DL and 8 DR.
	/// </summary>
	public GameObject spDownLvl3;
	public GameObject spRightLvl3;
	public GameObject spLeftLvl3;
	public GameObject spULLvl3;
	public GameObject spURLvl3;
	public GameObject spDLLvl3;
	public GameObject spDRLvl3;

	/// <summary>
	/// Replaces only the references for the group that globalId selects; the other fields keep
	/// their inspector values. An id outside 1 to 6 looks nothing up.
	/// </summary>
	void Start () {
		if (gameStorage.globalId == 1) {
			//для первого уровня
			spUpLvl1 = GameObject.Find("spUpLvl1");
			spDRLvl1 = GameObject.Find("spDRLvl1");
			spDLLvl1 = GameObject.Find("spDLLvl1");

		} else if (gameStorage.globalId == 2) {
			// Для второго уровня
			spUpLvl2 = GameObject.Find("spUpLvl2");
			spDownLvl2 = GameObject.Find("spDownLvl2");
			spRightLvl2 = GameObject.Find("spRightLvl2");
			spLeftLvl2 = GameObject.Find("spLeftLvl2");
		} else if (gameStorage.globalId == 3) {
			// Для третьего уровня
			spUpLvl3 = GameObject.Find("spUpLvl3");
			spULLvl3 = GameObject.Find("spULLvl3");
			spURLvl3 = GameObject.Find("spURLvl3");
			spDownLvl3 = GameObject.Find("spDownLvl3");
			spDLLvl3 = GameObject.Find("spDLLvl3");
			spDRLvl3 = GameObject.Find("spDRLvl3");
			spRightLvl3 = GameObject.Find("spRightLvl3");
			spLeftLvl3 = GameObject.Find("spLeftLvl3");


		} else if (gameStorage.globalId == 4) {
			//для первого уровня
			spUpLvl1 = GameObject.Find("spUpLvl1");
			spDRLvl1 = GameObject.Find("spDRLvl1");
			spDLLvl1 = GameObject.Find("spDLLvl1");

		} else if (gameStorage.globalId == 5) {
			// Для второго уровня
			spUpLvl2 = GameObject.Find("spUpLvl2");
			spDownLvl2 = GameObject.Find("spDownLvl2");
			spRightLvl2 = GameObject.Find("spRightLvl2");
			spLeftLvl2 = GameObject.Find("spLeftLvl2");
		} else if (gameStorage.globalId == 6) {
			// Для третьего уровня
			spUpLvl3 = GameObject.Find("spUpLvl3");
			spULLvl3 = GameObject.Find("spULLvl3");
			spURLvl3 = GameObject.Find("spURLvl3");
			spDownLvl3 = GameObject.Find("spDownLvl3");
			spDLLvl3 = GameObject.Find("spDLLvl3");
			spDRLvl3 = GameObject.Find("spDRLvl3");
			spRightLvl3 = GameObject.Find("spRightLvl3");
			spLeftLvl3 = GameObject.Find("spLeftLvl3");
		}

		InvokeRepeating("CreatorLvl3", 1,4);
	}

	/// <summary>
	/// A new creator coroutine starts every frame and makes its own check. While spNumber matches
	/// globalNum, each such frame queues its own delayed spawn.
	/// </summary>
	void Update () {		
		if (gameStorage.globalId == 1)
			StartCoroutine(CreatorLvl1());
		else if (gameStorage.globalId == 2)
			StartCoroutine(CreatorLvl2());
		else if (gameStorage.globalId == 3)
			StartCoroutine(CreatorLvl3());
		else if (gameStorage.globalId == 4)
			StartCoroutine(CreatorLvl1());
		else if (gameStorage.globalId == 5)
			StartCoroutine(CreatorLvl2());
		else if (gameStorage.globalId == 6)
			StartCoroutine(CreatorLvl3());

		// Mirrors the shared static into this instance's field.
		isCreating = isCreatingsta;

		// Because of the else-if chain, at most one step applies per frame, lowest unmet threshold
		// first. A score that jumps from 0 to 60 gets the ×1.1 step this frame and the ×1.2 step
		// on the next. After all four steps, powerOfDirection is scaled by 1.1·1.2·1.3·1.4 =
		// 2.4024, so 100 becomes about 240.24. globalSpeed is shared, so every spawnPoint writes
		// the same value for the same step.
		if (gameStorage.globalId == 1) {
			if (gameStorage.staticScore >= 10 && multipliedOne == false) {
				multipliedOne = true;
				powerOfDirection *= 1.1f;
				gameStorage.globalSpeed = 10;
			} else if (gameStorage.staticScore >= 50 && multipliedTwo == false) {
				multipliedTwo = true;
				powerOfDirection *= 1.2f;
				gameStorage.globalSpeed = 20;
			} else if (gameStorage.staticScore >= 100 && multipliedThree == false) {
				multipliedThree = true;
				powerOfDirection *= 1.3f;
				gameStorage.globalSpeed = 25;
			} else if (gameStorage.staticScore >= 200 && multipliedFour == false) {
				multipliedFour = true;
				powerOfDirection *= 1.4f;
				gameStorage.globalSpeed = 30;
			}
		} else if (gameStorage.globalId == 2) {
			if (gameStorage.staticScore >= 10 && multipliedOne == false) {
				multipliedOne = true;
				powerOfDirection *= 1.1f;
				gameStorage.globalSpeed = 10;
			} else if (gameStorage.staticScore >= 50 && multipliedTwo == false) {
				multipliedTwo = true;
				powerOfDirection *= 1.2f;
				gameStorage.globalSpeed = 30;
			} else if (gameStorage.staticScore >= 100 && multipliedThree == false) {
				multipliedThree = true;
				powerOfDirection *= 1.3f;
				gameStorage.globalSpeed = 40;
			} else if (gameStorage.staticScore >= 200 && multipliedFour == false) {
				multipliedFour = true;
				powerOfDirection *= 1.4f;
				gameStorage.globalSpeed = 50;
			}
		} else if (gameStorage.globalId == 3) {
			if (gameStorage.staticScore >= 10 && multipliedOne == false) {
				multipliedOne = true;
				powerOfDirection *= 1.1f;
				gameStorage.globalSpeed = 30;
			} else if (gameStorage.staticScore >= 50 && multipliedTwo == false) {
				multipliedTwo = true;
				powerOfDirection *= 1.2f;
				gameStorage.globalSpeed = 40;
			} else if (gameStorage.staticScore >= 100 && multipliedThree == false) {
				multipliedThree = true;
				powerOfDirection *= 1.3f;
				gameStorage.globalSpeed = 50;
			} else if (gameStorage.staticScore >= 200 && multipliedFour == false) {
				multipliedFour = true;
				powerOfDirection *= 1.4f;
				gameStorage.globalSpeed = 60;
			}
		} else if (gameStorage.globalId == 4) {
			if (gameStorage.staticScore >= 10 && multipliedOne == false) {
				multipliedOne = true;
				powerOfDirection *= 1.1f;
				gameStorage.globalSpeed = 30;
			} else if (gameStorage.staticScore >= 50 && multipliedTwo == false) {
				multipliedTwo = true;
				powerOfDirection *= 1.2f;
				gameStorage.globalSpeed = 30;
			} else if (gameStorage.staticScore >= 100 && multipliedThree == false) {
				multipliedThree = true;
				powerOfDirection *= 1.3f;
				gameStorage.globalSpeed = 35;
			} else if (gameStorage.staticScore >= 200 && multipliedFour == false) {
				multipliedFour = true;
				powerOfDirection *= 1.4f;
				gameStorage.globalSpeed = 40;
			}
		} else if (gameStorage.globalId == 5) {
			if (gameStorage.staticScore >= 10 && multipliedOne == false) {
				multipliedOne = true;
				powerOfDirection *= 1.1f;
				gameStorage.globalSpeed = 30;
			} else if (gameStorage.staticScore >= 50 && multipliedTwo == false) {
				multipliedTwo = true;
				powerOfDirection *= 1.2f;
				gameStorage.globalSpeed = 40;
			} else if (gameStorage.staticScore >= 100 && multipliedThree == false) {
				multipliedThree = true;
				powerOfDirection *= 1.3f;
				gameStorage.globalSpeed = 50;
			} else if (gameStorage.staticScore >= 200 && multipliedFour == false) {
				multipliedFour = true;
				powerOfDirection *= 1.4f;
				gameStorage.globalSpeed = 60;
			}
		} else if	(gameStorage.globalId == 6) 
			if (gameStorage.staticScore >= 10 && multipliedOne == false) {
				multipliedOne = true;
				powerOfDirection *= 1.1f;
				gameStorage.globalSpeed = 40;
			} else if (gameStorage.staticScore >= 50 && multipliedTwo == false) {
				multipliedTwo = true;
				powerOfDirection *= 1.2f;
				gameStorage.globalSpeed = 50;
			} else if (gameStorage.staticScore >= 100 && multipliedThree == false) {
				multipliedThree = true;
				powerOfDirection *= 1.3f;
				gameStorage.globalSpeed = 60;
			} else if (gameStorage.staticScore >= 200 && multipliedFour == false) {
				multipliedFour = true;
				powerOfDirection *= 1.4f;
				gameStorage.globalSpeed = 70;
			}
	}

	/// <summary>
	/// The instance locals are null on every call, so the branch depends only on spNumber and
	/// gameStorage.globalNum. Both are checked before the wait, and changes during the wait do not
	/// cancel the spawn.
	/// </summary>
	IEnumerator CreatorLvl1 () {
		GameObject firstInstance = null;
		GameObject secondInstance = null;
		GameObject thirdInstance = null;
		if (spNumber == 1 && gameStorage.globalNum == 1 && firstInstance == null && secondInstance == null && thirdInstance == null) {
			// WaitForSeconds counts scaled time, so a timeScale of 0 holds the spawn back.
			yield return new WaitForSeconds (waitForRespawn);
			// The clone starts at this point's position and rotation.
			firstInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			firstInstance.AddComponent (typeof(MeshCollider));
			// A MeshCollider must be convex to work with a non-kinematic Rigidbody, which the
			// clone has.
			firstInstance.GetComponent <MeshCollider> ().convex = true;
			// Multiplying on the right turns the clone about its own Z axis. With rotateAngle 90,
			// its local up ends up along this point's local −X.
			firstInstance.transform.rotation = firstInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			// AddRelativeForce uses the default Force mode along the clone's local +Y, so the
			// launch speed depends on both powerOfDirection and the prefab's mass.
			firstInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// If this field refers to this component's own object, deactivating it also stops this
			// Update and any pending creators.
			spUpLvl1.SetActive (false);
		} else if (spNumber == 2 && gameStorage.globalNum == 2 && firstInstance == null && secondInstance == null && thirdInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			secondInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			secondInstance.AddComponent (typeof(MeshCollider));
			secondInstance.GetComponent <MeshCollider> ().convex = true;
			secondInstance.transform.rotation = secondInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			secondInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// spNumber 2 deactivates the lower-right point of level 1.
			spDRLvl1.SetActive (false);
		} else if (spNumber == 3 && gameStorage.globalNum == 3 && firstInstance == null && secondInstance == null && thirdInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			thirdInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			thirdInstance.AddComponent (typeof(MeshCollider));
			thirdInstance.GetComponent <MeshCollider> ().convex = true;
			thirdInstance.transform.rotation = thirdInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			thirdInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// spNumber 3 deactivates the lower-left point of level 1.
			spDLLvl1.SetActive (false);
		}
	}

	/// <summary>
	/// Follows the same steps as CreatorLvl1 over four points; spNumber 1 to 4 pair with Up, Down,
	/// Right and Left.
	/// </summary>
	IEnumerator CreatorLvl2 () {
		GameObject firstInstance = null;
		GameObject secondInstance = null;
		GameObject thirdInstance = null;
		GameObject fourthInstance = null;
		if (spNumber == 1 && gameStorage.globalNum == 1 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			firstInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			firstInstance.AddComponent (typeof(MeshCollider));
			firstInstance.GetComponent <MeshCollider> ().convex = true;
			firstInstance.transform.rotation = firstInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			firstInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// The clone is already launched when this point is deactivated, so it keeps moving.
			spUpLvl2.SetActive (false);
		} else if (spNumber == 2 && gameStorage.globalNum == 2 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			secondInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			secondInstance.AddComponent (typeof(MeshCollider));
			secondInstance.GetComponent <MeshCollider> ().convex = true;
			secondInstance.transform.rotation = secondInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			secondInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			spDownLvl2.SetActive (false);
		} else if (spNumber == 3 && gameStorage.globalNum == 3 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			thirdInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			thirdInstance.AddComponent (typeof(MeshCollider));
			thirdInstance.GetComponent <MeshCollider> ().convex = true;
			thirdInstance.transform.rotation = thirdInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			thirdInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			spRightLvl2.SetActive (false);
		} else if (spNumber == 4 && gameStorage.globalNum == 4 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			fourthInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			fourthInstance.AddComponent (typeof(MeshCollider));
			fourthInstance.GetComponent <MeshCollider> ().convex = true;
			fourthInstance.transform.rotation = fourthInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			fourthInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			spLeftLvl2.SetActive (false);
		}
	}

	/// <summary>
	/// The eight branches are ordered 1, 5, 6, 2, 7, 8, 3, 4. Each requires spNumber to equal its
	/// own number, so the order does not change which branch runs.
	/// </summary>
	IEnumerator CreatorLvl3 () {
		GameObject firstInstance = null;
		GameObject secondInstance = null;
		GameObject thirdInstance = null;
		GameObject fourthInstance = null;
		GameObject fifthInstance = null;
		GameObject sixthInstance = null;
		GameObject seventhInstance = null;
		GameObject eightInstance = null;
		// The long null chain is always true on entry because the locals were just set to null.
		if (spNumber == 1 && gameStorage.globalNum == 1 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			firstInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			firstInstance.AddComponent (typeof(MeshCollider));
			firstInstance.GetComponent <MeshCollider> ().convex = true;
			firstInstance.transform.rotation = firstInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			firstInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			spUpLvl3.SetActive (false);
		} else if (spNumber == 5 && gameStorage.globalNum == 5 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			fifthInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			fifthInstance.AddComponent (typeof(MeshCollider));
			fifthInstance.GetComponent <MeshCollider> ().convex = true;
			fifthInstance.transform.rotation = fifthInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			fifthInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// spNumber 5 deactivates the upper-left point.
			spULLvl3.SetActive (false);
		} else if (spNumber == 6 && gameStorage.globalNum == 6 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			sixthInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			sixthInstance.AddComponent (typeof(MeshCollider));
			sixthInstance.GetComponent <MeshCollider> ().convex = true;
			sixthInstance.transform.rotation = sixthInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			sixthInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));

			// spNumber 6 deactivates the upper-right point.
			spURLvl3.SetActive (false);
		} else if (spNumber == 2 && gameStorage.globalNum == 2 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			secondInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			secondInstance.AddComponent (typeof(MeshCollider));
			secondInstance.GetComponent <MeshCollider> ().convex = true;
			secondInstance.transform.rotation = secondInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			secondInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			spDownLvl3.SetActive (false);
		} else if (spNumber == 7 && gameStorage.globalNum == 7 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			seventhInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			seventhInstance.AddComponent (typeof(MeshCollider));
			seventhInstance.GetComponent <MeshCollider> ().convex = true;
			seventhInstance.transform.rotation = seventhInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			seventhInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// spNumber 7 deactivates the lower-left point.
			spDLLvl3.SetActive (false);
		} else if (spNumber == 8 && gameStorage.globalNum == 8 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			eightInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			eightInstance.AddComponent (typeof(MeshCollider));
			eightInstance.GetComponent <MeshCollider> ().convex = true;
			eightInstance.transform.rotation = eightInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			eightInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// spNumber 8 deactivates the lower-right point.
			spDRLvl3.SetActive (false);
		} else if (spNumber == 3 && gameStorage.globalNum == 3 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			thirdInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			thirdInstance.AddComponent (typeof(MeshCollider));
			thirdInstance.GetComponent <MeshCollider> ().convex = true;
			thirdInstance.transform.rotation = thirdInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			thirdInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// spNumber 3 deactivates the right point.
			spRightLvl3.SetActive (false);
		} else if (spNumber == 4 && gameStorage.globalNum == 4 && firstInstance == null && secondInstance == null && thirdInstance == null && fourthInstance == null && fifthInstance == null && sixthInstance == null && seventhInstance == null && eightInstance == null) {
			yield return new WaitForSeconds (waitForRespawn);
			fourthInstance = Instantiate (triangle, transform.position, transform.rotation) as GameObject;
			fourthInstance.AddComponent (typeof(MeshCollider));
			fourthInstance.GetComponent <MeshCollider> ().convex = true;
			fourthInstance.transform.rotation = fourthInstance.transform.rotation * Quaternion.Euler (0,0, rotateAngle);
			fourthInstance.GetComponent <Rigidbody> ().AddRelativeForce (new Vector3 (0, powerOfDirection, 0));
			
			// spNumber 4 deactivates the left point. Any other spNumber, or a globalNum that
			// differs, leaves the coroutine ending at once without waiting.
			spLeftLvl3.SetActive (false);
		}
	}
}

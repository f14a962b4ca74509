/*
 * Scores a point whenever a spawned triangle hits this object while the game is active. It spawns
 * particles, increments the shared staticScore, plays the point animations and updates the text,
 * then removes the triangle after a short delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class score : MonoBehaviour
{
	public TextMesh scoreText;

	public GameObject Particles;

	public GameObject Character;

	public virtual void Start()
	{
		scoreText.text = "0";
	}

	/// <summary>
	/// Unity runs an IEnumerator collision callback as a coroutine, which is what allows the wait
	/// below.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision Col)
	{
		if (Col.gameObject.name == "Triangle(Clone)" && gameStorage.activeGame)
		{
			Instantiate(Particles.transform, transform.position, transform.rotation);
			gameStorage.staticScore++;
			scoreText.gameObject.GetComponent<Animation>().Play("NewPoint");
			Character.GetComponent<Animation>().Play();
			scoreText.text = string.Empty + gameStorage.staticScore;
			Col.gameObject.GetComponent<Animation>().Play();
			// Disabling the collider straight away stops this triangle from colliding again during
			// the 0.07 s before it is destroyed.
			Col.collider.enabled = false;
			yield return new WaitForSeconds(0.07f);
			Destroy(Col.gameObject);
		}
	}
}

/*
 * Fades the object's material colour toward a random entry of lightcolour and picks a new target
 * every fadeTime seconds. On touch it shows the fade screen and starts the light and camera
 * animations. It then loads the scene named game after bTime plus one second.
 */
using UnityEngine;
using System.Collections;

public class play : MonoBehaviour {
	public string game;
	public GameObject target;
	public GameObject mLight;
	public GameObject sLight;
	public Color colorStart;
	public Color colorEnd;
	public float fadeTime = 2.5f;
	public Color[] lightcolour;
	public float bTime = 1.0f;
	public GameObject fadeScreen;
	public GameObject TapTo;
	private float tColor;

	public virtual void Start() {
		InvokeRepeating("ChangeColor", 0.01f, fadeTime);
	}

	public virtual void Update() {
		if(!(tColor > 1)) {
			tColor += Time.deltaTime / fadeTime;
			// Each frame lerps from the last colour written, so the fade eases out. Once tColor
			// passes 1, updates stop until ChangeColor resets it.
			colorStart = GetComponent<Renderer>().material.color = Color.Lerp(colorStart, colorEnd, tColor);
		}
	}

	public virtual IEnumerator OnTouchDown() {
		fadeScreen.SetActive(true);
		TapTo.SetActive(false);
		mLight.GetComponent<Animation>().Play();
		Camera.main.GetComponent<Animation>().Play("splashAnim");
		yield return new WaitForSeconds(bTime);
		yield return new WaitForSeconds(1);
		Application.LoadLevel(game);
	}

	public virtual void ChangeColor() {
		colorEnd = lightcolour[Random.Range(0, lightcolour.Length)];
		tColor = 0;
	}
}

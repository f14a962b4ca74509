/*
 * Fades a Light's colour toward a random lightcolour entry and picks a new one every two seconds.
 * With the default 2.5 second fadeTime, tColor reaches only 0.8 before the next target.
 */
using UnityEngine;

public class triangle : MonoBehaviour {
	public Color endColor = Color.black;
	public float fadeTime = 2.5f;
	public Color startColor;
	public Color[] lightcolour;
	private float tColor;

	public virtual void Start() {
		InvokeRepeating("ChangeColor", 0.01f, 2);
	}

	public virtual void ChangeColor() {
		endColor = lightcolour[Random.Range(0, lightcolour.Length)];
		tColor = 0;
	}

	public virtual void Update() {
		if(!(tColor > 1)) {
			tColor += Time.deltaTime / fadeTime;
			startColor = GetComponent<Light>().color = Color.Lerp(startColor, endColor, tColor);
		}
	}
}

using UnityEngine;

public class menuTriangle : MonoBehaviour
{
	
	public Color endColor = Color.black;

	public float fadeTime = 2.5f;

	public Color startColor;

	private float tColor;

	public Color[] lightcolour;

	public virtual void  Start (){ // at the start, tell the change color method to repeat for the fadetime
		// Repeats ChangeColor every fadeTime seconds, so each fade gets one full period.
		InvokeRepeating("ChangeColor" , 0.01f , fadeTime);
	}
	//color changer functions
	public virtual void ChangeColor()
	{ // set the time to 0 , every time the color changes

		// Picks a random palette entry; an empty lightcolour array throws here.
		endColor = lightcolour[Random.Range(0 , lightcolour.Length)];

		tColor = 0;
	}

	public virtual void Update()
	{
		// With fadeTime 2.5 at 60 fps, tColor rises about 0.0067 per frame and reaches 1 after
		// about 2.5 seconds.
		if(tColor <= 1)
		{ // increase the tColor by deltatime/fadetime , so the fade would only end until 2.5 seconds

			tColor += Time.deltaTime/fadeTime;

			startColor = GetComponent<Light>().color = Color.Lerp(startColor , endColor , tColor);
		}
	}
}

using UnityEngine;
using System.Collections;

public class cameraScript : MonoBehaviour
{
	
	public Color bgColor;

	public bool blooping = true;

	public virtual void Start()
	{
		//lerping the background color of the whole game in a seamless cycle
		StartCoroutine("bgColorShifter");
	}

	/// <summary>
	/// Picks a random opaque color and fades toward it, then picks another while blooping stays
	/// true.
	/// </summary>
	public virtual IEnumerator bgColorShifter()
	{
		while(blooping)
		{
			bgColor.r = Random.value;
			bgColor.g = Random.value;
			bgColor.b = Random.value;
			bgColor.a = 1;

			Debug.Log("bgColor: "+bgColor);

			float t = 0;
			Color currentColor = Camera.main.backgroundColor;
			while(t<1)
			{
				Camera.main.backgroundColor = Color.Lerp(currentColor, bgColor, t);
				// One step a frame, so each fade takes 5 seconds.
				yield return null;
				t+=Time.deltaTime/5;
			}
		}
	}
}

/*
 * Drives the menu piece's colour and starts the camera's menu animation. Start schedules
 * ChangeColor. ChangeColor picks a new random target colour and resets the fade timer, and Update
 * then blends the material colour toward that target until the timer passes 1.
 */
using UnityEngine;
using System.Collections;

public class menuPlay : MonoBehaviour
{
	public float fadeTime=2.5f;

	public Color colorStart;

	public Color colorEnd;

	public Color[] lightcolour;

	public float bTime = 1f;

	public GameObject target;

	private float tColor;

	public virtual IEnumerator Start()
	{
		// First change comes after 2 seconds, then one every fadeTime seconds, so a new fade
		// begins about when the previous one ends.
		InvokeRepeating("ChangeColor" , 2 , fadeTime);
		target = GameObject.Find("Camera");
		// Start and end colours are both white, so before the first ChangeColor the fade in Update
		// leaves the colour unchanged.
		colorStart = colorEnd = GetComponent<Renderer>().material.color = Color.white;
		target.GetComponent<Animation>().Play("menuAnim");
		yield return new WaitForSeconds(1);
	}

	public virtual void  ChangeColor (){
		// Random.Range with ints excludes the maximum, so any index from 0 to Length-1 can be
		// chosen. An empty array makes this index fail.
		colorEnd = lightcolour[Random.Range(0 , lightcolour.Length)];
		tColor = 0;
	}

	public virtual void Update()
	{
		//colour transition timer
		if(tColor <= 1)
		{
			tColor += Time.deltaTime/fadeTime;
			// colorStart is overwritten with each blended result, so each frame moves a growing
			// fraction tColor of the remaining gap. When tColor reaches 1, the colour lands
			// exactly on colorEnd.
			colorStart = GetComponent<Renderer>().material.color = Color.Lerp(colorStart , colorEnd , tColor);
		}
	}
}

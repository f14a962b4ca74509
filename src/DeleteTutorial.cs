/*
 * When touched, hides the how-to object and reactivates the five menu objects, which reverses the
 * first-visit switch made in FirstTimePlay.
 */
using UnityEngine;

public class DeleteTutorial : MonoBehaviour
{
	public GameObject Prisma;
	public GameObject Levels;
	public GameObject Arrows;
	public GameObject Score;
	public GameObject Back;
	public GameObject HowTo;
	
	public virtual void OnTouchDown()
	{
		Prisma.SetActive(true);
		Levels.SetActive(true);
		Arrows.SetActive(true);
		Score.SetActive(true);
		Back.SetActive(true);
		HowTo.SetActive(false);
	}
}

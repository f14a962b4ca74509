/*
 * At start, copies the text of the score object's TextMesh onto this object's TextMesh.
 */
using UnityEngine;

public class BigScore : MonoBehaviour
{
	public GameObject score;

	public virtual void Start()
	{
		
		GetComponent<TextMesh>().text = score.GetComponent<TextMesh>().text;
		
	}
}

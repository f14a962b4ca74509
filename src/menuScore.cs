using UnityEngine;

public class menuScore : MonoBehaviour
{
	public TextMesh highScore;
	
	public virtual void Awake()
	{
		//retrieves value from playerprefs for the score of the levels
		highScore.text = "" + PlayerPrefs.GetInt("highScore2");
	}
}

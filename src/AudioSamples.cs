using UnityEngine;

public class AudioSamples : MonoBehaviour
{
	
	/// <summary>
	/// Return restarts the clip from the beginning; the sample position is logged every frame.
	/// </summary>
	public virtual void  Update (){
		if (Input.GetKeyDown(KeyCode.Return)){
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().Play();
		}
		//samples = number of segments the wav file is made of
		Debug .Log (GetComponent<AudioSource>().timeSamples );
	}
}

using UnityEngine;

public class menuStorage : MonoBehaviour
{
	/// <summary>
	/// The shared picker index, 1 to 6; switchNumber only mirrors it each frame for the Inspector.
	/// </summary>
	public static int switchNum = 1;
	
    public int switchNumber = 1;

    public virtual void Start()
    {
    }
 
    // Update is called once per frame
    public virtual void Update()
    {
        switchNumber = switchNum;
    }
}

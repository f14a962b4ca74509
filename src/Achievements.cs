/*
 * When touched, opens the achievements screen, but only when the local user is authenticated.
 */
using UnityEngine;

public class Achievements : MonoBehaviour
{
	public virtual void OnTouchDown()
	{
		if (Social.localUser.authenticated)
			Social.ShowAchievementsUI();
	}
}

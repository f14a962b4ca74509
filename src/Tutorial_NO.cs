/*
 * On touch, shows YouCan and GotIt, hides WouldYou and Yes, and then hides its own object.
 */
using UnityEngine;

public class Tutorial_NO : MonoBehaviour {
    public GameObject YouCan;
    public GameObject WouldYou;
    public GameObject Yes;
    public GameObject GotIt;

    public virtual void OnTouchDown() {
        YouCan.SetActive(true);
        GotIt.SetActive(true);
        WouldYou.SetActive(false);
        Yes.SetActive(false);
        gameObject.SetActive(false);
    }
}

/*
 * On touch, shows HowTo and hides Tuto.
 */
using UnityEngine;

public class Tutorial_YES : MonoBehaviour {
    public GameObject HowTo;
    public GameObject Tuto;

    public virtual void OnTouchDown() {
        HowTo.SetActive(true);
        Tuto.SetActive(false);
    }
}

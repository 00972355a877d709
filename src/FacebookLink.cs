/*
 * Opens a fixed web page through Application.OpenURL whenever facebook() is called.
 */
using UnityEngine;

[System.Serializable]
public class FacebookLink : MonoBehaviour {
    public virtual void facebook () {
		Application.OpenURL("https://www.facebook.com/Talrator");
	}
}

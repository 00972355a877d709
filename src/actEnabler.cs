/*
 * Holds inspector references to five scene objects, and its Update has an empty body, so nothing
 * is switched here.
 */
using UnityEngine;

[System.Serializable]
public class actEnabler : MonoBehaviour {
    public GameObject one;
	public GameObject two;
	public GameObject three;
    public GameObject fly;
	public GameObject credits;


	public virtual void Update () {
		
	}
	
}

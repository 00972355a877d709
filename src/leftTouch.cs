/*
 * Update has an empty body, so attaching this component changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class leftTouch : MonoBehaviour {


	public virtual void Update () {
	}
}

/*
 * Holds shot, run and a flag for the inspector, while Update and Main have empty bodies.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class editorThree : MonoBehaviour {
public int shot;
 
	public float run;
	public bool @bool;

	public virtual void Update () {
	}
	
	public virtual void Main () {
	
	}
}

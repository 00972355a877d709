/*
 * Enables the ObjectMover only while editor.runtime is strictly between IO1.x and IO1.y, also in
 * edit mode, and disables it otherwise.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class enableDisableWhaleAbove : MonoBehaviour {
    public editorTwo editor;
    
	public ObjectMover obj1;
	public Vector2 IO1;


	public virtual void Update () {
		if(editor.runtime > IO1.x && editor.runtime < IO1.y)
			obj1.enabled = true;
		else 
			obj1.enabled = false;
	}
	

}

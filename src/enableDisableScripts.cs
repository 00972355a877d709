/*
 * Each frame, also in edit mode, activates each of six GameObjects only while editor.runtime lies
 * strictly between its pair's x and y, and deactivates it otherwise. runtime comes from the render
 * camera's x position as editorTwo copies it, so scrubbing the camera toggles the objects live.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class enableDisableScripts : MonoBehaviour {
    public editorTwo editor;
    
	public GameObject obj1;
	public Vector2 IO1;
	public GameObject obj2;
	public Vector2 IO2;
    public GameObject obj3;
	public Vector2 IO3;
	public GameObject obj4;
	public Vector2 IO4;
    public GameObject obj5;
	public Vector2 IO5;
	public GameObject obj6;
	public Vector2 IO6;





	public virtual void Update () {
		// Both bounds are exclusive. With IO1 = (10, 20), runtime 15 activates obj1, while 10 or
		// 20 deactivates it, and x ≥ y keeps the object off.
		if(editor.runtime > IO1.x && editor.runtime < IO1.y)
			obj1.SetActive(true);
		else 
			obj1.SetActive(false);
        if(editor.runtime > IO2.x && editor.runtime < IO2.y)
			obj2.SetActive(true);
		else 
			obj2.SetActive(false);
		if(editor.runtime > IO3.x && editor.runtime < IO3.y)
			obj3.SetActive(true);
		else 
			obj3.SetActive(false);
		if(editor.runtime > IO4.x && editor.runtime < IO4.y)
			obj4.SetActive(true);
		else 
			obj4.SetActive(false);
        if(editor.runtime > IO5.x && editor.runtime < IO5.y)
			obj5.SetActive(true);
		else 
			obj5.SetActive(false);
		if(editor.runtime > IO6.x && editor.runtime < IO6.y)
			obj6.SetActive(true);
		else 
			obj6.SetActive(false);
	}
	






}

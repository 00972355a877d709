using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class Disabler : MonoBehaviour {
	
	public editorTwo editor;
	public float enable;
	public GameObject obj;
	
	// Update is called once per frame
	void Update () {
		
		//if the runtime is less than the enable time
		if(editor.runtime <= enable){
			//then enable
			obj.SetActive(true);
			
		}else{
		//else disable
			obj.SetActive(false);
		}
		
	}
}

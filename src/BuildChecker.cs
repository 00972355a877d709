/*
 * Switches the UI object on when the scene starts.
 */
using UnityEngine;

public class BuildChecker : MonoBehaviour {

	public GameObject UI;
	public editorTwo editor;


	void Start(){

		UI.SetActive(true);
 }
}

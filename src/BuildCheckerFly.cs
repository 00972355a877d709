/*
 * Switches on the UI and the letterbox objects when the scene starts.
 */
using UnityEngine;

public class BuildCheckerFly : MonoBehaviour {

	public GameObject UI;
	public GameObject letterBox;


	void Start(){
		UI.SetActive(true);
		letterBox.SetActive(true);
	}
}

/*
 * While the left mouse button is held, pushes the attached Rigidbody every frame with a force
 * along its own local x and y axes.
 */
using UnityEngine;
[System.Serializable]
public class AddForcer : MonoBehaviour {
	public bool clicked;
	public int xforce = 10;
	public int yforce = 10;
	public int velocity;
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) clicked = true;
		if (Input.GetMouseButtonUp(0)) clicked = false;
		if (clicked)GetComponent<Rigidbody>().AddRelativeForce(xforce,yforce,0);

	}
	
}

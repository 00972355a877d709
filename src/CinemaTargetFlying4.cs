/*
 * Makes the object bob vertically on a sine wave each frame. When endingCinematic is true, End
 * moves it along X from endPosition and yaws it. Begining runs while endBeginingCinematic is
 * false, and its body is empty.
 */
using UnityEngine;

[System.Serializable]
public class CinemaTargetFlying4 : MonoBehaviour {

	public float speed;
	public float offset;
	public float size;
	public letterboxing letterbox;
	public bool endBeginingCinematic;
	public bool endingCinematic;
	public Vector3 endPosition;
	public float time;

	
	// Update is called once per frame
	void Update () {
		
	//if the lettorbox is not complete
		if(!endBeginingCinematic){
			//call begining
			Begining();
			
		}
		
		
		
		if(endingCinematic){
			//call ending method
			End();
		}
		
		// Height is size*sin(Time.time*speed)+offset; End's settings give a swing from 45 to 55.
		transform.position = new Vector3(transform.position.x, (size  * Mathf.Sin(Time.time * speed) + offset ), transform.position.z);
		
	}
	
	public void Begining(){
	}
	
	
	public void End(){
		
		
		// time rises 5 units per second and feeds both the X offset and the rotation.
		time += 5 * Time.deltaTime;
		transform.position = new Vector3(endPosition.x + time, transform.position.y, transform.position.z);
		speed = 1;
		size = 5;
		offset = 50;
		
		// Lerp clamps time at 1, so from time 0 the yaw settles at -70 after 0.2 seconds.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, Mathf.Lerp(0, -70, time), transform.eulerAngles.z);
	}
}

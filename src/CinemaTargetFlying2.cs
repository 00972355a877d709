using UnityEngine;

[System.Serializable]
public class CinemaTargetFlying2 : MonoBehaviour {

	public float speed;
	public float offset;
	public float size;
	public GameObject camel;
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
		
		
		
		// End runs after Begining in the same frame, so its x wins if both flags are set.
		if(endingCinematic){
			//call ending method
			End();
		}
		
		// Vertical bob: y = size*sin(time*speed) + offset; after End that is 5*sin(t) + 50, so 45
		// to 55.
		transform.position = new Vector3(transform.position.x, (size  * Mathf.Sin(Time.time * speed) + offset ), transform.position.z);
		
	}
	
	public void Begining(){
		//get the x of the camel
		//set the camera x to camel x + 30 for the start of the prologue
	
	transform.position = new Vector3(camel.transform.position.x + 30, transform.position.y, transform.position.z);
	
	}
	
	
	public void End(){
		
		
		// time grows 5 per second; Lerp clamps at 1, so yaw reaches -70 about 0.2 s into End.
		time += 5 * Time.deltaTime;
		// x slides forward from endPosition.x at 5 units per second.
		transform.position = new Vector3(endPosition.x + time, transform.position.y, transform.position.z);
		speed = 1;
		size = 5;
		offset = 50;
		
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, Mathf.Lerp(0, -70, time), transform.eulerAngles.z);
	}
}

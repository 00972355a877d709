using UnityEngine;

[System.Serializable]
public class Camel : MonoBehaviour {
	public GameObject frog;
	public float speed = 2;
	public float distance;
	public float distanceToTrigger;


	// Use this for initialization
	void Start () {
		// Looked up once by name, so an object named FROGMAN must exist when Start runs.
		frog = GameObject.Find("FROGMAN");
		
	}
	
	// Update is called once per frame
	void Update () {
		//calculate the distance between the object and FROG
		distance = Vector3.Distance(frog.transform.position, transform.position);
		//if the distance is greater then do nothing
		if(distance >= distanceToTrigger){
		}else{
			//else if the distance is less then move
			
			transform.position = new Vector3(transform.position.x + speed * Time.deltaTime, transform.position.y, transform.position.z);
			
		//move the object accordingly 
		
		
		}
		
	}
}

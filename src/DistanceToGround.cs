using UnityEngine;

[System.Serializable]
public class DistanceToGround : MonoBehaviour {
	public bool ContactSwitch;
	
	void FixedUpdate () {
		RaycastHit hit = new RaycastHit();
		
		if(Physics.Raycast(transform.position, -Vector3.up, out hit)){
			float distance = hit.distance;
		}
		
		// A distance of exactly 1 matches neither test, so the switch keeps its last value.
		if(hit.distance > 1f){
	    	ContactSwitch=false;
		}
		if(hit.distance < 1f){
			ContactSwitch=true;
		}
	}
}

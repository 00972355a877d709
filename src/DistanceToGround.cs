using UnityEngine;

[System.Serializable]
public class DistanceToGround : MonoBehaviour {
	public bool ContactSwitch;
	
	void FixedUpdate () {
		RaycastHit hit = new RaycastHit();
		
		// With no ground below, the ground counts as far away.
		if(!Physics.Raycast(transform.position, -Vector3.up, out hit))
			hit.distance = Mathf.Infinity;
		
		// A distance of exactly 1 matches neither test, so the switch keeps its last value.
		if(hit.distance > 1f){
	    	ContactSwitch=false;
		}
		if(hit.distance < 1f){
			ContactSwitch=true;
		}
	}
}

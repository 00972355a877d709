using UnityEngine;

[System.Serializable]
public class Dragging_Scene_01 : MonoBehaviour {
	
	public RaycastHit hit;
	public float hitSet, target;
	public LayerMask mask;
	public GameObject hero;	
	public bool drag;
	public float heroSet, velocity;
	private float previous;
	public float scroll,speed;
	public float t;
	public bool overBounds;
	public float over;
	
	// Update is called once per frame
	void Update () {
		//every click
		if(Input.GetMouseButtonDown(0)){
			//cast a middle sized ray from the camera to the mouse position; a press on nothing starts no drag
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)){
				//set up the drag - this means that any movements leading to spaces that are clear means that there is no drag
				drag = true;
				//set the position of the object to a variable so it can be used to determine the amount of movement allowed
				heroSet = this.transform.position.x;
				//the amount of movement that occurs is assumed to be in relation to the amount of distance between the ray of object
				//subtracts the position of the second ray so to get the distance it has moved
				//set the scroll amount to the target and use that to compare the difference between the positons
				scroll = target;
				//set hitSet to the amount of movement currentyl placed on the ray //convert it to the amount of distance between where the object is and where the 2nd ray is, this allows for
				//the amount of realistic effect to occur - more than one movement of the ray will enlongate the drag but keep the object in a clear point
				hitSet = hit.point.x;
				//if the collider is hit then change its layer to hero
				//and set the hero to the hit colliders layer to stop it from being constantly referenced
				//masks create a map of the collided items // allows only the collision of object with the same layer to be used as the drag event // ensures only 1 layer is used 
				hit.collider.gameObject.layer = LayerMask.NameToLayer("HERO");
				// Kept so the release can put this object back on Default.
				this.hero = hit.collider.gameObject;
			}
		}
		//with each release of the mouse set the drag to false
		if(Input.GetMouseButtonUp(0)){
			drag = false;
			//change layer back to default so to release the object from the mouth, if a press has hit one
			if(hero != null)
				hero.layer = LayerMask.NameToLayer("Default");
		}
		// Drag on the frame of the press too, so target is set right away.
		if(drag){
			Drag();	
		}else{
			Throw();
		}
		
		// over is 0 to 10, growing while y is between 10 and 30.
		over = Mathf.Clamp((this.transform.position.y - 10) / 2, 0, 10);
	
		// scroll accumulates every frame, so velocity left after release keeps it moving.
		scroll += velocity / speed + over;
		
		// x = heroSet - scroll; the object moves opposite to scroll from its press position.
		transform.position = new Vector3(heroSet - scroll, this.transform.position.y, this.transform.position.z);
	}
	
	
	public void Drag(){

		// Masked so only the chosen layers give the drag point; a miss keeps the last target.
		//target is equal to as you move the x value changes
		if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, mask))
			target = hitSet - hit.point.x;
		// Units per fixed step: a 0.1 move with a 0.02 step gives velocity 5.
		velocity = (target - previous) / Time.fixedDeltaTime;
		previous = target;
		t = 0;
	}
	
	public void Throw(){
		// t grows by one fifth of the fixed step each frame, so the slowdown is gradual.
		t += Time.fixedDeltaTime / 5;
		velocity = Mathf.Lerp(velocity, 0, t);
	}
}

using UnityEngine;

[System.Serializable]
public class DraggingScript : MonoBehaviour {
	
	private float previous, t;
	public Transform renderCam;
	public Camera rayCam;
	public RaycastHit hit;
	public bool dragging;
	public float hitSet, camSet;
	private float depth;
	public float drag, velocity;
	public float control, sets;
	public float over;
	public bool YAxis;
	public Vector2 boundries;
	/// <summary>
	/// 0 lets new drags start; PauseSwitch flips it between 0 and 1.
	/// </summary>
	public int pauseSwitch;
	
	public void Start(){
		
	}
	
	public void Update(){
		//if the left Mouse button is down and the global pause switch is off 
		if(Input.GetMouseButtonDown(0)&&(pauseSwitch == 0)){
			//call mouse down
			MouseDown();
			//flag dragging
			this.dragging = true;
		}
		//else if the mouse 0 is not pressed (else if)
		//stop the dragging and so that the touch always affects each other (e driver logic)		
			if(Input.GetMouseButtonUp(0))
				dragging = false;
		//if the dragging is true
		if(dragging){
			//call the drag function
			Dragging();
		//else if the dragging is false call the throw method
		}else{
			//call throw function
			Throw();
		}
		//set the over and mathf to make use of the overdrag so it can be used to call it
		over = Mathf.Clamp(-renderCam.position.x,0,100)/5;
		//use control
		//change pos 
		renderCam.position = new Vector3(camSet + control - sets,renderCam.position.y,renderCam.position.z);
	}
	
	public void MouseDown(){
		//send a ray from pressing the left mouse button out to the amount of units away from the camera as the "clicking" area // then get the distance of the hit.point.z and store it in the float depth
		//send a ray from the touched position to any collider that exists within the range held within the screenToWorldPoint
		//get the x property and pass that value into the private variable hitSet, this value is transfered into drag to create the differnece that enable the
		//objects to push
		if(Physics.Raycast(rayCam.ScreenPointToRay(Input.mousePosition), out hit)){
			
		}
		// If the ray misses, hit keeps its previous value and depth comes from that.
		depth = hit.point.z + 10;
		//set a variable camSet to the cameras actual positon x
		camSet = renderCam.position.x;
		//set a variable hitSet to the worldspace to screenpoint render, x refers to the objects in the sceen x property
		hitSet = rayCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,0,depth)).x;
		//set variable sets to control - drag, so it doesnt go over the top of itself
		sets = control - drag;
	}
	
	public void Dragging(){
		//method time lurker go 0
		t = 0;
		//render the actual drag by calcuating the hit.x property and subtracting it from the ScreenToWorldPoint method using the mouseposition X, that is how
		//we get the actual drag value
		drag = hitSet - rayCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,0,depth)).x;
		//calcuate the velocity 
		velocity = drag - previous;
		//change previous and set it to the value of the drag
		previous = drag;
		//attach the velocity to the control property and divide it to create the realistic effect
		control += velocity /(1 + over);
	}
	
	public void Throw(){
		//add the deltatime onto the t varible so throw will continue
		t += Time.deltaTime;
		//chnage velocity by lerping from the current velocity to zero over t time
		velocity = Mathf.Lerp(velocity, 0, t);
		//chheck control to veloctiy
		control += velocity + over;
		// The ray camera follows only while not dragging, so screen-to-world mapping stays fixed
		// during a drag.
		rayCam.transform.position = new Vector3(renderCam.position.x, rayCam.transform.position.y, rayCam.transform.position.z);
	}
	
	public void PauseSwitch(){
		pauseSwitch = (pauseSwitch + 1) % 2;
	}
}

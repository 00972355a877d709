/*
 * Scrolls renderCam along x by drag and throw. A press picks an object with a ray from rayCam,
 * stores the camera x and the hit x, and moves the object to the HERO layer. While dragging, the
 * camera follows the pointer. On release the object returns to Default, and Throw coasts on a
 * decaying velocity plus a pull back from negative x.
 */
using UnityEngine;

[System.Serializable]
public class cameraScrolltest : MonoBehaviour {
    public Camera renderCam;
    public Camera rayCam;

	public RaycastHit hit;
	public float hitSet;
	public float target;
	public LayerMask mask;

	public GameObject hero;

	public bool drag = false;
	public float heroSet;
	public double velocity;
	float previous;
	public float scroll;

	float t;
	public float over;
	public float oknow;




	public virtual void Update () {


		if(Input.GetMouseButtonDown(0))
			MouseDown();

		if(Input.GetMouseButtonUp(0))
			MouseUp();


		if(drag == true)
			Drag();
		else
			Throw();

		// over is how far the camera sits left of 0, clamped to 0..100. It is used by the next
		// frame's Throw: at x = -20, over is 20 and adds 4 a frame.
		over = Mathf.Clamp(-renderCam.transform.position.x, 0, 100);


	}

	public virtual void MouseDown(){
		Ray mouseRay = rayCam.ScreenPointToRay(Input.mousePosition);

		// Raycast, returns true if we hit something; a press on nothing grabs nothing and starts no drag
		if (!Physics.Raycast( mouseRay, out hit, Mathf.Infinity))
			return;

		drag = true;

		heroSet = renderCam.transform.position.x;


		// Throw places the camera at heroSet + scroll, so scroll starts from the previous drag
		// offset and then gathers velocity.
		scroll = target;
		// set point
		hitSet = hit.point.x;


		// If mask leaves out HERO, Drag's ray passes through the grabbed object to what lies
		// behind it.
		hit.collider.gameObject.layer = LayerMask.NameToLayer("HERO");
		hero = hit.collider.gameObject;
	}

	public virtual void MouseUp(){
		drag = false;
		if (hero != null)
			hero.layer = LayerMask.NameToLayer("Default");
	}

	public virtual void Drag(){
		Ray mouseRay = rayCam.ScreenPointToRay(Input.mousePosition);



		// Moving the pointer 3 units right gives target -3, so the camera follows the grabbed
		// point. A miss keeps the last target.
		if (Physics.Raycast (mouseRay, out hit, Mathf.Infinity, mask))
			target = hitSet - hit.point.x;


	
		// With a fixedDeltaTime of 0.02, dividing by it and by 50 cancels out. velocity is then
		// the per-frame change in target, so scroll keeps pace with target.
		velocity = ((target - previous)/ Time.fixedDeltaTime)/50;
		
		previous = target;
		
		// Resetting t on every drag frame restarts the decay at release.
		t = 0;

		
		scroll = (float)(scroll + velocity);


		renderCam.transform.position = new Vector3(heroSet+ target,renderCam.transform.position.y,renderCam.transform.position.z);
	}

	public virtual void Throw(){
		// rayCam follows renderCam only while coasting, so the next press casts from where the
		// camera now stands.
		rayCam.transform.position = renderCam.transform.position;
		
		t+=Time.fixedDeltaTime;
		
		
		// t grows by fixedDeltaTime each frame, so velocity is 0 once t reaches 0.5, which is 25
		// frames at 0.02.
		velocity = Mathf.Lerp((float)velocity, 0f, t *2);


		scroll = (float)(scroll + (velocity + (over /5)));


		renderCam.transform.position = new Vector3(heroSet + scroll,renderCam.transform.position.y,renderCam.transform.position.z);
	}
}

/*
 * Gives a bug a constant x speed plus its own random offset and a sine wave in y, wraps it to the
 * other side of the frog when it drifts too far either way, counts it when it reaches the mouth
 * trigger, and pushes it upward while it is below height 0.5.
 */
using UnityEngine;

public class BugTwo : MonoBehaviour {
	public Rigidbody rb;
	public Frog frogScript;
	public GameObject frog;
	public Vector2 random;
	public Vector2 max;
	public float yHeight;
	public float wavySpeed;
	public float xSpeed;
    public UnityEngine.Events.UnityEvent yumBugsEVENT ;
	void Start () {
		// Float Random.Range includes both ends, so each offset lies between 0 and max; it is set
		// once, so the bug keeps that pace for life.
		random.x = Random.Range(0, max.x);
		random.y = Random.Range(0, max.y);
	}
	
	// Update is called once per frame
	void Update () {
		// Integer Random.Range excludes its upper bound, so this limit is re-rolled each frame
		// between 60 and 99, and the bug reappears 50 to 99 units ahead.
		if (this.transform.position.x < frog.transform.position.x - Random.Range(60, 100))
		{
			Vector3 pos = this.transform.position;
			pos.x = frog.transform.position.x + Random.Range(50, 100);
			this.transform.position = pos;         
		}
		// This mirrors the case above: a bug too far ahead is placed 50 to 99 units behind the
		// frog.
		if (this.transform.position.x > frog.transform.position.x + Random.Range(60, 100))
		{
			Vector3 pos = this.transform.position;
			pos.x = frog.transform.position.x - Random.Range(50, 100);
			this.transform.position = pos;         
		}
		Vector3 angles = this.transform.eulerAngles;
		angles.z = Mathf.Atan2(rb.velocity.y, rb.velocity.x) * Mathf.Rad2Deg;
		this.transform.eulerAngles = angles;
		
		if (this.transform.position.y < 0.5f){Below();}else{Above();}

		
	} 
	void OnTriggerEnter(Collider other){
		// Counts only while bugs is not below zero, so a frog with none can still eat.
		if (other.gameObject.tag == "MouthTrigger" && frogScript.bugs >=0){
			frogScript.bugs = frogScript.bugs +1;
			Vector3 pos = this.transform.position;
			pos.x = this.transform.position.x + Random.Range(45, 100);
			this.transform.position = pos; 
			yumBugsEVENT.Invoke();
		}
	}
	
	public void Above(){
		Vector3 velocity = rb.velocity;
		velocity.x  = xSpeed + random.x;
		rb.velocity = velocity;
		
		velocity = rb.velocity;
		// A larger wavySpeed plus random.y slows the wave, and yHeight sets its size.
		velocity.y = Mathf.Sin(Time.time / (wavySpeed + random.y) ) * yHeight;
		rb.velocity = velocity;
	}

	public void Below(){
		Vector3 velocity = rb.velocity;
		velocity.x  = xSpeed + random.x;
		rb.velocity = velocity;
		
		velocity = rb.velocity;
		velocity.y = Mathf.Sin(Time.time / (wavySpeed + random.y) ) * yHeight;
		rb.velocity = velocity;

		// This is the only difference from Above: an extra upward force each frame lifts the bug
		// back above 0.5.
		rb.AddForce(0, 60, 0, ForceMode.Force);
	}
	
}

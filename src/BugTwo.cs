using UnityEngine;

/// <summary>
/// Insect that keeps within range of the frog both ways and flies a wave.
/// </summary>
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
		random.x = Random.Range(0, max.x);
		random.y = Random.Range(0, max.y);
	}
	
	// Update is called once per frame
	void Update () {
		// Limits are re-rolled per check, so the recycle point varies each frame.
		if (this.transform.position.x < frog.transform.position.x - Random.Range(60, 100))
		{
			float temp = frog.transform.position.x + Random.Range(50, 100);
			Vector3 posTransfrom = this.transform.position;
			posTransfrom.x = temp;
			this.transform.position = posTransfrom;         
		}
		if (this.transform.position.x > frog.transform.position.x + Random.Range(60, 100))
		{
			float temp = frog.transform.position.x - Random.Range(50, 100);
			Vector3 posTransfrom = this.transform.position;
			posTransfrom.x = temp;
			this.transform.position = posTransfrom;         
		}
		float temp2 = Mathf.Atan2(rb.velocity.y, rb.velocity.x) * Mathf.Rad2Deg;
		Vector3 posTransfrom2 = this.transform.eulerAngles;
		posTransfrom2.z = temp2;
		this.transform.eulerAngles = posTransfrom2;
		
		// Below 0.5 it adds upward force to climb back.
		if (this.transform.position.y < 0.5f){Below();}else{Above();}

		
	} 
	void OnTriggerEnter(Collider other){
		// Counts only while bugs is not below zero, so a frog with none can still eat.
		if (other.gameObject.tag == "MouthTrigger" && frogScript.bugs >=0){
			frogScript.bugs = frogScript.bugs +1;
			float temp = this.transform.position.x + Random.Range(45, 100);
			Vector3 posTransfrom = this.transform.position;
			posTransfrom.x = temp;
			this.transform.position = posTransfrom; 
			yumBugsEVENT.Invoke();
		}
	}
	
	public void Above(){
		float temp = xSpeed + random.x;
		Vector3 posRB = rb.velocity;
		posRB.x  = temp;
		rb.velocity = posRB;
		
		// Period grows with wavySpeed plus random.y; zero for both divides by zero.
		temp = Mathf.Sin(Time.time / (wavySpeed + random.y) ) * yHeight;
		posRB = rb.velocity;
		posRB.y = temp ;
		rb.velocity = posRB;
	}

	public void Below(){
		float temp = xSpeed + random.x;
		Vector3 posRB = rb.velocity;
		posRB.x  = temp;
		rb.velocity = posRB;
		
		temp = Mathf.Sin(Time.time / (wavySpeed + random.y) ) * yHeight;
		posRB = rb.velocity;
		posRB.y = temp ;
		rb.velocity = posRB;

		// Velocity is set first, so this push only shows in the next physics step.
		rb.AddForce(0, 60, 0, ForceMode.Force);
	}
	
}

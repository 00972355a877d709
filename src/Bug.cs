/*
 * Moves a bug at its own pace with a wavy y velocity while visible, moves it ahead when it falls
 * far behind the frog, and counts it as eaten when it touches the frog's mouth trigger.
 */
using UnityEngine;

public class Bug : MonoBehaviour {
	public float random1;
	public float random2;
	public float o;
	public Rigidbody rb;
	public float force;
	public float radius;
	public float up;
	public Frog frogScript;
	public GameObject frog;
	public bool buzz;
	public UnityEngine.Events.UnityEvent yumBugsEVENT;
	// Use this for initialization
	void Start () {
		// Until Rand runs two seconds in, random1 and random2 keep their inspector values.
		Invoke ("Rand", 2);
	}
	void Rand(){
		random1 = Random.Range(1f, 10f);
		random2 = Random.Range(1f, 10f);
	}
	// Update is called once per frame
	void Update () {

		
		if (buzz == true) {Buzzing();}

		// A bug more than 50 units behind the frog is placed 100 units ahead of it, with only x
		// changed.
		if (this.transform.position.x < frog.transform.position.x -50)
		{
			Vector3 pos = this.transform.position;
			pos.x = frog.transform.position.x + 100;
			this.transform.position = pos;         
		}


	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "MouthTrigger"){
			frogScript.bugs = frogScript.bugs +1;
			Vector3 pos = this.transform.position;
			pos.x = this.transform.position.x + 50;
			this.transform.position = pos; 
            yumBugsEVENT.Invoke();
        }
	}

	void OnBecameVisible(){
		buzz = true;
	}
	void OnBecameInvisible(){
		buzz = false;
	}
	public void Buzzing(){
		Vector3 angles = this.transform.eulerAngles;
		// Points the bug along its velocity; a velocity of (1, 1) gives 45 degrees.
		angles.z = Mathf.Atan2(rb.velocity.y, rb.velocity.x) * Mathf.Rad2Deg;
		this.transform.eulerAngles = angles;

		// x speed is random1, 1 to 10 once Rand has run, so each bug keeps its own pace.
		Vector3 velocity = rb.velocity;
		velocity.x = random1;
		rb.velocity = velocity;

		velocity = rb.velocity;
		// The sine keeps y velocity between -1 and 1, while random2 and the Perlin noise shift the
		// phase for each bug.
		velocity.y = Mathf.Sin(-Time.time + random2 + Mathf.PerlinNoise(Time.time + random2 , Time.time ) );
		rb.velocity = velocity;
	}

}

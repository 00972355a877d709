/*
 * On each collision, spawns an impact object just below this one and sets dust emission to 100.
 * The rate then drops by 3 each physics step of contact and goes to 0 when contact ends.
 */
using UnityEngine;

public class Skidding : MonoBehaviour
{
	public ParticleSystem particles;

	public SphereCollider sphere;

	Quaternion quat = Quaternion.identity;

	public GameObject impact;


	// Update is called once per frame
	public void Update () {

	}
	

    public void OnCollisionEnter(Collision col)

    {    
		
		// Spawned 0.7 below this object's centre, at z 0, with identity rotation.
		Instantiate(this.impact, new Vector3(this.transform.position.x, this.transform.position.y - 0.7f, 0), quat);

		particles.emissionRate = 100;
	}

	public void OnCollisionStay()
	{
		particles.emissionRate = particles.emissionRate - 3;
		
	}
	
	public void OnCollisionExit()
	{
		particles.emissionRate = 0;
	}

	
}

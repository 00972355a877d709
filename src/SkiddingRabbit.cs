/*
 * While the Rabbit on rabbitman is grounded, dust emission falls from 50 to 0 over one second;
 * leaving the ground zeroes both the rate and the timer.
 */
using UnityEngine;

public class SkiddingRabbit : MonoBehaviour
{
	public GameObject rabbitman;

	public bool getgrounded;

	public ParticleSystem particles;

	public float dustAmount;

	public float timer;

	// Update is called once per frame
	public void Update () {
	getgrounded = rabbitman.GetComponent<Rabbit>().grounded;

	if(getgrounded)

	{
	// The rate is applied before the new lerp, so it lags the computed value by one frame.
	particles.emissionRate = dustAmount;

	dustAmount = Mathf.Lerp(50, 0, timer);

	timer += Time.deltaTime;
	}
	
		else
		{
		particles.emissionRate = dustAmount;
		timer = 0;
		dustAmount = 0;
		}
	}
}

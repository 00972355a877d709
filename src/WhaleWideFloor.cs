/*
 * Scrolls this object left each frame and jumps it back to x = o once it passes -1000.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class WhaleWideFloor : MonoBehaviour
{
	
public float o;
public float flip;
public float speed;

public void Update () 
{
	

	// Moves by fixedDeltaTime × speed per rendered frame, so real-time speed rises with frame
	// rate.
	transform.position = new Vector3(transform.position.x - Time.fixedDeltaTime * speed, 
		transform.position.y, transform.position.z);

	if(transform.position.x < -1000)
	{
	Jump ();
	}

}

public void Jump()
{
	transform.position = new Vector3(o, transform.position.y, transform.position.z);

}
}

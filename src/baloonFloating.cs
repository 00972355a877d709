/*
 * Each frame casts a ray straight down to record the height above whatever lies below. It then
 * pushes the rigidbody along its own axes: 60 up while below engageFloating, forward and up while
 * less than 10 units past the frog in x, and up while lower than the frog.
 */
using UnityEngine;

[System.Serializable]
public class baloonFloating : MonoBehaviour {
    public float height;
    public GameObject frog;

	public RaycastHit hit;
	public Rigidbody rb;

	public float engageFloating;

	public virtual void Update () {
		Physics.Raycast(transform.position, -Vector3.up, out hit);
		height = hit.distance;


		// These checks are independent, so several forces can add up in the same frame.
		if(transform.position.y < engageFloating)
			Force();
		if(transform.position.x < frog.transform.position.x +10)
			FrogForceX();
		if(transform.position.y < frog.transform.position.y)
			FrogForceY();
	}

	public virtual void Force () {
		rb.AddRelativeForce(0,60,0);

	}

    public virtual void FrogForceX () {
		rb.AddRelativeForce(24,10,0);

	}

    public virtual void FrogForceY () {
		rb.AddRelativeForce(0,28,0);

	}
	
}

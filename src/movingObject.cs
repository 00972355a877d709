/*
 * The constructor sets speed to 0.8 and delay to 1. Each frame, every enabled axis is set from a
 * Lerp between the shared start and end. X works in local space and repeats. Y and Z work in world
 * space, and once Time.time * speed reaches 1 they stay at end.
 */
using UnityEngine;

[System.Serializable]
public class movingObject : MonoBehaviour {
	public float start;
	public float end;
	public float speed;
	public float delay;

	public bool PosX;
	public bool PosY;
	public bool PosZ;

	public movingObject(){
		speed = 0.8f;

		delay = 1f;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		if(PosX == true)
			PositionX();

		if(PosY == true)
			PositionY();

		if(PosZ == true)
			PositionZ();
	}
	
	public virtual void PositionX()
	{
		var pos = transform.localPosition;
		// The modulo makes X repeat every delay / speed seconds. Example: at speed 0.8 and time 2,
		// 1.6 % 1 = 0.6, which puts X 60% of the way. A delay above 1 leaves X held at end for
		// part of each cycle.
		pos.x = Mathf.Lerp (start, end, Time.time * speed % delay);
		transform.localPosition = pos;
	}

	public virtual void PositionY()
	{
		var pos = transform.position;
		pos.y = Mathf.Lerp (start, end, Time.time * speed);
		transform.position = pos;
	}

	public virtual void PositionZ()
	{
		var pos = transform.position;
		pos.z = Mathf.Lerp (start, end, Time.time * speed);
		transform.position = pos;
	}

	
}

/*
 * Moves the object at speed units per second, using smoothDeltaTime. It moves toward negative
 * local x, or toward negative world y when flip is set. Once it passes -offset it jumps forward 2
 * * offset, so it loops between -offset and offset.
 */
using UnityEngine;

[System.Serializable]
public class groundZeroStory : MonoBehaviour {
    public int offset;
    public int current;
    public float speed;
    public bool flip;

	// Update is called once per frame
	public virtual void Update () {
		if(flip == true)
			Y();
		else
			X();
	}

	public virtual void X () {
        var pos = transform.localPosition;
        pos.x = transform.localPosition.x - Time.smoothDeltaTime *speed;
        transform.localPosition = pos;

        if (transform.localPosition.x < -offset)
            JumpX();
	}

	public virtual void Y () {
        var pos = transform.position;
        pos.y = transform.position.y - Time.smoothDeltaTime *speed;
        transform.position = pos;

        if (transform.position.y < -offset)
            JumpY();
	}


	public virtual void JumpX () {
        var pos = transform.localPosition;
        // Example: with offset 100, a local x of -100.5 becomes 99.5, which keeps the overshoot so
        // the loop stays seamless.
        pos.x = transform.localPosition.x + offset *2;
        transform.localPosition = pos;
	}

    public virtual void JumpY () {
        var pos = transform.position;
        // Y works in world space, unlike X's local space, so its -offset limit is measured from
        // the world origin.
        pos.y = transform.position.y + offset *2;
        transform.position = pos;
    }
}

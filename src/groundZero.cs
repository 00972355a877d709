/*
 * Start finds the object named FROGMAN, and Update keeps this piece near it. Whenever the frog is
 * more than offset past this object's x in either direction, the object moves 600 that way.
 * Example: with offset 300 and the object at 0, a frog at 301 moves it to 600.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class groundZero : MonoBehaviour {
    public GameObject frog;
    public int offset;
    public int current;


    public virtual void Start () {
		frog = GameObject.Find("FROGMAN");
	}

	public virtual void Update () {
        // Each direction moves at most once a frame, so a frog far ahead is caught up over several
        // frames.
        if (frog.transform.position.x > transform.position.x + offset)
            Jump();

        if (frog.transform.position.x < transform.position.x - offset)
            JumpBack();
	}

	public virtual void Jump () {
        var pos = transform.position;
        pos.x = transform.position.x + 600;
        transform.position = pos;
	}

    public virtual void JumpBack () {
        var pos = transform.position;
        pos.x = transform.position.x - 600;
        transform.position = pos;
    }
}

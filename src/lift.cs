using UnityEngine;

[System.Serializable]
public class lift : MonoBehaviour {


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
// Drifts right at one unit per second.
var val = transform.position.x + Time.deltaTime;
        var t = transform.position;
        t.x = val;
        transform.position = t;
	}
}

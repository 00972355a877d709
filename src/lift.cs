using UnityEngine;

[System.Serializable]
public class lift : MonoBehaviour {


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
// Drifts right at one unit per second.
        var pos = transform.position;
        pos.x = transform.position.x + Time.deltaTime;
        transform.position = pos;
	}
}

using UnityEngine;

[System.Serializable]
public class fall : MonoBehaviour {
    public bool fallEvent;


	// Update is called once per frame
	public virtual void Update () {
		
	}

	/// <summary>
	/// Sets the flag; nothing in this class resets it.
	/// </summary>
	public virtual void Fall(){
		fallEvent = true;
	}
}

using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class highlighter : MonoBehaviour {
    public float pos;
    public float newPos;
    public float time;

    public Toggle one;
	public Toggle two;

	public GameObject three;
    public GameObject fly;
	public GameObject credits;
	

	/// <summary>
	/// Each frame eases pos toward newPos: 100 when toggle one is on, 300 when two is on, and two
	/// wins if both are on. time only grows, so after ten seconds the Lerp factor reaches 1 and pos
	/// snaps to newPos.
	/// </summary>
	public virtual void Update () {
		time += Time.deltaTime/10;
		pos = Mathf.Lerp(pos,newPos,time);

		if(one.isOn)
			newPos = 100;

		if(two.isOn)
			newPos = 300;
	}
	

}

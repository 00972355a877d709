/*
 * Sets Switch true when this object's x exceeds float2 and false when it is below; an equal x
 * leaves Switch unchanged.
 */
using UnityEngine;


[System.Serializable]
public class Switcher : MonoBehaviour
{
public float float1;
public float float2;
public bool Switch;

	// Update is called once per frame
	public void Update () {

        float1 = this.transform.position.x;

		if(float1 > float2)
		{
		Switch = true;
		}

		if(float1 < float2)
		{
		Switch = false;
		}
	}
}

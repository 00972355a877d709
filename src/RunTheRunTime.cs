using UnityEngine;
using UnityEngine.UI;

public class RunTheRunTime : MonoBehaviour
{
	public Driver driver;
	public Component cutscene;
	public float runningTime;
	public float driverValue;
	public float duration;

	// Use this for initialization
	public void Start () {	
	}

	// Update is called once per frame
	public void Update () {
	// Copies the driver's value each frame; the other fields are never written here.
	driverValue = driver.driverValue;
	}
}

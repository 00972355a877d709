/*
 * Each LateUpdate sets the frame's local x to driverValue × 1000 × speed − o; for example, 0.5,
 * speed 2 and o 100 give 900.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIParallax : MonoBehaviour
{
public Driver driver;
public RectTransform frame;
public float speed;
public float o;
public float drive;

	public UIParallax ()
	{
	}

	public void LateUpdate ()
	{
		drive = driver.driverValue;

		frame.localPosition = new Vector3(driver.driverValue * 1000 * speed - o, frame.localPosition.y, frame.localPosition.z);
		
	}

}

/*
 * Declares a component with only an empty constructor and no behaviour.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TouchForce : MonoBehaviour
{
	public TouchForce()
	{
	}
}

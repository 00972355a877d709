/*
 * Sets message each frame to alive while health is above zero, otherwise dead; health starts at
 * 10.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ternaryOperationScript : MonoBehaviour
{
	public int health;
	public string message;



	public ternaryOperationScript ()
	{
		health = 10;
	}

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		message = health > 0 ? "Player is Alive" : "Player is Dead";
	}
}

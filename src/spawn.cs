/*
 * Once the Frog is grounded, spawns the impact prefab at this object's position with rotation
 * quat, then deactivates spawner.
 */
using System;
using UnityEngine;

[System.Serializable]
public class spawn : MonoBehaviour
{
	public Frog frog;
	public GameObject impact;
	public Quaternion quat;
	public GameObject spawner;



	public virtual void Update ()
	{
		if (frog.grounded) {
			Impact ();
		}
	}

	public virtual void Impact ()
	{
		Instantiate(impact, transform.position, quat); 
		
		

		spawner.SetActive(false);

	}
}

/*
 * Marks its own GameObject to survive scene loads, repeating the call every frame.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		Object.DontDestroyOnLoad(gameObject);
	}
}

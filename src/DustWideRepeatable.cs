using UnityEngine;

/// <summary>
/// Holds references only; no behaviour.
/// </summary>
[System.Serializable]
public class DustWideRepeatable : MonoBehaviour {
	public GameObject quad;
	public Material mat;
	
	// Use this for initialization
	void Start () {
		
	}
	
}

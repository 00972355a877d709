/*
 * Marks the assigned object to survive scene loads, once at Start.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroyOnLoad : MonoBehaviour {
	public GameObject obj;
	
	public void Start(){
    	DontDestroyOnLoad(obj);
	}

    public void Update()
    {
      
    }

}

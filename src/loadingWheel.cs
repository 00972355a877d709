/*
 * Start loads the scene at build index 1 asynchronously. Update sets the z angle to Time.time in
 * degrees, so the object turns one degree per second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class loadingWheel : MonoBehaviour {
    public AsyncOperation async;

	// Use this for initialization
	public virtual IEnumerator Start () {
		async = SceneManager.LoadSceneAsync(1);
    	yield return async;
	}

	// Update is called once per frame
	public virtual void Update () {
		var val = async.progress;
		val = Time.time;
		var t = transform.localEulerAngles;
		t.z = val;
		transform.localEulerAngles = t;
	}
}

using UnityEngine;

[System.Serializable]
public class YumFlashScale : MonoBehaviour {
    public float t;


	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	/// <summary>
	/// Scale grows by elapsed time on both axes with no upper bound while this keeps being called.
	/// </summary>
	public virtual void YumFlash () {
		t += Time.deltaTime;
		var scale = transform.localScale;
		scale.x = t;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = t;
		transform.localScale = scale;
	}
}

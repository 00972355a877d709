/*
 * After 3 s, and every 3 s after that, Rand picks new amplitudes from 0 to 5. Update swings local
 * x as sin(time) * randomX, centred on 0. It moves local y as (sin(time) + 1) * randomY, which
 * stays between 0 and 2 * randomY.
 */
using UnityEngine;

[System.Serializable]
public class bugTarget : MonoBehaviour {
    public float randomX;
    public float DistanceX;
    public float randomY;
    public float DistanceY;


    public virtual void Start () {
		InvokeRepeating("Rand", 3, 3);
	}	

    public virtual void Rand () {
		randomX = Random.Range(0f, 5f);
		randomY = Random.Range(0f, 5f);
	}

	// Update is called once per frame
	public virtual void Update () {

		var pos = transform.localPosition;
		pos.x = Mathf.Sin(Time.time) * randomX;
		transform.localPosition = pos;
		pos = transform.localPosition;
		pos.y = (Mathf.Sin(Time.time)+1) * randomY;
		transform.localPosition = pos;
	}
}

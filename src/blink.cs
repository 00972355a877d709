/*
 * Start launches Blink with a 10000-second window. The coroutine shows the close sprite for 0.1 s,
 * then the open sprite for a random 0.1–6 s, and repeats until that window ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class blink : MonoBehaviour {
    public SpriteRenderer sprites;
    public Sprite open;
    public Sprite close;
    public bool @bool;

    public virtual IEnumerator Blink(float waitTime) {
		var endTime = Time.time + waitTime;

		while (Time.time < endTime) {

			sprites.sprite = close;

			yield return new WaitForSeconds(0.1f);

			sprites.sprite = open;
			
			yield return new WaitForSeconds(Random.Range(0.1f, 6f));
		}
	}

	public virtual void Start () {
		StartCoroutine("Blink", 10000);
	}
}

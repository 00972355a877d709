/*
 * Each frame, enables the audio source while the sprite shows spriteOn; while it shows spriteOff,
 * it picks a random clip and disables the source.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomSoundSeahorse : MonoBehaviour
{
	public AudioClip[] clips;
	public int clipIndex;

	public AudioSource source;

	public SpriteRenderer sprite;
	public Sprite spriteOn, spriteOff;

	public GameObject soundObj;

	// Update is called once per frame
	public void Update () {

		if (sprite.sprite == spriteOn)
		source.enabled = true;

		if(sprite.sprite == spriteOff)
		{
		// Integer Random.Range excludes the upper bound, so with 3 clips the index is 0, 1 or 2.
		clipIndex = Random.Range(0, clips.Length);
		source.clip = clips[clipIndex];

		source.enabled = false;
		}
	}
}

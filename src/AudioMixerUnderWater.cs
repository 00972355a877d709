/*
 * Requests the playing or pause snapshot every frame depending on pauseSwitch; Underwater is a
 * separate public entry point that this Update does not call.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioMixerUnderWater : MonoBehaviour
{

    public UnityEngine.Audio.AudioMixer mixer;
    public AudioMixerSnapshot snapshotPlaying;
    public AudioMixerSnapshot snapshotPause;
	public AudioMixerSnapshot snapshotUnderwater;
    public bool anUnderWaterScene;
    public int pauseSwitch;
    public void PauseSwitch()
    {
        pauseSwitch = (pauseSwitch + 1) % 2;
    }

    // Update is called once per frame
	void Update () {
        if (pauseSwitch == 1)
        {
            Pause();
        }
		// A value other than 0 or 1 requests neither snapshot, though one call to PauseSwitch
		// brings any non-negative value back to 0 or 1.
		if (pauseSwitch == 0)
		{
			Play();
		}

    }
	public void Play()
	{
		snapshotPlaying.TransitionTo(.05f);
	} 


    public void Pause()
    {
        snapshotPause.TransitionTo(.2f);

    }

	public void Underwater()
	{
		snapshotUnderwater.TransitionTo(.05f);
	}

}

/*
 * Picks an audio mixer snapshot every frame: pause or playing from pauseSwitch, and in an
 * underwater scene, when not paused, the underwater snapshot while the frog is below height 0.2.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioMixer : MonoBehaviour
{
    public GameObject frog;
    public UnityEngine.Audio.AudioMixer mixer;
    public UnityEngine.Audio.AudioMixerSnapshot snapshotPause;
    public AudioMixerSnapshot snapshotPlaying;
    public bool underwaterScene;
    public AudioMixerSnapshot snapshotUnderwater;
    public int pauseSwitch;
    public bool check;

    public void PauseSwitch()
    {
        pauseSwitch = (pauseSwitch + 1) % 2;
    }
    void Update()
    {
        if (pauseSwitch == 1)
        {
            Pause();
        }
		else
		{
			UnPause();
		}

        // This runs after UnPause in the same frame, so the underwater transition is the last one
        // requested; at exactly 0.2 neither branch fires and the earlier UnPause stands.
        if (frog.transform.position.y < .2f && underwaterScene == true && pauseSwitch == 0)
        {
            Underwater();
        }

        if (frog.transform.position.y > .2f && underwaterScene == true && pauseSwitch == 0)
        {
            UnPause();
        }

    }



    public void Pause()
    {
        snapshotPause.TransitionTo(.2f);
        check = true;
    }

    public void UnPause()
    {
        
        snapshotPlaying.TransitionTo(.2f);
        check = false;
    }

    public void Underwater()   
    {
		snapshotUnderwater.TransitionTo(.05f);
	}

}

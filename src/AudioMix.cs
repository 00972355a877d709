/*
 * Ramps mixer parameters by hand: once the frog passes startMusicOne, it enables the music, fades
 * it in and fades environmental sound out, and each frame it eases master volume and low-pass
 * toward the playing or paused values chosen by pauseSwitch.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioMix: MonoBehaviour
{
    public GameObject frog;
    public UnityEngine.Audio.AudioMixer mixer;
    public AudioMixerSnapshot snapshotPlaying;
	public AudioMixerSnapshot snapshotPause;
    float t1;
    float t2;
    public float t3;
    public int pauseSwitch;
    float yVelocity = 10;
	public int startMusicOne;
	public GameObject musicOne;

    [Range(-80, 0)] public float masterVolume;
    [Range(-80, 0)] public float musicVolume;
	[Range(-80, 0)] public float environmentalVolume;

    [Range(10, 22000)] public float masterLowPass;
    
    // Update is called once per frame
    void Update()
    {
		if (frog.transform.position.x > startMusicOne) {
						musicOne.SetActive (true);
						PlayMusic ();
				}

        if (pauseSwitch == 1)
        {
            Pause();
        }
        else
        {
            Playing();
        }
    }

    public void PauseSwitch()
    {
        // Toggles between 0 and 1; Update treats only 1 as paused.
        pauseSwitch = (pauseSwitch + 1) % 2;
    }

    public void Playing()
    {
        t1 += (Time.unscaledDeltaTime);
        t2 = 0;
        // Unscaled time keeps the ramp running when timeScale is zero, and Pause resets t1, so
        // each resume restarts a one-second ramp from -20 dB and 3000 Hz.
        masterVolume = Mathf.Lerp(-20.0f, 0.0f, t1);
        masterLowPass = Mathf.Lerp(3000f, 22000f, t1);
        mixer.SetFloat("MasterVol", masterVolume);
        mixer.SetFloat("MasterLowPass", masterLowPass);

    }

    public void Pause()
    {
        t2 += (Time.unscaledDeltaTime);
        t1 = 0;
        masterVolume = Mathf.Lerp(0.0f, -20.0f, t2);
        masterLowPass = Mathf.Lerp(22000f, 3000f, t2);
        mixer.SetFloat("MasterVol", masterVolume);
        mixer.SetFloat("MasterLowPass", masterLowPass);

	}

    public void PlayMusic()
    {
        t3 += (Time.unscaledDeltaTime);
		// The mixer gets the volumes from the previous call, since they are updated after these
		// lines; at t3 0.5, music is -40 dB and environmental is -5 dB, and they reach 0 and -80
		// dB after 1 and 8 seconds.
		mixer.SetFloat("MusicVol", musicVolume);
		mixer.SetFloat("EnvironmentalVol", environmentalVolume);
        musicVolume = Mathf.Lerp(-80.0f, 0.0f, t3);
		environmentalVolume = Mathf.Lerp(0.0f, -80.0f, t3/8);
    }
  
 
}

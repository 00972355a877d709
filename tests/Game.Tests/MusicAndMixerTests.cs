/*
 * Checks that music starts and the mixers switch snapshots and parameters as the frog moves, the
 * game pauses and the frog crosses the waterline. Several components share one FROGMAN object and
 * the timeline. Every snapshot comes from one Mixer, so its current snapshot shows which one was
 * last applied. The first test runs a single sequence of states: scrolled, past the music start
 * and underwater, then paused.
 */
using UnityEngine;
using Xunit;
using Mixer = UnityEngine.Audio.AudioMixer;

/// <summary>Music starts along the way, and the mixer follows pause, play and the water.</summary>
public class MusicAndMixerTests : Scene
{
    /// <summary>
    /// Reads an exposed mixer parameter and ignores the bool that GetFloat returns.
    /// </summary>
    static float Get(Mixer mixer, string name) { mixer.GetFloat(name, out float v); return v; }

    [Fact]
    public void MusicStartsAlongTheWayAndTheMixerFollowsPauseAndWater()
    {
        var timeline = Timeline();
        var frog = Obj("FROGMAN", 0, 5);
        var scroll = Add<AudioScroll>(); scroll.editor = timeline; scroll.audioSource = Add<AudioSource>(); scroll.offset = 0.1f;
        var fly = Wire(Add<AudioFly>()); fly.beginMusicOne = 10; fly.musicOne.SetActive(false);
        var mix = Wire(Add<AudioMix>()); mix.frog = frog; mix.mixer = new Mixer(); mix.startMusicOne = 10; mix.musicOne.SetActive(false);
        var mixer = new Mixer();
        var snapshots = Add<AudioMixer>(); snapshots.frog = frog; snapshots.underwaterScene = true;
        snapshots.snapshotPause = mixer.FindSnapshot("Pause"); snapshots.snapshotPlaying = mixer.FindSnapshot("Playing");
        snapshots.snapshotUnderwater = mixer.FindSnapshot("Underwater");

        // With the frog at x 0, short of both music starts at 10, neither music object is on. With
        // the frog at y 5, the playing snapshot applies.
        At(timeline, 30, 1);
        Assert.Equal(0.4f, scroll.audioSource.volume, 3);
        Assert.False(fly.musicOne.activeSelf || mix.musicOne.activeSelf);
        Assert.Same(snapshots.snapshotPlaying, mixer.current);
        // x 11 passes both music starts, and y 0.1 is low enough for the underwater snapshot.
        frog.transform.position = new Vector3(11, 0.1f, 0);
        Play(10, 0.1f);
        Assert.True(fly.musicOne.activeSelf && mix.musicOne.activeSelf);
        // After 1 s the music bus is expected at −8, the environment at −9 and the master at 0.
        Assert.Equal(-8, Get(mix.mixer, "MusicVol"), 2);
        Assert.Equal(-9, Get(mix.mixer, "EnvironmentalVol"), 2);
        Assert.Equal(0, Get(mix.mixer, "MasterVol"), 2);
        Assert.Same(snapshots.snapshotUnderwater, mixer.current);

        mix.PauseSwitch(); snapshots.PauseSwitch();
        // Both pause switches are applied before the clock stops. Half a second later the master
        // is at −10, the low-pass at 12500 and the pause snapshot is current.
        Time.timeScale = 0;
        Play(5, 0.1f);
        Assert.Equal(-10, Get(mix.mixer, "MasterVol"), 2);
        Assert.Equal(12500, Get(mix.mixer, "MasterLowPass"), 0);
        Assert.Same(snapshots.snapshotPause, mixer.current);
    }

    [Fact]
    public void SoundIsCappedAndTheMixerHoldsAtTheWaterline()
    {
        var timeline = Timeline();
        var scroll = Add<AudioScroll>(); scroll.editor = timeline; scroll.audioSource = Add<AudioSource>();
        var mixer = new Mixer();
        var snapshots = Add<AudioMixer>(); snapshots.frog = Obj("FROGMAN", 0, 0.1f); snapshots.underwaterScene = true;
        snapshots.snapshotPause = mixer.FindSnapshot("Pause"); snapshots.snapshotPlaying = mixer.FindSnapshot("Playing");
        snapshots.snapshotUnderwater = mixer.FindSnapshot("Underwater");
        // Far along the timeline, at 500, the volume stops at its cap of 0.8.
        At(timeline, 500);
        Assert.Equal(0.8f, scroll.audioSource.volume);
        Assert.Same(snapshots.snapshotUnderwater, mixer.current);
        // y 0.1 counts as underwater and y 0.2 as playing, so the waterline lies between the two.
        snapshots.frog.transform.position = new Vector3(0, 0.2f, 0);
        Play(1);
        Assert.Same(snapshots.snapshotPlaying, mixer.current);
    }

    [Fact]
    public void UnderwaterMixerSwitchesBetweenPlayAndPause()
    {
        var mixer = new Mixer();
        var water = Add<AudioMixerUnderWater>();
        water.snapshotPause = mixer.FindSnapshot("Pause"); water.snapshotPlaying = mixer.FindSnapshot("Playing");
        Play(1);
        Assert.Same(water.snapshotPlaying, mixer.current);
        // One PauseSwitch and one frame move the underwater mixer from playing to pause.
        water.PauseSwitch();
        Play(1);
        Assert.Same(water.snapshotPause, mixer.current);
    }

    [Fact]
    public void SeahorsePlaysWhileLitAndPicksAClipWhileDark()
    {
        var seahorse = Add<RandomSoundSeahorse>();
        seahorse.sprite = Add<SpriteRenderer>(); seahorse.source = Add<AudioSource>();
        seahorse.spriteOn = new Sprite(); seahorse.spriteOff = new Sprite();
        seahorse.clips = new[] { new AudioClip(), new AudioClip() };
        seahorse.sprite.sprite = seahorse.spriteOff;
        // While the off sprite shows, the source stays disabled and one of the two clips is
        // picked. The on sprite enables the source.
        Play(1);
        Assert.False(seahorse.source.enabled);
        Assert.Contains(seahorse.source.clip, seahorse.clips);
        seahorse.sprite.sprite = seahorse.spriteOn;
        Play(1);
        Assert.True(seahorse.source.enabled);
    }
}

/*
 * Checks that components driven by the main camera's view set sprite colour, animation frame,
 * scroll position, fade and scale from where their object sits on screen. The constructor puts a
 * camera tagged MainCamera at z -10 before each test, so objects added without a position sit in
 * the middle of its view. Each test then runs frames with Play and compares the results with
 * hand-worked values.
 */
using UnityEngine;
using Xunit;

/// <summary>What the camera sees picks colours, frames, positions and sizes by where it stands on screen.</summary>
public class CameraSeesTests : Scene
{
    public CameraSeesTests()
    {
        var cam = Add<Camera>("Main Camera");
        // Unity's Camera.main finds a camera only by the MainCamera tag, so the tag is set here as
        // well as the name.
        cam.gameObject.tag = "MainCamera";
        // Ten units back along z keeps the origin in front of the camera and centred in its view.
        cam.transform.position = new Vector3(0, 0, -10);
    }

    [Fact]
    public void ThingsInTheMiddleOfTheViewTakeTheirMiddleColourFrameAndSize()
    {
        var cloud = Add<CloudColor>(); cloud.gradient = Blend(Color.black, Color.white);
        cloud.cloud1 = Add<SpriteRenderer>(); cloud.cloud2 = Add<SpriteRenderer>(); cloud.cloud3 = Add<SpriteRenderer>();
        var frames = Add<spriteSequencer>(); frames.gameObject.AddComponent<SpriteRenderer>(); frames.speed = 10; frames.offset = 2;
        frames.sprite = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        var scroll = Add<ScrollSequencer1>(); scroll.direct = direction.y; scroll.curve = Curve(0, 0, 1, 8);
        var fader = Add<SpriteFader>(); fader.sprite = Add<SpriteRenderer>(); fader.up = 1;
        fader.sprite.color = Color.clear;
        var flat = Add<SpriteFaderNOSCALE>(); flat.sprite = Add<SpriteRenderer>(); flat.sprite.color = Color.clear;
        Play(1);
        // An object at the centre gives a view value of 0.25. The green channel of cloud3 matching
        // it shows the black-to-white gradient is read at that same value.
        Assert.Equal(0.25f, cloud.inView, 3);
        Assert.Equal(0.25f, cloud.cloud3.color.g, 3);
        Assert.Same(frames.sprite[3], frames.GetComponent<SpriteRenderer>().sprite);
        // A y of 4 lies halfway between the curve's end values, 0 and 8.
        Assert.Equal(4, scroll.transform.position.y, 3);
        // Both faders start with clear sprites and reach full alpha at the centre. Only the
        // scaling fader grows, to 5 on x and y; the NOSCALE one keeps scale 1.
        Assert.Equal(1, fader.sprite.color.a);
        Assert.Equal(5, fader.transform.localScale.x, 3);
        Assert.Equal(5, fader.transform.localScale.y, 3);
        Assert.Equal(1, flat.sprite.color.a);
        Assert.Equal(1, flat.transform.localScale.x);
    }

    [Fact]
    public void FarOffSpritesAndFramesAreLeftAtTheirLimits()
    {
        var fader = Add<SpriteFader>(); fader.sprite = Add<SpriteRenderer>();
        // x = 100 is far outside the view of a camera at z -10, so the fader is left at its limit
        // scale of 1.
        fader.transform.position = new Vector3(100, 0, 0);
        var frames = Add<spriteSequencer>(); frames.gameObject.AddComponent<SpriteRenderer>(); frames.speed = 10;
        frames.sprite = new[] { new Sprite(), new Sprite() };
        var across = Add<ScrollSequencer1>(); across.curve = Curve(-1, 3, 0, -3);
        Play(1);
        Assert.Equal(1, fader.transform.localScale.x);
        // With only two sprites, the far-off sequencer lands on the last one, index 1.
        Assert.Same(frames.sprite[1], frames.GetComponent<SpriteRenderer>().sprite);
        // This curve runs from 3 at -1 to -3 at 0, and the scroller is expected to end at x 0.
        Assert.Equal(0, across.transform.position.x, 3);
    }

    [Fact]
    public void ActOneColourCyclesOverEverythingAndTurnsTheSkyWheel()
    {
        var act = Add<ActOneCustom>(); act.speed = 0.1f; act.skyWheel = Obj("Wheel"); act.particleTex = new Material();
        act.gradient = Blend(Color.black, Color.white); act.gradient2 = act.gradient;
        // Every SpriteRenderer field of ActOneCustom is filled through reflection, so the test
        // need not name each one and none stays null.
        foreach (var f in typeof(ActOneCustom).GetFields())
            if (f.FieldType == typeof(SpriteRenderer)) f.SetValue(act, Add<SpriteRenderer>());
        Play(25, 0.1f);
        // The asserted 0.25 equals 25 steps × 0.1 × speed 0.1.
        Assert.Equal(0.25f, act.coloreval, 3);
        Assert.Equal(0.25f, act.ground6.color.r, 3);
        Assert.Equal(0.25f, RenderSettings.fogColor.r, 3);
        Assert.Equal(0.25f, act.particleTex.GetColor("_EmissionColor").r, 3);
        // The wheel angle equals the colour value one step earlier (0.25 − 0.01) times 360, which
        // is 86.4 degrees, checked to one decimal.
        Assert.Equal(0.24f * 360, act.skyWheel.transform.eulerAngles.z, 1);
        Play(75, 0.1f);
        // 75 more steps bring the total to 100, a value of 1.0, yet the value reads 0 again, so it
        // wraps instead of stopping at 1.
        Assert.Equal(0, act.coloreval, 3);
    }
}

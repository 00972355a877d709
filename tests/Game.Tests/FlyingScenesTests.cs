/*
 * Checks the scene pickers FlyingEditorScenes and FlyingEditorScene, the sun rise
 * FlyingEditorSUNRISE and EditorScenery. Sky fills the fields both pickers share through
 * reflection by name, with three scenes, scene number 1 and an end at x 100. It also puts red and
 * a 30 degree sun in slot 1 of their arrays, so the tests can see that slot is the one applied.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A flying level's scene, sky colour and sun follow its settings and the frog.</summary>
public class FlyingScenesTests : Scene
{
    static readonly Color red = new Color(1, 0, 0, 1);

    static T Sky<T>(GameObject frog) where T : Component, new()
    {
        var sky = Add<T>("Sky");
        var type = typeof(T);
        type.GetField("frog").SetValue(sky, frog);
        type.GetField("cam").SetValue(sky, Add<Camera>("Camera"));
        type.GetField("camTarget").SetValue(sky, Obj("CamTarget", 5, 6));
        type.GetField("sunlight").SetValue(sky, Add<Light>("Sun"));
        var fader = Add<Image>(); fader.color = Color.clear;
        type.GetField("screenFader").SetValue(sky, fader);
        type.GetField("scenes").SetValue(sky, new[] { Obj(), Obj(), Obj() });
        type.GetField("sceneNum").SetValue(sky, 1);
        // The next two lines change the component's own color and sunAngle arrays in place, so
        // each array must already exist with at least two entries.
        type.GetField("sceneEnd").SetValue(sky, 100);
        ((Color[])type.GetField("color").GetValue(sky))[1] = red;
        ((Vector3[])type.GetField("sunAngle").GetValue(sky))[1] = new Vector3(30, 0, 0);
        return sky;
    }

    [Fact]
    public void TheChosenSceneShowsItsSkyAndFadesOutPastItsEnd()
    {
        var frog = Obj("FROGMAN", 50, 3);
        var sky = Sky<FlyingEditorScenes>(frog);
        var sunrise = Add<FlyingEditorSUNRISE>(); sunrise.frog = frog; sunrise.sunRotator = Obj(); sunrise.sunLight = Add<Light>();
        sunrise.gradient = Blend(Color.black, Color.white); sunrise.sunToX = 60; sunrise.sunToY = 90;
        Play(1, 0.1f);
        // Only index 1, the chosen sceneNum, is active.
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(sky.scenes, s => s.activeSelf));
        Assert.Equal(red, sky.cam.backgroundColor);
        Assert.Equal(red, sky.sunlight.color);
        Assert.Equal(30, sky.sunlight.transform.eulerAngles.x, 3);
        Assert.Equal(50, sky.frogX);
        Assert.Equal(0, sky.screenFader.color.a);
        // Frog x 50 gives coloreval 0.1, so the black-to-white gradient gives red 0.1. The rotator
        // stands at 0.1 of 60 and of 90, which is 6 and 9 degrees.
        Assert.Equal(0.1f, sunrise.coloreval, 4);
        Assert.Equal(0.1f, sunrise.sunLight.color.r, 4);
        Assert.Equal(6, sunrise.sunRotator.transform.eulerAngles.x, 3);
        Assert.Equal(9, sunrise.sunRotator.transform.eulerAngles.y, 3);

        frog.transform.position = new Vector3(101, 3, 0);
        // Past sceneEnd 100, five 0.1 steps take the fader to 0.5.
        Play(5, 0.1f);
        Assert.Equal(0.5f, sky.screenFader.color.a, 3);
        sky.cam.transform.position = new Vector3(90, 4, -10);
        // ResettingLevel moves the camera and its target back to x 0 and keeps their y and z.
        sky.ResettingLevel();
        Assert.Equal(new Vector3(0, 4, -10), sky.cam.transform.position);
        Assert.Equal(new Vector3(0, 6, 0), sky.camTarget.transform.position);
    }

    [Fact]
    public void EditingPlacesFrogAndCameraAndASceneBeyondTheListHidesAll()
    {
        var sky = Sky<FlyingEditorScene>(Obj("FROGMAN"));
        // frogY 10 puts the frog at y 11 and the camera at y 15, z -13. sceneNum 5 is beyond the
        // three scenes, so none is active.
        sky.editing = true; sky.frogX = 20; sky.frogY = 10; sky.sceneNum = 5;
        Play(1);
        Assert.Equal(new Vector3(20, 11, 0), sky.frog.transform.position);
        Assert.Equal(new Vector3(20, 15, -13), sky.cam.transform.position);
        Assert.DoesNotContain(sky.scenes, s => s.activeSelf);
    }

    [Fact]
    public void FadeInRunsWhileTheClockIsStopped()
    {
        var sky = Sky<FlyingEditorScene>(Obj("FROGMAN"));
        // With timeScale 0, three FadeIn calls still reach alpha 0.3.
        Time.timeScale = 0;
        Play(1, 0.1f);
        for (int i = 0; i < 3; i++) { sky.FadeIn(); Play(1, 0.1f); }
        Assert.Equal(0.3f, sky.screenFader.color.a, 3);
    }

    [Fact]
    public void SunriseStopsAtItsFinalAngle()
    {
        var sunrise = Add<FlyingEditorSUNRISE>(); sunrise.frog = Obj("FROGMAN", 900); sunrise.sunRotator = Obj();
        sunrise.sunLight = Add<Light>(); sunrise.sunToX = 60;
        Play(1);
        // Far along at x 900, the rotator holds at the final angle sunToX 60.
        Assert.Equal(60, sunrise.sunRotator.transform.eulerAngles.x, 3);
    }

    [Fact]
    public void SceneryAppliesItsColourAndSun()
    {
        var scenery = Add<EditorScenery>(); scenery.cam = Add<Camera>(); scenery.sunlight = Add<Light>();
        scenery.color = red; scenery.sunAngle = new Vector3(20, 40, 0);
        // The colour lands on the camera background, the sunlight and the fog, and the sun takes
        // the angle's y of 40.
        Play(1);
        Assert.Equal(red, scenery.cam.backgroundColor);
        Assert.Equal(red, scenery.sunlight.color);
        Assert.Equal(red, RenderSettings.fogColor);
        Assert.Equal(40, scenery.sunlight.transform.eulerAngles.y, 3);
    }
}

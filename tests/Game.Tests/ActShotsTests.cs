/*
 * Checks the act editors EDITOR, EDITORActTwo1 and EDITORActThree against a Driver built by
 * MakeDriver. Shots wires an editor and fills its numbered Cut fields by reflection, and Shown
 * reads whether its numbered shot object is active. Runtime comes either from the driver's value
 * or, with editorControl on, from the value written directly. The tests then assert which shots
 * are active and where the button and camera sit.
 */
using UnityEngine;
using Xunit;

/// <summary>An act's runtime follows the driver and shows the shot between its cuts.</summary>
public class ActShotsTests : Scene
{
    static T Shots<T>(T editor, int cuts) where T : Component
    {
        Wire(editor);
        // Cut i is set to 100 × i, so with 20 cuts Cut1 is 100 and Cut20 is 2000.
        for (int i = 1; i <= cuts; i++) typeof(T).GetField("Cut" + i).SetValue(editor, 100f * i);
        return editor;
    }

    /// <summary>
    /// GetField gives null for a name the type lacks, and the GetValue call on it then throws.
    /// </summary>
    static bool Shown(Component editor, int shot) => ((GameObject)editor.GetType().GetField("shot" + shot).GetValue(editor)).activeSelf;

    static Driver MakeDriver()
    {
        var driver = Add<Driver>("Driver");
        driver.draggingScript = Add<DraggingScript>();
        // The script is disabled so its drag field keeps whatever value each test writes.
        driver.draggingScript.enabled = false;
        driver.button = Add<RectTransform>("Button");
        driver.to = 100; driver.from = -100;
        return driver;
    }

    [Fact]
    public void TheDriverScrollsTheActAndItsButtonFollowsTheDrag()
    {
        var driver = MakeDriver();
        var act = Shots(Add<EDITOR>(), 20);
        act.driver = driver;
        var run = Add<RunTheRunTime>(); run.driver = driver;
        driver.driverValue = 0.1f;
        driver.draggingScript.drag = 3;
        Play(1);
        // 285 lies between Cut2 (200) and Cut3 (300), so shot 2 is the only one of 0 to 3 expected
        // to show.
        Assert.Equal(285, act.runtime);
        Assert.Equal(0.1f, run.driverValue);
        Assert.True(Shown(act, 2));
        Assert.False(Shown(act, 1) || Shown(act, 3) || Shown(act, 0));
        // A drag of 3 sends the button toward to (100), reached within 60 frames, and 19.13 is
        // partway after one frame. A drag of -3 later sends it to from (-100).
        Assert.Equal(19.13f, driver.button.position.x, 2);
        Play(60);
        Assert.Equal(100, driver.button.position.x, 1);
        Assert.True(driver.b);
        driver.draggingScript.drag = -3;
        Play(60);
        Assert.Equal(-100, driver.button.position.x, 1);
    }

    [Fact]
    public void SmallDragsAndPauseLeaveTheDestination()
    {
        var driver = MakeDriver();
        driver.draggingScript.drag = 1;
        Play(1);
        // A drag of 1 must leave the destination at 0. While paused, a drag of 5 is ignored, and
        // once the second PausePressed unpauses, the same drag sets the destination to 100.
        Assert.Equal(0, driver.destination);
        driver.PausePressed();
        driver.draggingScript.drag = 5;
        Play(1);
        Assert.Equal(0, driver.destination);
        driver.PausePressed();
        Play(1);
        Assert.Equal(100, driver.destination);
    }

    [Fact]
    public void EditorControlKeepsTheInspectorRuntimeAndCutsAreInclusive()
    {
        var act = Shots(Add<EDITOR>(), 20);
        act.editorControl = true;
        act.runtime = 200;
        Play(1);
        Assert.Equal(200, act.runtime);
        // At 200, exactly Cut2, both shot 1 and shot 2 show, so EDITOR counts both ends of a
        // shot's range. At 2500, past Cut20, shot 20 shows.
        Assert.True(Shown(act, 1) && Shown(act, 2));
        Assert.False(Shown(act, 0) || Shown(act, 3) || Shown(act, 19) || Shown(act, 20));
        act.runtime = 2500;
        Play(1);
        Assert.True(Shown(act, 20) && !Shown(act, 19));
    }

    [Fact]
    public void ActTwoShowsShotsStrictlyBetweenCutsAndAutoplaysInsideItsWindow()
    {
        var driver = MakeDriver();
        var act = Shots(Add<EDITORActTwo1>(), 20);
        act.driver = driver;
        act.autoPlayBegin = 200; act.autoPlayEnd = 400;
        // 250 / 2800 scales back to 250, and the expected runtime is 5 more, 255.
        driver.driverValue = 250f / 2800;
        Play(1, 0.5f);
        Assert.Equal(255, act.runtime, 2);
        Assert.True(Shown(act, 2));
        Assert.Equal(0.001f, act.autoPlayValue, 5);
        act.editorControl = true;
        act.runtime = 200;
        Play(1, 0.5f);
        // At the cut 200, ActTwo shows neither neighbouring shot, unlike EDITOR at the same
        // runtime. The autoplay value is expected to stay 0.001.
        Assert.False(Shown(act, 1) || Shown(act, 2) || Shown(act, 19) || Shown(act, 20));
        Assert.Equal(0.001f, act.autoPlayValue, 5);
    }

    [Fact]
    public void ActThreePosesTheCameraFromItsClipAndShowsNoShotOnALaterCut()
    {
        var act = Shots(Add<EDITORActThree>(), 6);
        act.driver = MakeDriver();
        act.animclip = new AnimationClip();
        act.animclip.SetCurve("", typeof(Transform), "localPosition.x", Curve(0, 0, 1000, 1000));
        act.driver.driverValue = 1;
        Play(1);
        Assert.Equal(355, act.runtime);
        // The clip's x curve runs from 0 to 1000 over times 0 to 1000, so a camera x equal to the
        // runtime 355 is expected. 355 lies between Cut3 and Cut4, so shot 3 shows.
        Assert.Equal(355, act.activeCamera.transform.position.x, 2);
        Assert.True(Shown(act, 3));
        act.editorControl = true;
        act.runtime = 200;
        Play(1);
        Assert.False(Shown(act, 1) || Shown(act, 2) || Shown(act, 6));
        act.runtime = 700;
        Play(1);
        Assert.True(Shown(act, 6));
        // 700 is past Cut6 (600), so shot 6 shows. At 100, which is Cut1, shot 0 shows and shot 1
        // does not.
        act.runtime = 100;
        Play(1);
        Assert.True(Shown(act, 0));
        Assert.False(Shown(act, 1));
    }
}

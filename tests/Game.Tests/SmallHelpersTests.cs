/*
 * Checks several small components by setting positions or fields between Play calls and asserting
 * what they report on the next frame. The components cover a ground-distance probe, a position
 * switcher, a remapper, a health message, frame-rate settings, objects kept through a scene load,
 * and link buttons that print OpenURL lines to the console. One test places values exactly on the
 * thresholds and expects the results from the previous frame to carry over.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Small helpers measure, switch, remap, keep objects across loads and open the game's pages.</summary>
public class SmallHelpersTests : Scene
{
    [Fact]
    public void HelpersMeasureSwitchAndRemapAsTheObjectMoves()
    {
        var ground = Obj("Ground"); ground.AddComponent<Collider>(); ground.transform.localScale = new Vector3(100, 1, 100);
        // At height 1.2 over the collider the probe is expected to touch ground; at height 3, or
        // at x 200 beyond the scaled ground, it is not.
        var probe = Add<DistanceToGround>(); probe.transform.position = new Vector3(0, 1.2f, 0);
        var sw = Add<Switcher>(); sw.float2 = 5;
        // An input of 25 is expected to map to 0.25.
        var map = Add<remap>(); map.input = 25;
        var life = Add<ternaryOperationScript>();
        Add<fixedFrameRate>();
        Play(1);
        Assert.True(probe.ContactSwitch);
        Assert.False(sw.Switch);
        Assert.Equal(0.25f, map.output);
        Assert.Equal("Player is Alive", life.message);
        Assert.Equal(24, Application.targetFrameRate);
        Assert.Equal(0, QualitySettings.vSyncCount);
        // Moving the switcher to x 6, past its float2 of 5, is expected to turn Switch on.
        probe.transform.position = sw.transform.position = new Vector3(6, 3, 0);
        life.health = 0;
        Play(1);
        Assert.False(probe.ContactSwitch);
        Assert.True(sw.Switch);
        Assert.Equal("Player is Dead", life.message);
        probe.transform.position = new Vector3(200, 0, 0);
        Play(1);
        Assert.False(probe.ContactSwitch);
    }

    [Fact]
    public void ExactlyAtTheirMarksSwitchesKeepTheirLastValue()
    {
        var ground = Obj("Ground"); ground.AddComponent<Collider>();
        var probe = Add<DistanceToGround>(); probe.transform.position = new Vector3(0, 1.2f, 0);
        var sw = Add<Switcher>(); sw.float2 = 5; sw.transform.position = new Vector3(6, 0, 0);
        Play(1);
        // Height 1.5 and x 5 sit exactly on the marks, so both flags keep the true values from the
        // first Play at 1.2 and x 6.
        probe.transform.position = new Vector3(0, 1.5f, 0);
        sw.transform.position = new Vector3(5, 0, 0);
        Play(1);
        Assert.True(probe.ContactSwitch && sw.Switch);
    }

    [Fact]
    public void KeptObjectsSurviveASceneLoad()
    {
        var kept = Add<DontDestroy>();
        var keeper = Add<DontDestroyOnLoad>(); keeper.obj = Obj("Music");
        var other = Obj("Other");
        var fall = Add<fall>();
        fall.Fall();
        Play(1);
        SceneManager.LoadScene(2);
        Assert.True(kept && keeper.obj);
        // Destroyed Unity objects compare as false, so the kept objects must still exist while
        // Other and the fall component are gone; fallEvent can still be read from the destroyed
        // component.
        Assert.False(other || fall);
        Assert.True(fall.fallEvent);
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is captured so the printed URLs can be counted; the finally block
        // restores the console even if a link call throws.
        Console.SetOut(output);
        try
        {
            Add<FacebookLink>().facebook();
            Add<SocialLinks>().twitter();
            Add<Flewnstory>().website();
        }
        finally { Console.SetOut(console); }
        // Splitting on the marker yields one more piece than the number of matches, so 3 means
        // exactly one OpenURL line per link.
        Assert.Equal(3, output.ToString().Split("OpenURL https://").Length - 1);
    }
}

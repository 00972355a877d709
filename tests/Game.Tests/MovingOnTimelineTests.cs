/*
 * Scrolls the story timeline, or sets an act's runtime, and checks how each timeline reader moves,
 * turns, animates or switches on. Timeline and At place the render camera at an x that editorTwo
 * reads. Act gives an EDITOR with a fixed runtime instead. Some readers place themselves directly
 * from that time. Others advance per frame once past their start, so their expected values are
 * speed times frames times 0.02 s.
 */
using UnityEngine;
using Xunit;

/// <summary>Things move, turn and animate as the story time passes them.</summary>
public class MovingOnTimelineTests : Scene
{
    [Fact]
    public void PastTheirTimesThingsMoveAlongTheTimeline()
    {
        var timeline = Timeline();
        var act = Act(15);
        // TimeMover moves its own transform here, because sprite is set to it.
        var mover = Add<TimeMover>(); mover.sprite = mover.transform; mover.editor = timeline;
        mover.startTime = 10; mover.speed = 10; mover.positionEnd = new Vector3(10, 0, 0);
        var lift = Add<ActThreeCustom>(); lift.editor = act; lift.to = 10; lift.o = 10; lift.speed = 10;
        var elephant = Add<ElephantMove>(); elephant.editor = timeline; elephant.start = 10; elephant.speed = 2;
        var trigger = Add<TriggeredMoverX>(); trigger.editor = timeline; trigger.trigger = 10; trigger.PosX = true; trigger.speed = 3;
        var balloon = Add<BaloonNightMove>(); balloon.editor = act; balloon.start = 10; balloon.speed = 4;
        var custom = Add<ActOneCustom2>(); custom.editor = act; custom.cut = 10;
        custom.anim = Add<Animator>(); custom.script = Add<movingObject>();
        var story = Wire(Add<CameraStory>()); story.editor = timeline; story.runtimeCapture = 10;
        story.curve = Curve(0, 0, 10, 100); story.PosX = true;
        var vector = Add<CameraStoryVector3>(); vector.editor = timeline; vector.curveY = Curve(0, 2); vector.curveZ = Curve(0, -30);
        var rotator = Add<CameraStoryRotator>(); rotator.editor = timeline;
        rotator.curveX = Curve(0, 30); rotator.curveY = Curve(0, 60); rotator.curveZ = Curve(0, 90);
        var shot = Wire(Add<LongShot>()); shot.editor = timeline; shot.animclip = new AnimationClip();
        shot.animclip.SetCurve("", typeof(Transform), "localScale.y", Curve(0, 1, 30, 4));

        // Ten frames at x 15 make 0.2 s spent past every start time of 10.
        At(timeline, 15, 10);
        // 5 = 10 × (15 − 10) / 10: five units past the start, at speed 10, toward end x 10.
        Assert.Equal(5, mover.transform.position.x, 3);
        Assert.Equal(5, lift.transform.position.y, 3);
        // 0.4 = speed 2 × 0.2 s. The next two values are 3 × 0.2 and 4 × 0.2.
        Assert.Equal(0.4f, elephant.transform.position.x, 3);
        Assert.Equal(0.6f, trigger.transform.position.x, 3);
        Assert.Equal(0.8f, balloon.transform.position.x, 3);
        Assert.True(custom.anim.enabled && custom.script.enabled && custom.test);
        // 50 is the story curve at 15 − 10 = 5, on a curve rising 0 to 100 over 10.
        Assert.Equal(50, story.cam.transform.position.x, 3);
        Assert.Equal(new Vector3(0, 2, -30), vector.transform.position);
        Assert.Equal(new Vector3(30, 60, 90), Round(rotator.transform.eulerAngles));
        // 2.5 = 1 + 3 × 15 / 30, the clip's localScale.y curve read at 15.
        Assert.Equal(2.5f, shot.activeCamera.transform.localScale.y, 3);
    }

    /// <summary>
    /// Rounds each Euler angle, because angles read back from a rotation carry float error that an
    /// exact comparison would fail.
    /// </summary>
    static Vector3 Round(Vector3 v) => new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));

    [Fact]
    public void TimeMoverHoldsItsEndsOutsideItsSpan()
    {
        var timeline = Timeline();
        var mover = Add<TimeMover>(); mover.sprite = mover.transform; mover.editor = timeline;
        mover.startTime = 10; mover.speed = 10; mover.positionStart = new Vector3(1, 0, 0); mover.positionEnd = new Vector3(10, 0, 0);
        // Before start time 10 the mover sits at positionStart x 1. Well past the span, at 40, it
        // holds positionEnd x 10.
        At(timeline, 2);
        Assert.Equal(1, mover.transform.position.x);
        At(timeline, 40);
        Assert.Equal(10, mover.transform.position.x);
    }

    [Fact]
    public void MoversWaitStrictlyPastTheirStartAndNeverMoveBack()
    {
        var timeline = Timeline();
        var elephant = Add<ElephantMove>(); elephant.editor = timeline; elephant.start = 10; elephant.speed = 2;
        var trigger = Add<TriggeredMoverX>(); trigger.editor = timeline; trigger.trigger = 10; trigger.speed = 3;
        // Exactly at start 10 the elephant has not moved, so the start test is strict.
        At(timeline, 10, 5);
        Assert.Equal(0, elephant.transform.position.x);
        // This trigger has no PosX set, so its x is expected to stay 0 even past its trigger.
        At(timeline, 11, 5);
        Assert.Equal(0, trigger.transform.position.x);
        float moved = elephant.transform.position.x;
        // Scrolling back to 0 must leave the elephant where it got to.
        At(timeline, 0, 5);
        Assert.Equal(moved, elephant.transform.position.x);
        Assert.True(moved > 0);
    }

    [Fact]
    public void ActOneCustomStopsAgainBeforeItsCut()
    {
        var act = Act(20);
        var custom = Add<ActOneCustom2>(); custom.editor = act; custom.cut = 10;
        custom.anim = Add<Animator>(); custom.script = Add<movingObject>();
        // The first frame runs at runtime 20, past the cut. Runtime 10 is not past the cut, so the
        // animator, the script and test all turn off again.
        Play(1);
        act.runtime = 10;
        Play(1);
        Assert.False(custom.anim.enabled || custom.script.enabled || custom.test);
    }
}

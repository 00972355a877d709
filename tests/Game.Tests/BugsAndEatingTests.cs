/*
 * Builds the frog's head, mouth, eyes, eyelid and bugs, then delivers trigger and visibility
 * events by hand with SendMessage instead of waiting for physics contacts. Facing rotates forward
 * by a component's rotation to read where the head points. Tagged makes a tagged object with a box
 * collider to pass as the other side of a trigger. Bug rigid bodies are kinematic, so the
 * Rigidbody step adds no gravity and only the bugs' own code moves them.
 */
using UnityEngine;
using Xunit;

/// <summary>Bugs fly around the frog, its head turns to them, and its mouth eats them.</summary>
public class BugsAndEatingTests : Scene
{
    static Collider Tagged(string tag, float x = 0)
    {
        var go = Obj(tag, x);
        go.tag = tag;
        return go.AddComponent<Collider>();
    }

    static Vector3 Facing(Component c) => c.transform.rotation * Vector3.forward;

    [Fact]
    public void TheHeadTurnsToASeenBugAndTheMouthEatsIt()
    {
        var frog = MakeFrog();
        // mode is flying here. The next test leaves it unset and expects the head to stay casual
        // even with a seen bug.
        var editor = Add<FlyingEditor>(); editor.enabled = false; editor.mode = Mode.flying;
        var head = Add<HeadTargetLOOKING>("Head");
        var look = Add<SmoothLookAt>(); look.looking = head; look.editor = editor; look.up = Vector3.up;
        look.targetCASUAL = Obj("Casual", 0, 0, 10).transform;
        var mouth = Add<MouthTrigger>("Mouth");
        var flash = Add<YumFlashScale>();
        var bug = Add<Bug>("Bug"); bug.gameObject.tag = "Bugs"; bug.frog = frog.gameObject; bug.frogScript = frog;
        bug.rb = bug.gameObject.AddComponent<Rigidbody>(); bug.rb.isKinematic = true;
        var bugCollider = bug.gameObject.AddComponent<Collider>();
        bug.transform.position = new Vector3(10, 0, 0);
        look.targetBUGS = bug.transform;
        bug.yumBugsEVENT.AddListener(flash.YumFlash);
        Play(1);
        // Before the head sees the bug, it faces the casual target at z 10.
        Assert.Equal(1, Facing(look).z, 3);

        head.gameObject.SendMessage("OnTriggerEnter", bugCollider);
        Play(1);
        // After one frame the head has only partly turned toward the bug at x 10, and it faces the
        // bug fully after 60 more.
        Assert.InRange(Facing(look).x, 0.1f, 0.5f);
        Play(60);
        Assert.Equal(1, Facing(look).x, 3);

        mouth.gameObject.SendMessage("OnTriggerEnter", bugCollider);
        bug.gameObject.SendMessage("OnTriggerEnter", Tagged("MouthTrigger"));
        // One eat is expected to leave frog.bugs at 2, the bug at x 60 and the jaw at 1. The flash
        // scale shows that the yumBugsEVENT listener added above ran.
        Assert.Equal(2, frog.bugs);
        Assert.Equal(60, bug.transform.position.x);
        Assert.Equal(1, mouth.jaw);
        Assert.True(flash.transform.localScale.x > 0);
        head.gameObject.SendMessage("OnTriggerExit", bugCollider);
        Play(60);
        Assert.Equal(0, mouth.jaw);
        // After the exit and 60 frames, the jaw is closed and the head faces the casual target
        // again.
        Assert.Equal(1, Facing(look).z, 3);
    }

    [Fact]
    public void OutsideFlyingTheHeadStaysCasual()
    {
        var editor = Add<FlyingEditor>(); editor.enabled = false;
        var look = Add<SmoothLookAt>(); look.looking = Add<HeadTargetLOOKING>(); look.looking.seen = true; look.editor = editor;
        look.up = Vector3.up; look.targetCASUAL = Obj("Casual", 0, 0, 10).transform; look.targetBUGS = Obj("Bug", 10).transform;
        Play(1);
        Assert.Equal(1, Facing(look).z, 3);
    }

    [Fact]
    public void BugFliesWhileSeenAndIsRecycledAheadOfTheFrog()
    {
        var frog = MakeFrog(100);
        var bug = Add<Bug>("Bug"); bug.frog = frog.gameObject; bug.frogScript = frog;
        bug.rb = bug.gameObject.AddComponent<Rigidbody>(); bug.rb.isKinematic = true;
        bug.transform.position = new Vector3(49, 0, 0);
        Play(1);
        // A bug at 49, behind a frog made with 100, is expected to be moved ahead to 200 and to
        // stay still until it is visible.
        Assert.Equal(200, bug.transform.position.x);
        Assert.Equal(0, bug.rb.velocity.x);
        bug.gameObject.SendMessage("OnBecameVisible");
        Play(110);
        Assert.InRange(bug.random1, 1, 10);
        // After OnBecameVisible and 110 frames, its x velocity must equal the random speed it
        // picked between 1 and 10.
        Assert.Equal(bug.random1, bug.rb.velocity.x);
    }

    [Fact]
    public void SecondBugIsEatenUnlessFoodIsBelowZeroAndKeptNearTheFrog()
    {
        var frog = MakeFrog(100);
        frog.bugs = -0.5f;
        var bug = Add<BugTwo>("Bug"); bug.frog = frog.gameObject; bug.frogScript = frog; bug.xSpeed = 1; bug.wavySpeed = 1;
        bug.rb = bug.gameObject.AddComponent<Rigidbody>(); bug.rb.isKinematic = true;
        bug.transform.position = new Vector3(300, 0, 0);
        var eaten = 0;
        bug.yumBugsEVENT.AddListener(() => eaten++);
        Play(1);
        Assert.InRange(bug.transform.position.x, 0, 50);
        bug.gameObject.SendMessage("OnTriggerEnter", Tagged("MouthTrigger"));
        // With food at -0.5 the mouth trigger eats nothing. At 0 it eats once, raises the food to
        // 1, moves the bug 45 to 100 ahead and sets its x velocity to xSpeed.
        Assert.Equal(0, eaten);
        frog.bugs = 0;
        float x = bug.transform.position.x;
        bug.gameObject.SendMessage("OnTriggerEnter", Tagged("MouthTrigger"));
        Assert.Equal(1, eaten);
        Assert.Equal(1, frog.bugs);
        Assert.InRange(bug.transform.position.x - x, 45, 100);
        Assert.Equal(1, bug.rb.velocity.x);
    }

    [Fact]
    public void EyesFollowTheRightEyeAndBlink()
    {
        var right = Obj("RightEye").transform;
        right.eulerAngles = new Vector3(10, 20, 30);
        var left = Add<L_Eye>(); left.RightEye = right; left.OffsetX = 5; left.OffsetY = -5;
        var eye = Add<RandomEyeTarget>(); eye.meshRend = Add<SkinnedMeshRenderer>(); eye.curve = Curve(0, 0, 1, 100);
        var lid = Add<blink>(); lid.sprites = Add<SpriteRenderer>(); lid.open = new Sprite(); lid.close = new Sprite();
        Play(1);
        // The left eye is expected at the right eye's angles plus OffsetX on x and OffsetY on y:
        // (10 + 5, 20 - 5, 30).
        Assert.Equal(new Vector3(15, 15, 30), Round(left.transform.eulerAngles));
        Assert.Same(lid.close, lid.sprites.sprite);
        Play(8);
        Assert.Same(lid.open, lid.sprites.sprite);
        Assert.Equal(0, eye.meshRend.GetBlendShapeWeight(0));
        // Runs up to 100 single frames until blink turns nonzero. If it never does, the next
        // assert fails.
        for (int i = 0; i < 100 && eye.blink == 0; i++) Play(1);
        Assert.Equal(1, eye.blink);
        Play(1);
        Assert.Equal(4, eye.meshRend.GetBlendShapeWeight(0), 3);
    }

    /// <summary>
    /// Rounds each angle to a whole degree, because Euler angles read back from a quaternion carry
    /// float error.
    /// </summary>
    static Vector3 Round(Vector3 v) => new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));

    [Fact]
    public void BugTargetSwaysOnceItsFirstAmplitudesArePicked()
    {
        var target = Add<bugTarget>();
        Play(140);
        // For the first 140 frames x is expected to stay 0. After 20 more, x must equal
        // sin(Time.time) × randomX to four decimals, and y must stay between 0 and twice randomY.
        Assert.Equal(0, target.transform.localPosition.x);
        Play(20);
        Assert.Equal(Mathf.Sin(Time.time) * target.randomX, target.transform.localPosition.x, 4);
        Assert.InRange(target.transform.localPosition.y, 0, 2 * target.randomY);
    }
}

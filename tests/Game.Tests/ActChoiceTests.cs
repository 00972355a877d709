/*
 * Builds act-selection scenes from scrollDamper, Masktest, scrollfader, SampleAnimation,
 * actSelector and highlighter and checks their values after simulated frames. Damper gives a
 * scroll rect at a chosen normalized position with two rows of five buttons. Release presses the
 * mouse, runs one frame, lifts it and then runs 100 frames, so the asserts read settled values.
 * The expected numbers are what each component must produce from the fields set here.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scrolling the act list snaps to an act and shows, masks and highlights its buttons.</summary>
public class ActChoiceTests : Scene
{
    static scrollDamper Damper(float position)
    {
        var damper = Add<scrollDamper>();
        damper.scrollrect = Add<ScrollRect>();
        damper.scrollrect.verticalNormalizedPosition = position;
        damper.buttons = new[] { Obj(), Obj(), Obj(), Obj(), Obj() };
        damper.buttons2 = new[] { Obj(), Obj(), Obj(), Obj(), Obj() };
        return damper;
    }

    static void Release()
    {
        Host.MouseDown(Vector3.zero);
        Play(1);
        Host.MouseUp();
        Play(100);
    }

    [Fact]
    public void ReleasedScrollSnapsToTheNearestActAndShowsItsButtons()
    {
        var damper = Damper(0.27f);
        var mask = Add<Masktest>(); mask.scrollstate = damper; mask.Scale = 1;
        mask.rect = Add<RectTransform>(); mask.rectself = Add<RectTransform>();
        mask.rect.anchoredPosition = new Vector2(0, 10);
        var bezier = Add<SampleAnimation>(); bezier.rect = Add<RectTransform>(); bezier.t = 1; bezier.clickSwitch = 1;
        var fader = Add<scrollfader>(); fader.scroller = damper; fader.bezier = bezier; fader.image = Add<Image>();
        fader.rect = Add<RectTransform>(); fader.anim = Curve(0, 0, 1, 1); fader.curve = Curve(0, 5); fader.offset = 2;
        Release();
        // Both snap tests fit acts at 0, 0.1, 0.2, 0.3 and 0.4 for buttons 0 to 4. In this test
        // 0.27 goes to 0.3 (index 3), and in the next test 0.8 is held at the last act, 0.4.
        Assert.Equal(0.3f, damper.scrollrect.verticalNormalizedPosition, 3);
        Assert.Equal(new[] { false, false, false, true, false }, System.Array.ConvertAll(damper.buttons, b => b.activeSelf));
        Assert.True(damper.buttons2[3].activeSelf);
        Assert.Equal(1307, mask.Offset);
        // The expected y of 1317 is the offset 1307 plus the 10 given to mask.rect's anchored y.
        Assert.Equal(1317, mask.rectself.anchoredPosition.y);
        // The expected alpha equals the snapped position 0.3, and anim is the curve from (0, 0) to
        // (1, 1).
        Assert.Equal(0.3f, fader.image.color.a, 3);
        // The expected x of 7 equals the offset 2 plus the 5 given in fader.curve.
        Assert.Equal(7, fader.rect.transform.localPosition.x);
    }

    [Fact]
    public void ScrollPastTheLastActStopsAtTheFifth()
    {
        var damper = Damper(0.8f);
        Release();
        Assert.Equal(0.4f, damper.scrollrect.verticalNormalizedPosition, 3);
        Assert.True(damper.buttons[4].activeSelf);
    }

    [Fact]
    public void HeldScrollDoesNotSnap()
    {
        var damper = Damper(0.27f);
        Host.MouseDown(Vector3.zero);
        Play(30);
        // While the mouse stays down nothing may move the position, so exact equality is asserted
        // after 30 frames.
        Assert.Equal(0.27f, damper.scrollrect.verticalNormalizedPosition);
    }

    [Fact]
    public void MaskBandsShareEdgesAndTheLaterWins()
    {
        var damper = Damper(0.1f);
        damper.enabled = false;
        // With the damper disabled, state is held at 0.1, which lies on the edge two mask bands
        // share. The expected 405 is the later band's offset.
        damper.state = 0.1f;
        var mask = Add<Masktest>(); mask.scrollstate = damper;
        mask.rect = Add<RectTransform>(); mask.rectself = Add<RectTransform>();
        Play(1);
        Assert.Equal(405, mask.Offset);
    }

    [Fact]
    public void SlidingInFadesByTheSlideCurve()
    {
        var bezier = Add<SampleAnimation>(); bezier.rect = Add<RectTransform>(); bezier.curve = Curve(0, 0);
        var fader = Add<scrollfader>(); fader.scroller = Damper(0); fader.bezier = bezier; fader.image = Add<Image>();
        fader.rect = Add<RectTransform>(); fader.curveFade = Curve(0, 0, 1, 1); fader.anim = Curve(0, 1);
        // bezier is disabled so its t stays at 0.5 for the frame. With curveFade running from (0,
        // 0) to (1, 1), the expected alpha is 0.5.
        bezier.t = 0.5f; bezier.enabled = false;
        Play(1);
        Assert.Equal(0.5f, fader.image.color.a, 3);
    }

    [Fact]
    public void PressedActTintsAndShrinksUntilCancelled()
    {
        var act = Add<actSelector>(); act.image = Add<Image>(); act.coloring = Color.black;
        act.MouseDown();
        Play(1, 0.0625f);
        Assert.Equal(0.5f, act.image.color.r, 3);
        Assert.Equal(0.4f, act.transform.localScale.x);
        Play(2, 0.0625f);
        act.Cancel();
        Play(2, 0.0625f);
        Assert.Equal(1, act.image.color.r);
        // After Cancel the colour returns to 1, but the scale is expected at 0.5, not 1.
        Assert.Equal(0.5f, act.transform.localScale.x);
    }

    [Fact]
    public void HighlighterMovesToTheOnToggleAndTheSecondWins()
    {
        var light = Wire(Add<highlighter>()); light.one = Add<Toggle>(); light.two = Add<Toggle>();
        light.one.isOn = true;
        Play(60, 0.5f);
        Assert.Equal(100, light.pos, 1);
        // one stays on, so the expected 300 shows that two takes priority when both toggles are
        // on.
        light.two.isOn = true;
        Play(2, 0.5f);
        Assert.Equal(300, light.pos, 1);
    }
}

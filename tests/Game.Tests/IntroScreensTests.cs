/*
 * Builds the intro's objects by hand, then advances frames and checks positions, fades, button
 * states and the active build index against worked values. Wire gives unset GameObject fields
 * their own objects, and Curve turns time and value pairs into animation curves. The first test
 * follows the whole path from Begin to loading build index 1 in one scene. The later tests each
 * isolate one piece: the waiting toggle, the timed fade, a late-added fade, the loading wheel and
 * the flying build checker.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The intro screens animate, fade and load the first scene.</summary>
public class IntroScreensTests : Scene
{
    [Fact]
    public void IntroAnimatesFadesAndLoadsTheFirstSceneWhenToggled()
    {
        var ui = Obj("UI"); ui.SetActive(false);
        var checker = Add<BuildChecker>();
        checker.UI = ui;
        // Wire fills startButton, button1 and button2 here, before Begin reads them.
        var intro = Wire(Add<IntroAnimation>());
        intro.button1Render = Add<Image>(); intro.button2Render = Add<Image>();
        intro.text1 = Add<Image>(); intro.text2 = Add<Image>(); intro.sprite = Add<Image>();
        intro.butt1 = Add<Button>(); intro.butt2 = Add<Button>();
        intro.butt1.interactable = intro.butt2.interactable = false;
        // Each curve runs over 1 s. Move goes 0 to 30, fade 0 to 1 and scale 1 to 2, so 0.6 s
        // gives 18, 0.6 and 1.6.
        intro.curveMove = Curve(0, 0, 1, 30); intro.curveFade = Curve(0, 0, 1, 1); intro.curveScale = Curve(0, 1, 1, 2);
        intro.Offset = 10; intro.Multiplier = 2;
        var introduction = Add<Introduction>();
        introduction.image = Add<Image>(); introduction.image.color = Color.clear;
        introduction.button = Add<Toggle>();
        var fade = Add<FadeInUI>();
        fade.image = Add<Image>(); fade.image.color = Color.clear;

        intro.Begin();
        // Thirty frames of the default 0.02 s make 0.6 s, the time behind every expected value
        // below.
        Play(30);
        Assert.True(ui.activeSelf);
        Assert.False(intro.startButton.activeSelf);
        Assert.Equal(18, intro.button1.transform.localPosition.x, 2);
        Assert.Equal(-18, intro.button2.transform.localPosition.x, 2);
        // The expected values add Offset 10 and then multiply by Multiplier 2.
        Assert.Equal((-6 + 10) * 2, intro.text1.transform.localPosition.x, 2);
        Assert.Equal((6 + 10) * 2, intro.text2.transform.localPosition.x, 2);
        Assert.Equal(0.6f, intro.sprite.color.a, 2);
        Assert.Equal(1.6f, intro.button2.transform.localScale.y, 2);
        Assert.False(intro.butt1.interactable);
        Assert.Equal(0.19f, fade.image.color.a, 2);
        // After 52 frames (1.04 s), past the curves' last key, both buttons are expected to be
        // interactable.
        Play(22);
        Assert.True(intro.butt1.interactable && intro.butt2.interactable);

        introduction.button.isOn = true;
        // Four 0.1 s frames leave the image at 0.9375, just short of opaque, with build index 0
        // still active. The next frame brings the load.
        Play(4, 0.1f);
        Assert.Equal(0.9375f, introduction.image.color.a, 3);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Play(1, 0.1f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void IntroductionWaitsForItsToggle()
    {
        var introduction = Add<Introduction>();
        introduction.image = Add<Image>(); introduction.image.color = Color.clear;
        introduction.button = Add<Toggle>();
        // Two seconds pass with the toggle left off, and the image must stay clear.
        Play(20, 0.1f);
        Assert.Equal(0, introduction.image.color.a);
    }

    [Fact]
    public void AdvancedFadeFadesInHoldsTwoSecondsThenFadesOut()
    {
        var fade = Add<AdvancedFadeUI>();
        fade.spriteObject = Add<Image>();
        fade.spriteObject.color = Color.clear;
        // Play times add up: alpha 0.5 at 0.5 s, full at 2.5 s, between half and full at 3.6 s,
        // and clear at 5.1 s.
        Play(5, 0.1f);
        Assert.Equal(0.5f, fade.spriteObject.color.a, 2);
        Play(20, 0.1f);
        Assert.Equal(1, fade.spriteObject.color.a);
        Play(11, 0.1f);
        Assert.True(fade.spriteObject.color.a > 0.5f && fade.spriteObject.color.a < 1);
        Play(15, 0.1f);
        Assert.Equal(0, fade.spriteObject.color.a);
    }

    [Fact]
    public void FadeInCountsFromItsOwnStart()
    {
        // The 1.5 s played before the fade is added must not count. After 1 s of its own it
        // reaches 1/6, and 2.5 s later it is full.
        Play(3, 0.5f);
        var fade = Add<FadeInUI>();
        fade.image = Add<Image>(); fade.image.color = Color.clear;
        Play(2, 0.5f);
        Assert.Equal(1f / 6, fade.image.color.a, 3);
        Play(5, 0.5f);
        Assert.True(fade.image.color.a >= 1);
    }

    [Fact]
    public void LoadingWheelTurnsWithTimeAndLoadsTheFirstScene()
    {
        Play(5, 0.5f);
        var wheel = Add<loadingWheel>();
        // The wheel is added after 2.5 s of play. One 0.5 s frame later its z angle is expected at
        // 3, and build index 1 is loaded.
        Play(1, 0.5f);
        Assert.Equal(3, wheel.transform.localEulerAngles.z, 3);
        Assert.Equal(1, wheel.async.progress);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void FlyingBuildCheckerTurnsOnUIAndLetterbox()
    {
        // Wire creates the UI and letterBox objects that are switched off on the next line.
        var checker = Wire(Add<BuildCheckerFly>());
        checker.UI.SetActive(false); checker.letterBox.SetActive(false);
        Play(1);
        Assert.True(checker.UI.activeSelf && checker.letterBox.activeSelf);
    }
}

/*
 * Checks UI helpers that copy or scale another RectTransform's position, follow the Driver value,
 * or track the pointer while held, and checks the Tandem press flags. Most expected values are
 * worked from a source rect at (5, 100) and a driver value of 0.5.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>UI pieces follow another rect, the driver, the pointer or the touch.</summary>
public class FollowingUITests : Scene
{
    [Fact]
    public void UiPiecesFollowTheirSourceRectAndTheDriver()
    {
        var source = Add<RectTransform>("Source");
        var radial = Add<radial>(); radial.rect = source; radial.rectself = Add<RectTransform>(); radial.Scale = 0.5f; radial.Offset = 10;
        var multiply = Add<UImultiply>(); multiply.rect = source; multiply.rectself = Add<RectTransform>(); multiply.speed = 2; multiply.o = 1;
        var arrow = Add<ArrowMask1>(); arrow.rect = source; arrow.m = 3; arrow.o = -1;
        // A disabled driver gets no Update calls, so its value stays at 0.5.
        var driver = Add<Driver>(); driver.enabled = false; driver.driverValue = 0.5f;
        var parallax = Add<UIParallax>(); parallax.driver = driver; parallax.frame = Add<RectTransform>(); parallax.speed = 2; parallax.o = 100;
        var splash = Add<SplashSlider>(); splash.frame = Add<RectTransform>(); splash.o = 42;
        splash.frame.position = new Vector3(7, 8, 0);
        var loader = Add<ButtonLoader>(); loader.driver = driver; loader.image = Add<Image>(); loader.lerp = 0.1f;
        source.anchoredPosition = new Vector2(5, 100);
        Play(1);
        // From source y 100: radial gives 100 × 0.5 + 10 = 60, multiply gives 100 × 2 + 1 = 201,
        // and arrow gives 100 × 3 − 1 = 299.
        Assert.Equal(60, radial.rectself.anchoredPosition.y);
        Assert.Equal(201, multiply.rectself.anchoredPosition.y);
        Assert.Equal(299, arrow.transform.localPosition.y);
        Assert.Equal(900, parallax.frame.localPosition.x);
        Assert.Equal(0.5f, parallax.drive);
        // splash sets x to its o of 42 and keeps y 8.
        Assert.Equal(new Vector3(42, 8, 0), splash.frame.position);
        Assert.Equal(0.6f, loader.image.fillAmount, 4);
        Assert.Equal(1.6f, loader.image.color.a, 4);
    }

    [Fact]
    public void TouchTracksThePointerWhileHeldAndShowsTheStoryFill()
    {
        var timeline = Timeline();
        var touch = Add<Touch>(); touch.image = Add<Image>(); touch.image.color = Color.clear;
        touch.editor = timeline; touch.rb2d = Add<Rigidbody2D>(); touch.scroller = Add<ScrollRect>();
        touch.scroller.velocity = new Vector2(3, 4);
        At(timeline, 100);
        touch.PointerDown();
        Host.MouseMove(new Vector3(300, 200, 0));
        Play(10);
        // At story time 100 the fill reads 0.5.
        Assert.Equal(0.5f, touch.image.fillAmount);
        Assert.Equal(new Vector3(300, 200, 0), touch.transform.position);
        // The scroller's velocity (3, 4) is copied onto the 2D body.
        Assert.Equal(new Vector2(3, 4), touch.rb2d.velocity);
        Assert.True(touch.image.color.a > 0.5f);
        touch.PointerUp();
        Host.MouseMove(new Vector3(500, 500, 0));
        Play(20);
        // After release the piece stays where the pointer was while held, and the image fades out.
        Assert.Equal(new Vector3(300, 200, 0), touch.transform.position);
        Assert.True(touch.image.color.a < 0.01f);
    }

    [Fact]
    public void TandemFlagsHoldOnlyWhilePressed()
    {
        var tandem = Add<Tandem>();
        tandem.Left(); tandem.Right();
        Assert.True(tandem.frog && tandem.rabbit);
        // Each flag clears only on its own up call.
        tandem.LeftUP();
        Assert.False(tandem.frog);
        Assert.True(tandem.rabbit);
        tandem.RightUP();
        Assert.False(tandem.rabbit);
    }
}

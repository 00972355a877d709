/*
 * Checks components that fade, tint and reveal things against a story clock: the editorTwo
 * timeline for sprites and text, and the act from Act for the screen fade and the sun. Each test
 * moves its clock with At or by setting runtime, then compares the values reached with numbers
 * worked from each start time, speed and curve.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Sprites, texts, the screen and the sun fade and tint as the story time passes.</summary>
public class FadingOnTimelineTests : Scene
{
    static T Sprite<T>(editorTwo timeline) where T : Component, new()
    {
        var c = Add<T>();
        c.gameObject.AddComponent<SpriteRenderer>();
        // If T has no public field named editor, GetField returns null and the SetValue call
        // fails, so every T used here must declare one.
        typeof(T).GetField("editor").SetValue(c, timeline);
        return c;
    }

    static float Alpha(Component c) => c.GetComponent<SpriteRenderer>().color.a;

    [Fact]
    public void ScrollingFadesAndTintsWhatTheTimelineNames()
    {
        var timeline = Timeline();
        var tint = Sprite<ColorChange>(timeline); tint.startTime = 10; tint.speed = 10; tint.color1 = Color.black; tint.color2 = Color.white;
        var fadeOut = Sprite<spriteFadeOut>(timeline); fadeOut.startTime = 10; fadeOut.speed = 10;
        var fadeOn = Sprite<SpriteFadeOn>(timeline); fadeOn.startTime = 10; fadeOn.speed = 10;
        var writing = Sprite<WritingFader>(timeline); writing.startTime = 10; writing.duration = 20;
        var ui = Add<WritingFaderUI>(); ui.gameObject.AddComponent<Image>(); ui.gameObject.AddComponent<RectTransform>();
        ui.editor = timeline; ui.startTime = 10; ui.duration = 20; ui.m = 100; ui.curve = Curve(0, 0, 100, 1);
        var text = Add<editorText>(); text.editor = timeline; text.fadeIn = new float[] { 5, 10, 100 };
        text.words = new[] { "a", "b", "c" };
        text.textMesh = new[] { Add<TextMesh>(), Add<TextMesh>(), Add<TextMesh>() };
        text.textObject = new[] { Obj(), Obj(), Obj() };
        text.curve = new[] { Curve(0, 0), Curve(0, 0), Curve(0, 0, 10, 1) };
        text.textColor = new Material();
        var line = Add<textFadeIn>(); line.runtime = timeline; line.text = text; line.mesh = Add<TextMesh>(); line.curve = Curve(-100, 0, 0, 1);
        var act = Act(250);
        var movie = Wire(Add<ScreenFadeMovie>()); movie.editor = act; movie.playMovieBegin = 100;
        movie.screenFader = Add<Image>(); movie.curve = Curve(0, 0, 1, 1);
        var sun = Wire(Add<SceneEditor>()); sun.editor = act; sun.suncomp = Add<Light>();
        sun.gradient = Blend(Color.black, Color.white); sun.sunFrom = 0; sun.sunTo = 80;

        At(timeline, 15, 2);
        // At 15, five time units past start 10 with speed 10, the tint and both fades are expected
        // halfway, at 0.5.
        Assert.Equal(0.5f, tint.GetComponent<SpriteRenderer>().color.r, 3);
        Assert.Equal(0.5f, Alpha(fadeOut), 3);
        Assert.Equal(0.5f, Alpha(fadeOn), 3);
        // WritingFader is still fully shown at 15, because its fade comes only in the last fifth
        // of its 20-unit span.
        Assert.Equal(1, Alpha(writing), 3);
        Assert.Equal(25, ui.transform.position.x, 3);
        Assert.Equal(0.25f, ui.GetComponent<Image>().color.a, 3);
        // Of the fade-in times 5, 10 and 100, time 15 has passed two, so show is 2. The mesh at
        // index 2 holds word c, and only textObject[1] is active.
        Assert.Equal(2, text.show);
        Assert.Equal("c", text.textMesh[2].text);
        Assert.Equal(0.5f, text.textColor.color.a, 3);
        Assert.True(text.textObject[1].activeSelf && !text.textObject[0].activeSelf);
        Assert.Equal(0.15f, line.mesh.color.a, 3);
        // A colour value of 0.5 puts the gradient, the ambient intensity and the sun angle at
        // half. 40 is halfway from sunFrom 0 to sunTo 80.
        Assert.Equal(0.5f, sun.coloreval, 3);
        Assert.Equal(0.5f, sun.suncomp.color.g, 3);
        Assert.Equal(0.5f, RenderSettings.ambientIntensity, 3);
        Assert.Equal(40, sun.theSun.transform.eulerAngles.x, 2);
        Assert.Equal(0.12f, movie.screenFader.color.a, 3);
        // The movie object stays inactive while the screen is still fading; fifteen more frames
        // switch it on.
        Assert.False(movie.movie.activeSelf);
        Play(15);
        Assert.True(movie.movie.activeSelf);
    }

    [Fact]
    public void WritingFadesOutOverTheLastFifthOfItsSpan()
    {
        var timeline = Timeline();
        var writing = Sprite<WritingFader>(timeline); writing.startTime = 10; writing.duration = 20;
        // The span runs from 10 to 30, so its last fifth is 26 to 30. At 28 the fade is halfway
        // down, giving alpha 0.5.
        At(timeline, 28, 2);
        Assert.Equal(0.5f, Alpha(writing), 3);
    }

    [Fact]
    public void MovieFadeStartsOverWhenTheStoryGoesBack()
    {
        var act = Act(250);
        var movie = Wire(Add<ScreenFadeMovie>()); movie.editor = act; movie.playMovieBegin = 100;
        movie.screenFader = Add<Image>(); movie.curve = Curve(0, 0, 1, 1);
        Play(20);
        // Moving the act back to 100, the movie's begin time, clears playMovie.
        act.runtime = 100;
        Play(1);
        Assert.False(movie.playMovie);
        act.runtime = 250;
        Play(1);
        // On coming back to 250 the fade starts over from a low alpha of 0.06, and the movie is
        // hidden again.
        Assert.Equal(0.06f, movie.screenFader.color.a, 3);
        Assert.False(movie.movie.activeSelf);
    }

    [Fact]
    public void TextBeforeItsFirstFadeInTimeFadesFromTheStart()
    {
        var timeline = Timeline();
        var text = Add<editorText>(); text.editor = timeline; text.fadeIn = new float[] { 5, 100 };
        text.words = new[] { "a", "b" }; text.textMesh = new[] { Add<TextMesh>(), Add<TextMesh>() };
        text.textObject = new[] { Obj(), Obj() }; text.curve = new[] { Curve(0, 0, 10, 1), Curve(0, 0) };
        text.textColor = new Material();
        // Time 2 comes before the first fade-in at 5, yet the first word shows, with alpha 0.2
        // read off its 0-to-1-over-10 curve.
        At(timeline, 2);
        Assert.Equal("a", text.textMesh[0].text);
        Assert.Equal(0.2f, text.textColor.color.a, 3);
    }
}

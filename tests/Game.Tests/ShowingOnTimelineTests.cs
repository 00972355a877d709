/*
 * Checks that timeline-bound components show and hide objects, scripts, music and text lines from
 * the timeline's current position. Each test ties its components to one timeline, moves it with
 * At, then asserts activeSelf or enabled flags. The first test goes to 12 and then back to 2, so
 * states must follow the current time rather than latch. The other tests pin the edges: an enabler
 * is off at exactly its own time while a disabler is still on, intervals exclude both ends, and
 * text lines hold their state before the first key.
 */
using UnityEngine;
using Xunit;

/// <summary>Objects, scripts, texts and music show and hide as the story time passes them.</summary>
public class ShowingOnTimelineTests : Scene
{
    [Fact]
    public void ScrollingShowsAndHidesWhatTheTimelineNames()
    {
        var timeline = Timeline();
        var enabler = Wire(Add<Enabler>()); enabler.editor = timeline; enabler.enable = 10;
        var disabler = Wire(Add<Disabler>()); disabler.editor = timeline; disabler.enable = 10;
        // IO1 spans 5 to 15 and so covers 12; obj2's IO2 is left unset here and is expected off.
        var both = Wire(Add<enableDisable>()); both.editor = timeline; both.IO1 = new Vector2(5, 15);
        var scripts = Wire(Add<enableDisableScripts>()); scripts.editor = timeline; scripts.IO6 = new Vector2(5, 15);
        // The whale component is not passed through Wire, and its obj1 is an ObjectMover, so the
        // test checks the mover's enabled flag and its GameObject's activeSelf separately.
        var whale = Add<enableDisableWhaleAbove>(); whale.editor = timeline; whale.IO1 = new Vector2(5, 15);
        whale.obj1 = Add<ObjectMover>();
        var music = Wire(Add<AUDIO>()); music.runtime = timeline;
        // Cues at 5 and 20 mean that at 12 only the first has passed; the three cues at 99 stay
        // out of reach in this test.
        music.beginMusicOne = 5; music.beginMusicTwo = 20; music.beginMusicThree = music.beginMusicFour = music.beginMusicFive = 99;
        // The music objects start inactive, so musicOne being active at 12 shows that the
        // component turned it on.
        foreach (var m in new[] { music.musicOne, music.musicTwo, music.musicThree }) m.SetActive(false);
        // With keys 0, 10 and 20, time 12 is past key 10, so only line1 is expected on; at time 2
        // only line0 is.
        var text = Add<textEditor>(); text.editor = timeline; text.fadeIn = new float[] { 0, 10, 20 };
        text.textObject = new[] { Obj("line0"), Obj("line1"), Obj("line2") };

        At(timeline, 12);
        Assert.True(enabler.obj.activeSelf);
        Assert.False(disabler.obj.activeSelf);
        Assert.True(both.obj1.activeSelf);
        Assert.False(both.obj2.activeSelf);
        Assert.True(scripts.obj6.activeSelf);
        Assert.True(whale.obj1.enabled && whale.obj1.gameObject.activeSelf);
        Assert.True(music.musicOne.activeSelf);
        Assert.False(music.musicTwo.activeSelf);
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(text.textObject, o => o.activeSelf));

        At(timeline, 2);
        Assert.False(enabler.obj.activeSelf);
        Assert.True(disabler.obj.activeSelf);
        Assert.False(both.obj1.activeSelf);
        Assert.False(scripts.obj6.activeSelf);
        Assert.False(whale.obj1.enabled);
        // Going back before 5 disables the mover component but leaves its GameObject active.
        Assert.True(whale.obj1.gameObject.activeSelf);
        // musicOne stays on at 2 even though its cue is at 5, so music is not switched back off
        // when scrolling before its cue.
        Assert.True(music.musicOne.activeSelf);
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(text.textObject, o => o.activeSelf));
    }

    [Fact]
    public void AtTheirOwnTimeEnablerIsOffAndDisablerStillOn()
    {
        var timeline = Timeline();
        var enabler = Wire(Add<Enabler>()); enabler.editor = timeline; enabler.enable = 10;
        var disabler = Wire(Add<Disabler>()); disabler.editor = timeline; disabler.enable = 10;
        At(timeline, 10);
        Assert.False(enabler.obj.activeSelf);
        Assert.True(disabler.obj.activeSelf);
    }

    [Fact]
    public void IntervalsAreOpenAtBothEnds()
    {
        var timeline = Timeline();
        var both = Wire(Add<enableDisable>()); both.editor = timeline;
        both.IO1 = new Vector2(5, 15); both.IO2 = new Vector2(0, 5);
        var scripts = Wire(Add<enableDisableScripts>()); scripts.editor = timeline; scripts.IO1 = new Vector2(5, 15);
        var whale = Add<enableDisableWhaleAbove>(); whale.editor = timeline; whale.IO1 = new Vector2(5, 15);
        whale.obj1 = Add<ObjectMover>();
        // IO2 ends at 5 and IO1 starts at 5, so at exactly 5 neither obj1 nor obj2 is shown.
        At(timeline, 5);
        Assert.False(both.obj1.activeSelf || both.obj2.activeSelf || scripts.obj1.activeSelf || whale.obj1.enabled);
        At(timeline, 15);
        Assert.False(both.obj1.activeSelf || scripts.obj1.activeSelf || whale.obj1.enabled);
    }

    [Fact]
    public void TextsKeepTheirStateBeforeTheFirstKeyAndStopPastTheLast()
    {
        var timeline = Timeline();
        var text = Add<textEditor>(); text.editor = timeline; text.fadeIn = new float[] { 3, 10 };
        text.textObject = new[] { Obj("line0"), Obj("line1") };
        // Time 1 is before the first key at 3, so both lines keep the active state they were
        // created with and show stays 0.
        At(timeline, 1);
        Assert.True(text.textObject[0].activeSelf && text.textObject[1].activeSelf);
        Assert.Equal(0, text.show);
        // Past the last key at 10, show stops at 2, the number of keys; line1 stays on and line0
        // off.
        At(timeline, 50);
        Assert.Equal(2, text.show);
        Assert.True(text.textObject[1].activeSelf);
        Assert.False(text.textObject[0].activeSelf);
    }
}

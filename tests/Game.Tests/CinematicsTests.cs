/*
 * Checks the letterbox bars and end text around cutscenes, and the objects the cinematic cameras
 * aim at. letterboxing is driven by its Event and NoFood calls and then stepped with Play. Each
 * cinema target is given its positions and ending flags, then checked for where it moves and how
 * it turns.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The letterbox opens and closes around the cinematics, and the cinema targets frame them.</summary>
public class CinematicsTests : Scene
{
    [Fact]
    public void LetterboxOpensOnTheEventAndClosesOnNoFoodWithTheEndText()
    {
        var box = Add<letterboxing>(); box.s = 1; box.f = 1;
        box.rectUpper = Add<RectTransform>(); box.rectLower = Add<RectTransform>();
        box.text = Add<Image>(); box.endText = Add<Image>(); box.endText.color = Color.clear;
        // After Event, five 0.1 steps take f from 1 to 0.5.
        box.Event();
        Play(5, 0.1f);
        Assert.Equal(0.5f, box.f, 3);
        Play(25, 0.1f);
        // After the further steps the bars have collapsed and the title text has faded out.
        Assert.True(box.rectUpper.localScale.y <= 0 && box.rectLower.localScale.y <= 0 && box.text.color.a <= 0);
        // A second Event leaves the end text hidden; only NoFood brings it in.
        box.Event();
        Play(3, 0.1f);
        Assert.Equal(0, box.endText.color.a);
        box.NoFood();
        Play(30, 0.1f);
        // After NoFood the bars are back at full height and the end text is fully shown.
        Assert.True(box.rectUpper.localScale.y >= 1 && box.endText.color.a >= 1);
    }

    [Fact]
    public void OpeningTargetLeadsTheCamelAndTheEndingSlidesAndTurns()
    {
        // With the camel at x 20 and offset 7, the target is expected 30 ahead of it at x 50 and
        // at height 7.
        var target = Add<CinemaTargetFlying2>(); target.camel = Obj("Camel", 20); target.offset = 7;
        Play(1);
        Assert.Equal(new Vector3(50, 7, 0), target.transform.position);
        target.endBeginingCinematic = true; target.endingCinematic = true; target.endPosition = new Vector3(100, 0, 0);
        Play(5, 0.1f);
        // The ending leaves x at 102.5, past the end position of 100. y bobs 5 × sin(time) about
        // 50, and the yaw is 290.
        Assert.Equal(102.5f, target.transform.position.x, 3);
        Assert.Equal(5 * Mathf.Sin(Time.time) + 50, target.transform.position.y, 3);
        Assert.Equal(290, target.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void LaterTargetsBobInPlaceUntilTheirEnding()
    {
        var three = Add<CinemaTargetFlying3>(); three.size = 2; three.speed = 1; three.offset = 10;
        var four = Add<CinemaTargetFlying4>(); four.endingCinematic = true; four.endPosition = new Vector3(100, 0, 0);
        three.transform.position = new Vector3(4, 0, 0);
        Play(10, 0.1f);
        // three keeps its x of 4 and bobs with amplitude size 2 around offset 10.
        Assert.Equal(new Vector3(4, 2 * Mathf.Sin(Time.time) + 10, 0), three.transform.position);
        // four ends at x 105 with yaw 290, the same as the ending of CinemaTargetFlying2.
        Assert.Equal(105, four.transform.position.x, 3);
        Assert.Equal(290, four.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void CinemaTargetHoldsItsInspectorPose()
    {
        var target = Add<CinemaTarget>(); target.pos = new Vector3(1, 2, 3); target.rot = new Vector3(0, 45, 0);
        target.transform.position = new Vector3(9, 9, 9);
        Play(1);
        // The transform was moved to (9, 9, 9), but pos overrides it within one frame.
        Assert.Equal(target.pos, target.transform.position);
        Assert.Equal(45, target.transform.eulerAngles.y, 3);
    }
}

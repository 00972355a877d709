/*
 * Checks FlyingEditor's modes across a level. The beginning cinematic waits for a press, and
 * flying runs until food runs out or the frog passes flyingEnd. The level then reloads or loads
 * nextFlyingSceneToLoad. Level wires an editor to the frog, camera and fader, and its listeners
 * count each event into the started, noFood and ending fields, so the tests can check how often
 * each one fired.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>A flying level opens, flies, ends for want of food or fades into the next level.</summary>
public class FlyingLevelTests : Scene
{
    int started, noFood, ending;

    FlyingEditor Level(Frog frog)
    {
        var editor = Add<FlyingEditor>("FlyingEditor");
        editor.frog = frog.gameObject; editor.frogS = frog;
        editor.cam = Add<Camera>("Camera"); editor.camTarget = Obj("CamTarget");
        editor.screenFader = Add<Image>(); editor.screenFader.color = Color.clear;
        editor.flyingEnd = 1000; editor.nextFlyingSceneToLoad = 9;
        editor.EndCinematicBeginningEVENT.AddListener(() => started++);
        editor.NoFoodEVENT.AddListener(() => noFood++);
        editor.BeginEndingEVENT.AddListener(() => ending++);
        return editor;
    }

    [Fact]
    public void TheFirstPressStartsFlyingAndRunningOutOfFoodReloadsTheLevel()
    {
        // Loading build index 3 first gives the reload a known index to return to.
        SceneManager.LoadScene(3);
        var frog = MakeFrog(0, 20); frog.bugs = 0.3f;
        var editor = Level(frog);
        Play(30, 0.1f);
        Assert.Equal(Mode.cinematicBeginning, editor.mode);
        Assert.Equal(0, noFood);
        frog.PointerDown();
        Play(2, 0.1f);
        Assert.Equal(Mode.flying, editor.mode);
        Assert.Equal(1, started);
        Assert.Equal(frog.transform.position.x, editor.frogX);

        // With 0.3 food, noFood is still 0 after 19 steps of 0.1 from the press and reaches 1 by
        // 22.
        Play(17, 0.1f);
        Assert.Equal(0, noFood);
        Play(3, 0.1f);
        Assert.Equal(1, noFood);
        // The fader is still clear when the event fires. Later the level at index 3 reloads and
        // the editor is destroyed, which Unity's bool conversion reports as false.
        Assert.Equal(0, editor.screenFader.color.a);
        Play(55, 0.1f);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.False(editor);
        Assert.Equal(1, started);
    }

    [Fact]
    public void EditingPinsFrogAndCameraToTheSlidersUntilSpace()
    {
        var frog = MakeFrog();
        var editor = Level(frog);
        // Sliders put the frog at (50, 10); the camera goes 7.4 above it and sits at z -41.
        editor.editing = true; editor.frogX = 50; editor.frogY = 10;
        Play(1);
        Assert.Equal(new Vector3(50, 10, 0), frog.transform.position);
        Assert.Equal(new Vector3(50, 17.4f, -41), editor.cam.transform.position);
        Assert.Equal(50, editor.camTarget.transform.position.x);
        Assert.True(Vector3.Dot(editor.cam.transform.rotation * Vector3.forward, (frog.transform.position - editor.cam.transform.position).normalized) > 0.999f);
        // Space ends editing, after which the frog moves off y 10.
        Host.KeyDown(KeyCode.Space);
        Play(10);
        Assert.False(editor.editing);
        Assert.NotEqual(10, frog.transform.position.y);
    }

    [Fact]
    public void PastTheEndItEndsButOnlyLoadsNearTheFrogsTarget()
    {
        // Starting at x 1001 is already past flyingEnd 1000, so the ending begins without any
        // press.
        var frog = MakeFrog(1001, 20);
        frog.targetEnd = Obj("End", 1100, 20);
        var editor = Level(frog);
        Play(100, 0.1f);
        Assert.Equal(Mode.cinematicEnding, editor.mode);
        Assert.Equal(1, ending);
        Assert.Equal(0, noFood);
        // While the end target is away the scene stays at index 0; once it sits on the frog, index
        // 9 loads.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        frog.targetEnd.transform.position = frog.transform.position;
        Play(100, 0.1f);
        Assert.Equal(9, SceneManager.GetActiveScene().buildIndex);
    }
}

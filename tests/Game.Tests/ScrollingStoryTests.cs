/*
 * Checks dragging and scrolling of the story camera: the timeline runtime moves with the pointer,
 * keeps going after release and settles. It also checks a pull back when the camera is left of 0.
 * Dragging adds DraggingScript to the timeline's object and shares its render camera. Drag feeds
 * pointer events one frame apart. The last tests cover cameraScrolltest and Dragging_Scene_01,
 * which grab a collider under the pointer, move it to the HERO layer, move it and then return it
 * to layer 0.
 */
using UnityEngine;
using Xunit;

/// <summary>Dragging scrolls the story's camera, with a throw and a pull back past 0.</summary>
public class ScrollingStoryTests : Scene
{
    /// <summary>
    /// The ray camera is placed at z −10 so that rays from it reach objects at z 0.
    /// </summary>
    static DraggingScript Dragging(editorTwo timeline)
    {
        var dragging = timeline.gameObject.AddComponent<DraggingScript>();
        dragging.renderCam = timeline.renderCam;
        dragging.rayCam = Add<Camera>("RayCam");
        dragging.rayCam.transform.position = new Vector3(0, 0, -10);
        return dragging;
    }

    /// <summary>
    /// Presses at fromX and then moves in equal steps, one step per frame. For 1500 to 300 over 6
    /// frames each step is 200 px. The extra frames before and after release let the move and the
    /// release each be read.
    /// </summary>
    static void Drag(float fromX, float toX, int frames)
    {
        Host.MouseDown(new Vector3(fromX, 540, 0));
        for (int i = 1; i <= frames; i++)
        {
            Play(1);
            Host.MouseMove(new Vector3(fromX + (toX - fromX) * i / frames, 540, 0));
        }
        Play(1);
        Host.MouseUp();
        Play(1);
    }

    [Fact]
    public void DraggingLeftScrollsTheStoryOnAndTheThrowCarriesIt()
    {
        var timeline = Timeline();
        Dragging(timeline);
        Drag(1500, 300, 6);
        // A left drag advances runtime past 5. The throw adds to it for a few frames, and by about
        // 100 frames it settles.
        float released = timeline.runtime;
        Assert.True(released > 5, $"runtime {released}");
        Play(3);
        Assert.True(timeline.runtime > released);
        Play(100);
        float rest = timeline.runtime;
        Play(10);
        Assert.Equal(rest, timeline.runtime, 3);
    }

    [Fact]
    public void TheTimelineStartsAtZero()
    {
        var editor = Add<editorTwo>();
        editor.renderCam = editor.transform;
        editor.renderCam.position = new Vector3(40, 2, -10);
        // The camera is put at x 40 and y 2. The first frame resets runtime to 0 and keeps y,
        // which is the start the Timeline helper relies on.
        Play(1);
        Assert.Equal(0, editor.runtime);
        Assert.Equal(2, editor.renderCam.position.y);
    }

    [Fact]
    public void PauseSwitchBlocksNewDrags()
    {
        var timeline = Timeline();
        var dragging = Dragging(timeline);
        // A first PauseSwitch blocks the drag, and a second one restores dragging.
        dragging.PauseSwitch();
        Drag(1500, 300, 6);
        Assert.False(dragging.dragging);
        Assert.Equal(0, timeline.runtime);
        dragging.PauseSwitch();
        Drag(1500, 300, 6);
        Assert.True(timeline.runtime > 5);
    }

    [Fact]
    public void PastZeroTheCameraIsPulledBack()
    {
        var timeline = Timeline();
        var dragging = Dragging(timeline);
        // A control value of −20 puts the camera left of 0, and the following frames pull it back
        // toward 0.
        dragging.control = -20;
        Play(2);
        float x = timeline.renderCam.position.x;
        Play(5);
        Assert.True(x < 0 && timeline.renderCam.position.x > x);
    }

    [Fact]
    public void ScrollTestGrabsTheColliderUnderThePointerAndDragsTheCamera()
    {
        var scroll = Add<cameraScrolltest>();
        scroll.renderCam = Add<Camera>("RenderCam");
        scroll.rayCam = Add<Camera>("RayCam");
        scroll.rayCam.transform.position = new Vector3(0, 0, -10);
        // The mask admits only the HERO layer, which the grabbed backdrop is moved onto.
        scroll.mask = 1 << LayerMask.NameToLayer("HERO");
        var backdrop = Obj("Backdrop");
        backdrop.AddComponent<Collider>();
        backdrop.transform.localScale = new Vector3(1000, 1000, 1);
        Host.MouseDown(new Vector3(960, 540, 0));
        Play(1);
        Assert.Equal(LayerMask.NameToLayer("HERO"), backdrop.layer);
        Host.MouseMove(new Vector3(760, 540, 0));
        Play(1);
        float moved = scroll.renderCam.transform.position.x;
        var pointer = scroll.rayCam.ScreenToWorldPoint(new Vector3(760, 540, 9.5f)).x;
        // Moving the pointer 200 px left shifts the render camera by the negative of that point's
        // world x at depth 9.5.
        Assert.Equal(-pointer, moved, 1);
        Host.MouseUp();
        Play(1);
        Assert.Equal(0, backdrop.layer);
        // After release the layer returns to 0 and the throw carries the camera further right. It
        // then stays still, and the ray camera keeps the same x.
        Play(40);
        float thrown = scroll.renderCam.transform.position.x;
        Play(5);
        Assert.True(thrown > moved);
        Assert.Equal(thrown, scroll.renderCam.transform.position.x, 3);
        Assert.Equal(thrown, scroll.rayCam.transform.position.x, 3);
    }

    [Fact]
    public void SceneDragMovesThisObjectWithThePointerAndThrowsIt()
    {
        var cam = Add<Camera>("Main Camera");
        cam.gameObject.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        var hero = Add<Dragging_Scene_01>("Hero");
        hero.gameObject.AddComponent<Collider>();
        hero.transform.localScale = new Vector3(1000, 1000, 1);
        // −1 selects every layer for the grab.
        hero.mask = -1;
        hero.speed = 50;
        Host.MouseDown(new Vector3(960, 540, 0));
        Play(1);
        Assert.Equal(LayerMask.NameToLayer("HERO"), hero.gameObject.layer);
        Host.MouseMove(new Vector3(1160, 540, 0));
        Play(1);
        float x = hero.transform.position.x;
        Assert.Equal(cam.ScreenToWorldPoint(new Vector3(1160, 540, 9.5f)).x, x, 1);
        Host.MouseUp();
        Play(1);
        Assert.Equal(0, hero.gameObject.layer);
        // The released object keeps moving right past where the pointer left it.
        Assert.True(hero.transform.position.x > x);
    }

    [Fact]
    public void APressOnNothingGrabsNothingAndItsReleaseIsQuiet()
    {
        // Error output is captured so the test can require that a press and release over empty
        // space write nothing to it.
        var errors = new System.IO.StringWriter(); var stderr = System.Console.Error; System.Console.SetError(errors);
        var cam = Add<Camera>("Main Camera"); cam.gameObject.tag = "MainCamera";
        var hero = Add<Dragging_Scene_01>("Hero"); hero.speed = 50;
        var scroll = Add<cameraScrolltest>(); scroll.renderCam = scroll.rayCam = cam;
        Host.MouseDown(new Vector3(960, 540, 0));
        Play(1);
        Host.MouseUp();
        Play(1);
        System.Console.SetError(stderr);
        Assert.False(hero.drag || scroll.drag);
        Assert.Empty(errors.ToString());
    }
}

/*
 * Checks that pausing eases the clock down to 0.0001 and slides the drawer and panels out, then
 * brings everything back on resume. SampleAnimation gives a 0 to 200 slide over 1 s. The other
 * components read it or follow a Toggle. The tests play 0.1 s frames and compare against values
 * worked from those times.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Pausing slows the clock nearly to a stop and slides the drawer and panels out.</summary>
public class PauseTests : Scene
{
    [Fact]
    public void PauseButtonSlowsTheClockAndSlidesTheDrawerOutAndBack()
    {
        var bezier = Add<SampleAnimation>(); bezier.rect = Add<RectTransform>(); bezier.curve = Curve(0, 0, 1, 200);
        var pause = Wire(Add<ToggleTimeScale>()); pause.bezier = bezier;
        var lerper = Add<drawerLerper>(); lerper.bezier = bezier; lerper.curve = Curve(0, 0, 1, 1);
        pause.drawer.SetActive(false);
        // Both clicks are needed: the first starts the slide, and the second starts the clock
        // easing and shows the drawer.
        bezier.MouseClick(); pause.MouseClick();
        Play(3, 0.1f);
        Assert.True(pause.drawer.activeSelf);
        Assert.Equal(Mathf.Lerp(1, 0.0001f, 0.6f), Time.timeScale, 4);
        // 60 = 200 × 0.3 s on the slide curve. The lerper's identity curve gives the same 60 as
        // its scale.
        Assert.Equal(60, bezier.rect.position.x, 2);
        Assert.Equal(60, lerper.transform.localScale.x, 2);
        Play(10, 0.1f);
        Assert.Equal(0.0001f, Time.timeScale, 6);
        // By 1.3 s the clock has settled at 0.0001 and the slide at its end, 200.
        Assert.Equal(200, bezier.rect.position.x);

        bezier.MouseClick(); pause.MouseClick();
        // Closing takes 2.9 s to bring the slide back to 0 while the drawer stays shown. By 3.2 s
        // the clock is at 1 and the drawer is hidden.
        Play(29, 0.1f);
        Assert.True(pause.drawer.activeSelf);
        Assert.Equal(0, bezier.rect.position.x);
        Play(3, 0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.drawer.activeSelf);
    }

    [Fact]
    public void DrawerReversesAtOnceAfterOverrunning()
    {
        var bezier = Add<SampleAnimation>(); bezier.rect = Add<RectTransform>(); bezier.curve = Curve(0, 0, 1, 200);
        bezier.MouseClick();
        Play(30, 0.1f);
        bezier.MouseClick();
        Play(1, 0.1f);
        // The slide has run 3 s, long past its 1 s end. One frame after the reverse click it is at
        // 180 = 200 − 200 × 0.1, so the overrun is not replayed.
        Assert.Equal(180, bezier.rect.position.x, 2);
    }

    [Fact]
    public void PauseToggleOffOpensTheDrawerAndStopsTheClock()
    {
        var toggle = Add<Toggle>("PauseToggle");
        // UIPauseToggle is added beside the Toggle, and the Same check below expects it to pick up
        // that Toggle itself.
        var pause = toggle.gameObject.AddComponent<UIPauseToggle>();
        pause.animator = Add<Animator>();
        toggle.isOn = true;
        Play(1);
        Assert.True(pause.animator.GetBool("Drawer"));
        Assert.Same(toggle, pause.toggle);
        toggle.isOn = false;
        // Switching the toggle off clears the Drawer flag and, after 0.6 s, stops the clock at
        // 0.0001. Switching it back on gives 0.5 after 1.5 s.
        Play(6, 0.1f);
        Assert.False(pause.animator.GetBool("Drawer"));
        Assert.Equal(0.0001f, Time.timeScale, 6);
        toggle.isOn = true;
        Play(15, 0.1f);
        Assert.Equal(0.5f, Time.timeScale, 3);
    }

    [Fact]
    public void PanelsEaseTowardTheirToggleOneFrameLate()
    {
        var toggle = Add<Toggle>();
        var slide = Add<RectTransform>("Drawer").gameObject.AddComponent<DrawerSlide>(); slide.toggle = toggle;
        var bounce = Add<PanelBounce>(); bounce.toggle = toggle; bounce.meshRend = Add<SkinnedMeshRenderer>();
        // Nothing moves in the first frame. The 240 slide and the 30 blend weight appear only in
        // the second frame, one frame late.
        Play(1, 0.1f);
        Assert.Equal(0, slide.rect.anchoredPosition.x);
        Assert.Equal(0, bounce.meshRend.GetBlendShapeWeight(0));
        Play(1, 0.1f);
        Assert.Equal(240, slide.rect.anchoredPosition.x, 2);
        Assert.Equal(30, bounce.meshRend.GetBlendShapeWeight(0), 2);
        toggle.isOn = true;
        Play(1, 0.1f);
        Assert.True(slide.rect.anchoredPosition.x > 240);
        // Four more seconds ease both panels back to 0 once the toggle is on.
        Play(40, 0.1f);
        Assert.Equal(0, slide.rect.anchoredPosition.x, 1);
        Assert.Equal(0, bounce.meshRend.GetBlendShapeWeight(0), 1);
    }

    [Fact]
    public void PauseSliderFollowsTheDriverWhileHeldAndEasesBackOnRelease()
    {
        var slider = Add<RectTransform>("Slider").gameObject.AddComponent<UIPauseSlider>();
        slider.clicked = slider.leftOrRight = true;
        slider.driverLerps = 0.5f;
        // While held, the slider is expected at −60 after two frames.
        Play(2);
        Assert.Equal(-60, slider.rect.anchoredPosition.x);
        Host.MouseUp();
        Play(26);
        // After release, 26 frames ease it to −30, which is −60 scaled by driverLerps 0.5.
        Assert.Equal(-30, slider.rect.anchoredPosition.x, 3);
        // A new press must set clicked again.
        Host.MouseDown(Vector3.zero);
        Play(1);
        Assert.True(slider.clicked);
    }
}

/*
 * Drives the main menu through its fade-in, a mode choice and the fade-out that loads an act's
 * build index. Menu builds the shared UISceneLoader and its fader for each test. Reflection lets
 * one theory call each button method by name. The static choiceMode flag is shared across objects,
 * and the Scene base resets it to false around every test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu fades in, chooses the mode and fades out into the chosen act.</summary>
public class MainMenuTests : Scene
{
    /// <summary>
    /// Builds the loader on an object named Menu, with an Image named Fader as its screen fader.
    /// </summary>
    static UISceneLoader Menu()
    {
        var menu = Add<UISceneLoader>("Menu");
        menu.screenfader = Add<Image>("Fader");
        return menu;
    }

    [Fact]
    public void MenuFadesInChoosesFlyingAndFadesIntoTheFlyingAct()
    {
        var menu = Menu();
        menu.t1 = 1;
        var mode = Add<TalratorMode>();
        var flip = Add<ChoiceModeTextFlip>();
        flip.image = Add<Image>();
        flip.flyImage = new Sprite(); flip.storyImage = new Sprite();
        // After 0.2 s the fader is at 0.4, and by 0.5 s it is fully clear.
        Play(2, 0.1f);
        Assert.Equal(0.4f, menu.screenfader.color.a, 3);
        Play(3, 0.1f);
        Assert.True(menu.screenfader.color.a <= 0);
        Assert.Same(flip.storyImage, flip.image.sprite);

        mode.FlyingMode();
        menu.Fly();
        // The clock is stopped before these frames. The fader (0.9), the listener volume (0.4) and
        // the later load are still expected to move.
        Time.timeScale = 0;
        Play(3, 0.1f);
        Assert.True(menu.flyingMode);
        Assert.Same(flip.flyImage, flip.image.sprite);
        Assert.Equal(0.9f, menu.screenfader.color.a, 3);
        Assert.Equal(0.4f, AudioListener.volume, 3);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Play(1, 0.1f);
        // The fourth 0.1 s frame after Fly loads build index 6, which is also the Fly row of the
        // theory.
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData("ActOne", 1)]
    [InlineData("ActTwo", 5)]
    [InlineData("ActThree", 14)]
    [InlineData("Fly", 6)]
    [InlineData("Credits", 20)]
    public void EachButtonLoadsItsAct(string button, int buildIndex)
    {
        var menu = Menu();
        Play(1);
        // Finds the public method whose name matches the row, for example Fly, and invokes it on
        // the menu with no arguments.
        typeof(UISceneLoader).GetMethod(button).Invoke(menu, null);
        Play(4, 0.1f);
        Assert.Equal(buildIndex, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ChooseTogglesAndStoryModeClearsTheSharedMode()
    {
        var menu = Menu();
        // Each Choose call flips the static flag, so two calls return it to false.
        menu.Choose();
        Assert.True(UISceneLoader.choiceMode);
        menu.Choose();
        Assert.False(UISceneLoader.choiceMode);
        menu.FlyingMode();
        Add<TalratorMode>().StoryMode();
        Assert.False(UISceneLoader.choiceMode);
    }
}

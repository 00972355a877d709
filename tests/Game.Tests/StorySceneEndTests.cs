/*
 * Checks SceneLoader's fade at the end of a story scene. Each test builds a loader through Loader,
 * moves the timeline with At to a time and a count, then checks the fader's alpha and the active
 * build index. Passing the end fades the screen in steps and then loads the next scene. Landing
 * exactly on the end does nothing, and scrolling back after the fade has begun lets it finish
 * without loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>A story scene fades out once story time passes its end and loads the next scene.</summary>
public class StorySceneEndTests : Scene
{
    /// <summary>
    /// The loader uses end 100 and next story scene 7, and its fader starts fully clear.
    /// </summary>
    static SceneLoader Loader(editorTwo timeline)
    {
        var loader = Add<SceneLoader>("SceneLoader");
        loader.runtime = timeline;
        loader.screenFader = Add<Image>();
        loader.screenFader.color = Color.clear;
        loader.sceneEnd = 100;
        loader.nextStorySceneToLoad = 7;
        return loader;
    }

    [Fact]
    public void PassingTheEndFadesOutAndLoadsTheNextStoryScene()
    {
        var timeline = Timeline();
        var loader = Loader(timeline);
        At(timeline, 90, 10);
        Assert.Equal(0, loader.screenFader.color.a);
        // One step past the end gives alpha 0.04. After 23 more Play frames, 24 in all, the build
        // index is still 0; the 25th frame reaches alpha 1 and loads scene 7.
        At(timeline, 101, 1);
        Assert.Equal(0.04f, loader.screenFader.color.a, 3);
        Play(23);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Play(1);
        Assert.Equal(7, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void FlyingModeLoadsTheFollowingBuildIndex()
    {
        // From build index 3 in choice mode, the loader is expected to load index 4, the next one,
        // rather than nextStorySceneToLoad.
        SceneManager.LoadScene(3);
        UISceneLoader.choiceMode = true;
        var timeline = Timeline();
        Loader(timeline);
        At(timeline, 101, 30);
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void TheEndItselfDoesNotStartTheFade()
    {
        var timeline = Timeline();
        var loader = Loader(timeline);
        At(timeline, 100, 5);
        Assert.Equal(0, loader.screenFader.color.a);
    }

    [Fact]
    public void ScrollingBackBeforeTheLoadKeepsFadingButStays()
    {
        var timeline = Timeline();
        var loader = Loader(timeline);
        At(timeline, 101, 2);
        // The fade began at 101, so it still reaches alpha 1 after scrolling back to 50, but no
        // scene is loaded.
        At(timeline, 50, 40);
        Assert.Equal(1, loader.screenFader.color.a);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }
}

/*
 * Checks SceneLoaderFLYS. It fades the screen once the FROGMAN object reaches x 100 and then loads
 * the next build index, and it can reload the current one through ResetLevel. Loader starts from
 * build index 3, so both outcomes have a known index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>A flying scene fades out once the frog reaches its end and loads the next build index.</summary>
public class FlyingSceneEndTests : Scene
{
    static SceneLoaderFLYS Loader()
    {
        SceneManager.LoadScene(3);
        var loader = Add<SceneLoaderFLYS>();
        loader.screenFader = Add<Image>();
        loader.screenFader.color = Color.clear;
        return loader;
    }

    [Fact]
    public void ReachingTheEndFadesOutAndLoadsTheNextLevel()
    {
        var loader = Loader();
        var frog = Obj("FROGMAN", 99);
        Play(3, 0.1f);
        Assert.Equal(0, loader.screenFader.color.a);
        frog.transform.position = new Vector3(100, 0, 0);
        Play(4, 0.1f);
        // Four 0.1 steps take alpha to 0.8, 0.2 per step; the next step loads index 4, the one
        // after 3.
        Assert.Equal(0.8f, loader.screenFader.color.a, 3);
        Play(1, 0.1f);
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ResetLevelFadesAndReloadsThisLevel()
    {
        var loader = Loader();
        Obj("FROGMAN");
        Play(1, 0.1f);
        // Repeated ResetLevel calls still end on index 3, and the loader goes with the old scene.
        for (int i = 0; i < 5; i++) loader.ResetLevel();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.False(loader);
    }
}

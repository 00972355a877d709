/*
 * Checks that a full-screen movie plays and then loads either its story level or its flying level,
 * depending on the shared choiceMode flag. Movie attaches any movie type through reflection and
 * sets its two public level fields. FlyingMode on TalratorMode, or setting the flag directly,
 * selects the flying branch. The Scene base clears the flag, which gives the story branch.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>A movie plays full screen between scenes, then the next scene of the chosen mode loads.</summary>
public class MoviesTests : Scene
{
    /// <summary>
    /// Uses AddComponent's generic form with a runtime Type, so every movie type in the theory can
    /// be built the same way. Each type must declare public nextLevel and nextFlyLevel fields.
    /// </summary>
    static MonoBehaviour Movie(Type type, int nextLevel, int nextFlyLevel)
    {
        var movie = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(Obj("Movie"), null);
        type.GetField("nextLevel").SetValue(movie, nextLevel);
        type.GetField("nextFlyLevel").SetValue(movie, nextFlyLevel);
        return movie;
    }

    [Fact]
    public void FlyingModeChosenOnTheMenuSendsTheMovieToTheFlyingLevel()
    {
        Add<TalratorMode>().FlyingMode();
        Movie(typeof(FrogFlysMovie), 3, 8);
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is captured to read the movie play line, and it is restored in the
        // finally block even if Play throws.
        Console.SetOut(output);
        try { Play(1); } finally { Console.SetOut(console); }
        Assert.Contains("PlayFullScreenMovie FrogFlys.mov", output.ToString());
        // In the first frame the movie is only reported as playing. The load of level 8 follows
        // one frame later.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Play(1);
        Assert.Equal(8, SceneManager.GetActiveScene().buildIndex);
    }

    [Theory]
    [InlineData(typeof(FrogFlysMovie))]
    [InlineData(typeof(FrogStartMovie))]
    [InlineData(typeof(MovieBaloonLands))]
    [InlineData(typeof(MovieTalratorFall))]
    [InlineData(typeof(MovieConstruction))]
    public void StoryModeLoadsTheNextStoryLevel(Type movie)
    {
        // With choiceMode left false by the base reset, every movie type must load story level 3
        // within two frames.
        Movie(movie, 3, 8);
        Play(2);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void ConstructionMovieLoadsInTheFrameItPlays()
    {
        // Setting the flag directly makes MovieConstruction load flying level 8 within its first
        // frame.
        UISceneLoader.choiceMode = true;
        Movie(typeof(MovieConstruction), 3, 8);
        Play(1);
        Assert.Equal(8, SceneManager.GetActiveScene().buildIndex);
    }
}

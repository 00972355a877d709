/*
 * Checks scenery movers against the frog's position and the game clock: ground that jumps, animals
 * that start near the frog, balloons, loops, noise and turners. Most expectations are speed ×
 * time, with 50 frames of 0.02 s making 1 s. Wrap-around cases are traced from a start just inside
 * the edge. Unity's bool conversion on destroyed objects shows when something is removed.
 */
using UnityEngine;
using Xunit;

/// <summary>Ground, animals, balloons and props move, loop, sway and turn around the frog.</summary>
public class SceneryMotionTests : Scene
{
    [Fact]
    public void SceneryMovesAroundTheFlyingFrog()
    {
        // The frog sits at x 0, which is within the camel's 60-unit trigger distance of x 20.
        var frog = Obj("FROGMAN", 0, 50);
        var ground = Add<groundZero>(); ground.offset = 300;
        var camel = Add<Camel>(); camel.transform.position = new Vector3(20, 0, 0); camel.distanceToTrigger = 60;
        var balloon = Add<baloonFloating>(); balloon.frog = frog; balloon.rb = balloon.gameObject.AddComponent<Rigidbody>();
        balloon.engageFloating = 10;
        var floor = Obj("Floor", 0, -5); floor.AddComponent<Collider>(); floor.transform.localScale = new Vector3(1000, 1, 1);
        var lift = Add<lift>();
        var move = Add<Move>(); move.PosX = move.PosZ = true; move.speed = 2;
        var flap = Add<Flapping>(); flap.size = 1;
        var wave = Add<sineWave>(); wave.size = 2; wave.speedY = 1; wave.offsetY = 5; wave.offsetX = 1;
        var whale = Add<WhaleWideFloor>(); whale.speed = 10; whale.o = 7; whale.transform.position = new Vector3(-999.9f, 0, 0);
        // Fifty default frames make 1 s, so the camel is expected 2 units on, Move at (2, 0, 2)
        // with speed 2, and the wave at x 1 and height 2 sin t + 5.
        Play(50);
        Assert.Equal(2, camel.transform.position.x - 20, 2);
        Assert.Equal(1, lift.transform.position.x, 3);
        Near(new Vector3(2, 0, 2), move.transform.position);
        Assert.Equal(1, flap.transform.position.x, 3);
        Near(new Vector3(1, 2 * Mathf.Sin(Time.time) + 5, 0), wave.transform.position);
        // The whale starts just inside −1000 and is expected to reappear at o 7. It then loses 0.2
        // (10 × 0.02) on each of the remaining 49 frames.
        Assert.Equal(7 - 49 * 0.2f, whale.transform.position.x, 3);
        Assert.True(balloon.rb.velocity.x > 0 && balloon.rb.velocity.y > 0);
        Assert.Equal(balloon.transform.position.y + 4.5f, balloon.height, 2);
        Assert.Equal(0, ground.transform.position.x);
        // Past the ground offset of 300 on either side, the ground jumps to twice the offset, 600
        // or −600.
        frog.transform.position = new Vector3(301, 50, 0);
        Play(1);
        Assert.Equal(600, ground.transform.position.x);
        frog.transform.position = new Vector3(-301, 50, 0);
        Play(2);
        Assert.Equal(-600, ground.transform.position.x);
        // At x −301 the frog is far beyond 60 units from the camel, which must then stay put.
        float x = camel.transform.position.x;
        Play(5);
        Assert.Equal(x, camel.transform.position.x);
    }

    [Fact]
    public void MoversLoopClampAndRestart()
    {
        var loop = Add<ObjectMover>(); loop.loop = true; loop.end = 10; loop.speed = 1; loop.Progress = 0.95f;
        var once = Add<ObjectMover>(); once.end = 10; once.speed = 1; once.resetOnEnable = true;
        var looped = Add<movingObject>(); looped.PosX = true; looped.end = 10; looped.speed = 1; looped.delay = 1;
        // After 0.1 s the loop's progress is 0.95 + 0.1, wrapped to 0.05, which gives x 0.5 of end
        // 10. The one-shot mover is at 1.
        Play(1, 0.1f);
        Assert.Equal(0.5f, loop.transform.localPosition.x, 3);
        Assert.Equal(1, once.transform.localPosition.x, 3);
        // After 2.1 s the one-shot mover holds at its end, 10. The looping movingObject follows
        // the fractional part of the clock.
        Play(20, 0.1f);
        Assert.Equal(10, once.transform.localPosition.x);
        Assert.Equal(Mathf.Lerp(0, 10, Time.time % 1), looped.transform.localPosition.x, 3);
        // Turning the mover off and on with resetOnEnable set returns its progress to 0.
        once.enabled = false; once.enabled = true;
        Assert.Equal(0, once.Progress);
    }

    [Fact]
    public void StoryGroundWrapsBackByTwiceItsOffset()
    {
        var ground = Add<groundZeroStory>(); ground.offset = 50; ground.speed = 10; ground.transform.position = new Vector3(-49.9f, 0, 0);
        var fall = Add<groundZeroStory>(); fall.offset = 50; fall.speed = 10; fall.flip = true; fall.transform.position = new Vector3(0, -49.9f, 0);
        Play(1, 0.1f);
        // Speed 10 over 0.1 s takes −49.9 to −50.9, past −50, so it wraps by +100 to 49.1. The
        // flipped one does the same on y.
        Assert.Equal(49.1f, ground.transform.localPosition.x, 3);
        Assert.Equal(49.1f, fall.transform.position.y, 3);
    }

    [Fact]
    public void NoiseSwaysAndFlickersWithinItsStrength()
    {
        var sway = Add<perlinNoise>(); sway.xStrength = 1; sway.xSpeed = 1; sway.yStrength = 4; sway.ySpeed = 2;
        var light = Add<perlinNoiseLight>(); light.sun = Add<Light>();
        var flicker = Add<Flicker>(); flicker.sprite = Add<SpriteRenderer>(); flicker.speed = 1;
        Play(37, 0.1f);
        // The sway stays within half of each strength either way: ±0.5 for strength 1 and ±2 for
        // strength 4.
        Assert.InRange(sway.transform.localPosition.x, -0.5f, 0.5f);
        Assert.InRange(sway.transform.localPosition.y, -2, 2);
        Assert.NotEqual(0, sway.transform.localPosition.y);
        float glow = light.sun.intensity;
        // The flicker's alpha is its noise divided by 100, and its scale is 2 plus the noise.
        Assert.Equal(flicker.noise / 100, flicker.sprite.color.a, 5);
        Assert.Equal(2 + flicker.noise, flicker.transform.localScale.x, 5);
        Play(30, 0.1f);
        Assert.InRange(light.sun.intensity, 0, 1);
        Assert.NotEqual(glow, light.sun.intensity, 1);
    }

    [Fact]
    public void TurnersFaceTheCentreFollowTheirTargetOrRoll()
    {
        var look = Add<LookAt>(); look.transform.position = new Vector3(0, 0, -5);
        var centre = Add<LookAtWorldCenter>(); centre.transform.position = new Vector3(5, 0, 0);
        var follower = Add<RotationFollower>(); follower.TargetRotation = Quaternion.Euler(0, 90, 0);
        var planet = Add<planetWide>();
        // Two 100 s frames let every turner settle. The planet's rot is then Repeat(200 / 750,
        // 0.3), about 0.267, which is under the 0.3 limit.
        Play(2, 100);
        Assert.Equal(0, look.transform.eulerAngles.y, 3);
        // The object at x 5 turned toward the world centre faces −x, which reads as 270.
        Assert.Equal(270, centre.transform.eulerAngles.y, 3);
        Assert.Equal(90, follower.transform.eulerAngles.y, 3);
        Assert.True(planet.transform.localRotation.z > 0);
        Assert.Equal(Mathf.Repeat(200f / 750, 0.3f), planet.rot, 4);
    }

    [Fact]
    public void OutOfViewThingsResetOrAreRemoved()
    {
        var cam = Add<Camera>("Main Camera"); cam.gameObject.tag = "MainCamera"; cam.transform.position = new Vector3(0, 0, -10);
        var whale = Add<movingObjectWhaleAbove>(); whale.end = 100; whale.speed = 1;
        var spark = Wire(Add<impact>());
        spark.self = spark.gameObject;
        Play(10, 0.1f);
        float x = whale.transform.position.x;
        Assert.True(x > 0);
        Play(10, 0.1f);
        // Between 1 s and 2 s the whale's x does not change.
        Assert.Equal(x, whale.transform.position.x);
        whale.gameObject.SendMessage("OnBecameInvisible");
        Assert.Equal(0, whale.t);
        spark.gameObject.SendMessage("OnBecameInvisible");
        // The spark still exists 4.9 s after going out of view and is gone by 5.1 s.
        Play(49, 0.1f);
        Assert.True(spark);
        Play(2, 0.1f);
        Assert.False(spark);
    }
}

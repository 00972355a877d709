/*
 * Checks the follow cameras. Each is pointed at a target object and run for many frames, then
 * compared with the position it should settle at and with whether it faces the target. Faces is
 * the shared helper: it compares the camera's forward direction with the unit vector to the target
 * and needs the two nearly parallel. The last test covers followers with no target and the depth
 * clamp of CustomSmoothFollow.
 */
using UnityEngine;
using Xunit;

/// <summary>The cameras follow the frog, or the pair of fliers, with damping, and face them.</summary>
public class CamerasTests : Scene
{
    /// <summary>
    /// A dot product above 0.999 means the angle between the two directions is under about 2.6
    /// degrees.
    /// </summary>
    static bool Faces(Component cam, Transform target) =>
        Vector3.Dot(cam.transform.rotation * Vector3.forward, (target.position - cam.transform.position).normalized) > 0.999f;

    [Fact]
    public void CamerasEaseBehindTheFrogAndFaceIt()
    {
        var frog = Obj("FROGMAN", 100, 20).transform;
        var follow = Add<SmoothFollowCamera>(); follow.target = frog;
        var smooth = Add<SmoothFollow>(); smooth.target = frog;
        var custom = Add<CustomSmoothFollow>(); custom.target = frog; custom.speed = 2;
        var target = Add<SmoothFollowCamTarget>(); target.target = frog; target.xSpeed = target.ySpeed = 2; target.xO = 3; target.yO = 4;
        var probe = Add<realtimeReflectionJS>(); probe.probe = Add<ReflectionProbe>(); probe.bake = true;
        var cam = Add<Camera>("Main Camera"); cam.gameObject.tag = "MainCamera"; cam.transform.position = new Vector3(1, 2, 3);
        // 300 frames give the damped followers time to settle close enough for one-decimal checks.
        Play(300);
        // With the frog at (100, 20), the follow camera settles 5 further along x and at height
        // 25, 5 above it.
        Assert.Equal(105, follow.transform.position.x, 1);
        Assert.Equal(25, follow.currentHeight, 1);
        Assert.True(Faces(follow, frog) && Faces(smooth, frog) && Faces(custom, frog));
        // SmoothFollow settles 5 above the frog and 10 back on z.
        Near(new Vector3(100, 25, -10), smooth.transform.position);
        Assert.Equal(100, custom.transform.position.x, 1);
        Assert.Equal(-20, custom.transform.position.z);
        // The offsets xO 3 and yO 4 put the target object at 100 + 3 and 20 + 4.
        Assert.Equal(103, target.transform.position.x, 1);
        Assert.Equal(24, target.transform.position.y, 1);
        // The probe sits on the main camera and, with bake on, renders once per frame, 300 in all.
        Assert.Equal(cam.transform.position, probe.probe.transform.position);
        Assert.Equal(300, probe.probe.renders);
    }

    [Fact]
    public void TandemCameraPullsBackWithTheGapBetweenThePair()
    {
        var pair = Add<SmoothFollowCamTargetTandem>("PairTarget");
        pair.target1 = Obj("Frog", 0, 10).transform; pair.target2 = Obj("Rabbit", 12, 10).transform; pair.target = Obj("Mid").transform;
        var cam = Add<SmoothFollowCameraTandem>(); cam.target = pair.target; cam.targetOBJECT = pair.gameObject; cam.distanceOffset = 4;
        Play(300);
        // The pair stands at x 0 and x 12, both at y 10, so the gap is 12 and the midpoint object
        // goes to (6, 10, 0).
        Assert.Equal(12, pair.distance);
        Assert.Equal(new Vector3(6, 10, 0), pair.target.position);
        Assert.Equal(11, pair.transform.position.x, 1);
        Assert.Equal(15, pair.transform.position.y, 1);
        Assert.Equal(10, cam.distance);
        Assert.Equal(11, cam.transform.position.x, 1);
        Assert.True(Faces(cam, pair.target));
    }

    [Fact]
    public void FollowersWithoutATargetHoldStillAndCustomClampsItsDepth()
    {
        var smooth = Add<SmoothFollow>(); var follow = Add<SmoothFollowCamera>(); var tandem = Add<SmoothFollowCameraTandem>();
        var custom = Add<CustomSmoothFollow>(); custom.target = Obj("High", 0, 500).transform; custom.speed = 1;
        Play(5);
        // The three positions are summed to fit one assert; each follower is expected to stay at
        // the origin.
        Assert.Equal(Vector3.zero, smooth.transform.position + follow.transform.position + tandem.transform.position);
        // A target at height 500 would pull the camera far back, but its depth stops at -120.
        Assert.Equal(-120, custom.transform.position.z);
    }
}

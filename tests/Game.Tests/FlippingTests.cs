/*
 * Checks components that turn their object over once a clock passes their flipTime, and
 * WaterFlipFly, which flips when the camera drops below a height. The helpers read the quaternion
 * directly: a half turn about x gives x = 1, so anything above 0.99 counts as flipped.
 */
using UnityEngine;
using Xunit;

/// <summary>Things flip over once the story time or the camera's height passes their mark.</summary>
public class FlippingTests : Scene
{
    static bool FlippedX(Component c) => c.transform.localRotation.x > 0.99f;
    static bool FlippedZ(Component c) => c.transform.localRotation.z > 0.99f;

    [Fact]
    public void PassingTheFlipTimeTurnsThingsOverAndBack()
    {
        var timeline = Timeline();
        var act = Act(20);
        // Each flipper reads a different clock. Flip and OceanWater read the act, CloudFlip the
        // act-three editor and WaterFlip the timeline, so all of them are set to 20 and later to
        // 10.
        var three = Wire(Add<EDITORActThree>()); three.editorControl = true; three.runtime = 20; three.animclip = new AnimationClip();
        var flip = Add<Flip>(); flip.runtime = act; flip.flipTime = 10;
        var ocean = Add<OceanWater>(); ocean.runtime = act; ocean.flipTime = 10;
        var cloud = Add<CloudFlip>(); cloud.runtime = three; cloud.flipTime = 10;
        var water = Add<WaterFlip>(); water.runtime = timeline; water.flipTime = 10;
        At(timeline, 20);
        Assert.True(FlippedX(flip) && FlippedX(ocean) && FlippedX(cloud) && FlippedZ(water));
        Assert.True(flip.test && ocean.test && cloud.test);

        // At exactly flipTime 10 each one reverts to identity, so a flip needs time strictly past
        // the mark.
        act.runtime = three.runtime = 10;
        At(timeline, 10);
        Assert.Equal(Quaternion.identity, flip.transform.localRotation);
        Assert.Equal(Quaternion.identity, ocean.transform.localRotation);
        Assert.Equal(Quaternion.identity, cloud.transform.localRotation);
        Assert.Equal(Quaternion.identity, water.transform.localRotation);
        Assert.False(flip.test || ocean.test || cloud.test);
    }

    [Fact]
    public void WaterUnderTheCameraFlipsBelowItsHeight()
    {
        var water = Wire(Add<WaterFlipFly>()); water.flip = 5;
        // 4.9 is below flip 5, so the water turns over; at exactly 5 it is back to identity.
        water.cam.transform.position = new Vector3(0, 4.9f, 0);
        Play(1);
        Assert.True(FlippedZ(water));
        water.cam.transform.position = new Vector3(0, 5, 0);
        Play(1);
        Assert.Equal(Quaternion.identity, water.transform.localRotation);
    }
}

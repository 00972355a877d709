/*
 * Checks the flying characters and their parts. The frog, the tandem frog and the rabbit gain
 * thrust while held and lose it on release, and propellers spin at a rate tied to speed or time.
 * Landing, skids and collisions set the dust emission and spawn impact objects. Ground builds a
 * wide collider tagged Terrain to land on. The collision handlers are called directly through
 * SendMessage, with a Collision built by the test.
 */
using UnityEngine;
using Xunit;

/// <summary>The fliers push up while pressed, spin their propellers, land, skid and throw dust.</summary>
public class FliersTests : Scene
{
    /// <summary>
    /// Unity reports local Euler angles in the range 0 to 360, so the expected spin rates are
    /// wrapped with Mathf.Repeat before comparing.
    /// </summary>
    static float Spin(Component propeller) => propeller.transform.localEulerAngles.y;

    static GameObject Ground()
    {
        var ground = Obj("Ground");
        ground.tag = "Terrain";
        ground.AddComponent<Collider>();
        // Scaling x by 1000 makes the ground span far along x.
        ground.transform.localScale = new Vector3(1000, 1, 1);
        return ground;
    }

    [Fact]
    public void PressingLiftsTheFrogAndSpinsItsPropellerThenItLandsAndThrowsDust()
    {
        var ground = Ground();
        var frog = MakeFrog(0, 10);
        frog.cycleSFX = new AudioClip(); frog.clipArray = new[] { new AudioClip() };
        frog.impact = Obj("Impact");
        // The assert below checks that targetscript, placed on the frog's own object, picks up
        // this frog.
        var target = frog.gameObject.AddComponent<targetscript>();
        // A disabled component gets no Update calls, so the editor's level logic stays idle while
        // the propeller can still use it as a reference.
        var editor = Add<FlyingEditor>(); editor.enabled = false;
        var propeller = Add<propeller>(); propeller.frog = frog; propeller.editor = editor;
        frog.PointerDown();
        Assert.True(frog.soundfx.isPlaying);
        Play(50);
        Assert.Same(frog, target.frog);
        Assert.True(frog.transform.position.y > 10 && frog.rb.velocity.y > 0);
        Assert.True(frog.frogSpeed > 0);
        Assert.Equal(1, frog.animator.GetInteger("RabbitFly"));
        // While held, the propeller turns at frogSpeed × 60 degrees; after release it turns at
        // frogSpeed × 4.
        Assert.Equal(Mathf.Repeat(frog.frogSpeed * 60, 360), Spin(propeller), 0);
        frog.PointerUp();
        Play(1);
        Assert.False(frog.soundfx.isPlaying);
        Assert.Equal(1, frog.animator.GetInteger("RabbitCoast"));
        Assert.Equal(Mathf.Repeat(frog.frogSpeed * 4, 360), Spin(propeller), 0);
        var spawn = Wire(Add<spawn>()); spawn.frog = frog;
        Play(1);
        // The spawner is active while the frog is in the air and is switched off once it lands.
        Assert.True(spawn.spawner.activeSelf);

        frog.rb.velocity = Vector3.zero;
        // Stopping the body and placing it at y 1.2 over the ground lets it land within two
        // frames.
        frog.transform.position = new Vector3(0, 1.2f, 0);
        Play(2);
        Assert.True(frog.grounded);
        Assert.Equal(1, frog.animator.GetInteger("RabbitLand"));
        Assert.False(spawn.spawner.activeSelf);
        // Landing spawns an object named impact (Clone) in lower case. The collision below spawns
        // Impact (Clone), cloned from frog.impact, which is named Impact.
        Assert.NotNull(GameObject.Find("impact (Clone)"));
        frog.gameObject.SendMessage("OnCollisionEnter", new Collision(ground, new Vector3(0, -5, 0)));
        Assert.NotNull(GameObject.Find("Impact (Clone)"));
        Play(1);
        Assert.True(frog.soundfx.isPlaying);
        // A hit sets emission to 100, each stay lowers it by 3, and exit sets it to 0.
        Assert.Equal(100, frog.particles.emissionRate);
        frog.gameObject.SendMessage("OnCollisionStay");
        Assert.Equal(97, frog.particles.emissionRate);
        frog.gameObject.SendMessage("OnCollisionExit");
        Assert.Equal(0, frog.particles.emissionRate);
    }

    [Fact]
    public void ReleaseDropsTheThrustAndTheEndingSpinsThePropellerWithTime()
    {
        var frog = Obj("Tandem").AddComponent<FrogTandem>();
        frog.rb = frog.gameObject.AddComponent<Rigidbody>(); frog.animator = frog.gameObject.AddComponent<Animator>();
        frog.soundfx = frog.gameObject.AddComponent<AudioSource>(); frog.forcer = 1; frog.timeForceSpeed = 2; frog.dragger = 1;
        var editor = Add<FlyingEditor>(); editor.enabled = false;
        var propeller = Add<propellerTandem>(); propeller.frog = frog; propeller.editor = editor;
        frog.PointerDown();
        Play(10);
        // The 0.4 matches ten steps of 0.02 at timeForceSpeed 2.
        Assert.Equal(0.4f, frog.timeForce, 3);
        Assert.True(frog.yForce > 0);
        Assert.Equal(Mathf.Repeat(frog.frogSpeed * 60, 360), Spin(propeller), 0);
        frog.PointerUp();
        Play(1);
        Assert.Equal(0, frog.timeForce);
        Assert.Equal(0, frog.yForce);
        editor.mode = Mode.cinematicEnding;
        Play(1);
        // In the cinematic ending the spin follows time, at 5000 degrees per second, instead of
        // frogSpeed.
        Assert.Equal(Mathf.Repeat(Time.time * 5000, 360), Spin(propeller), 1);
    }

    [Fact]
    public void RabbitPushesWhileClickedAndIsBackedOffTheLeftEdge()
    {
        var rabbit = Wire(Add<Rabbit>("Rabbit"));
        rabbit.rb = rabbit.gameObject.AddComponent<Rigidbody>(); rabbit.animator = Add<Animator>();
        // clicked is set directly in place of a pointer event.
        rabbit.clicked = true;
        Play(2);
        Assert.True(rabbit.soundfx.activeSelf);
        Assert.Equal(1, rabbit.animator.GetInteger("RabbitFly"));
        Assert.True(rabbit.rb.velocity.x > 0);
        rabbit.clicked = false;
        rabbit.rb.velocity = Vector3.zero;
        // At x -11 the rabbit is past the left edge and is pushed back to the right even without a
        // click.
        rabbit.transform.position = new Vector3(-11, 0, 0);
        Play(2);
        Assert.False(rabbit.soundfx.activeSelf);
        Assert.True(rabbit.rb.velocity.x > 0);
    }

    [Fact]
    public void RabbitDustRampsDownWhileGroundedAndStopsInTheAir()
    {
        var rabbit = Wire(Add<Rabbit>("Rabbit"));
        // A kinematic body is not moved by gravity, so the rabbit stays where it was placed.
        rabbit.rb = rabbit.gameObject.AddComponent<Rigidbody>(); rabbit.rb.isKinematic = true; rabbit.animator = Add<Animator>();
        var skid = Add<SkiddingRabbit>(); skid.rabbitman = rabbit.gameObject; skid.particles = Add<ParticleSystem>();
        Play(6, 0.1f);
        Assert.True(rabbit.grounded);
        // After six 0.1 steps on the ground, the dust has ramped 0.4 of the way from 50 to 0.
        Assert.Equal(Mathf.Lerp(50, 0, 0.4f), skid.particles.emissionRate, 3);
        // A ray hit 5 below, with the rabbit raised to 100, makes it airborne, and the dust stops.
        rabbit.hit = new RaycastHit { distance = 5 };
        rabbit.transform.position = new Vector3(0, 100, 0);
        Play(2, 0.1f);
        Assert.Equal(0, skid.particles.emissionRate);
    }

    [Fact]
    public void AddForcerPushesOnlyWhileTheButtonIsHeld()
    {
        var forcer = Add<AddForcer>();
        var body = forcer.gameObject.AddComponent<Rigidbody>();
        Host.MouseDown(Vector3.zero);
        Play(5);
        Assert.True(body.velocity.x > 0.5f);
        Host.MouseUp();
        Play(1);
        // The velocity is recorded one frame after release and must not change after that, so no
        // force is added once the button is up.
        float x = body.velocity.x;
        Play(5);
        Assert.Equal(x, body.velocity.x, 4);
    }

    [Fact]
    public void SkiddingSpawnsAnImpactAndThinsItsDust()
    {
        var skid = Add<Skidding>("Wheel"); skid.particles = Add<ParticleSystem>(); skid.impact = Obj("Impact");
        skid.transform.position = new Vector3(4, 2, 3);
        skid.gameObject.SendMessage("OnCollisionEnter", new Collision(Obj(), Vector3.zero));
        // The impact spawns at the wheel's x, 0.7 lower, and at z 0.
        Assert.Equal(new Vector3(4, 1.3f, 0), GameObject.Find("Impact (Clone)").transform.position);
        Assert.Equal(100, skid.particles.emissionRate);
        skid.gameObject.SendMessage("OnCollisionStay");
        Assert.Equal(97, skid.particles.emissionRate);
        skid.gameObject.SendMessage("OnCollisionExit");
        Assert.Equal(0, skid.particles.emissionRate);
    }
}

/// <summary>
/// Drives a physics rabbit on fixed steps. While clicked, a forward and upward force ramps up over
/// time, adjusted by the current backward and downward speed, along with a nose-down torque.
/// Otherwise the rabbit coasts and the ramp resets. A masked downward raycast gives the height,
/// which sets the landing animation and the z tilt toward the direction of travel. Terrain
/// collisions spawn an impact object, burst the skid particles and play a random clip scaled by
/// impact speed. PointerDown and PointerUp set clicked.
/// </summary>
[System.Serializable]
public class RabbitTandem : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rigidbody rb;
    public UnityEngine.Animator animator;
    public bool clicked;
    public float timeForce;
    public float timeForceSpeed;
    public float xForce;
    public float yForce;
    public float veloX;
    public float veloY;
    public float dragger;
    public float frogSpeed;
    public float forcer;
    public bool grounded;
    private float blink;
    private UnityEngine.RaycastHit hit;
    private float distanceToGround;
    [UnityEngine.HeaderAttribute("Skidding")]
    public UnityEngine.ParticleSystem particles;
    private UnityEngine.Quaternion quat = UnityEngine.Quaternion.identity;
    public UnityEngine.GameObject impact;
    private UnityEngine.Vector3 velo;
    public float angle;
    public float speed;
    private float t1;
    private float t2;
    private float t3;
    private float distance;
    [UnityEngine.HeaderAttribute("SOUND")]
    public UnityEngine.AudioSource soundfx;
    public UnityEngine.AudioClip[] clipArray;
    private UnityEngine.AudioClip playClip;
    public UnityEngine.AudioClip cycleSFX;
    public UnityEngine.LayerMask mask;

    /// <summary>
    /// speed sets how fast t1 rises: with 2, t1 gains fixedDeltaTime/2 per step and reaches 1 after
    /// 2 seconds.
    /// </summary>
    public RabbitTandem() => speed = 2f;

    public virtual void Update()
    {
    }

    /// <summary>
    /// Order matters: the click branch sets drag first, and the height checks below then replace it
    /// with 0 or 1 before the physics step.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (clicked)
            Clicked();

        if (!(clicked))
            UnClicked();

        // Uses the hit from the previous step's raycast. Before the first hit its distance is 0,
        // so the first step counts as grounded.
        if (hit.distance < 1f)
            grounded = true;
        else
            grounded = false;

        if (grounded)
            Grounded();
        else
            UnGrounded();

        // Nudges the rabbit right once it drifts past x = -10.
        if (transform.position.x < -10f)
            rb.AddForce(30, 0, 0);

        // Below y = -1, the rabbit is lifted and drag is removed; otherwise drag is 1.
        if (transform.position.y < -1f)
        {
            rb.AddRelativeForce(0, 60, 0);
            rb.drag = 0f;
        }
        else
            rb.drag = 1f;

        // Only layers in mask count. The 0.71 offset makes distanceToGround about 0 when resting
        // on the ground. On a miss it keeps its last value.
        if (UnityEngine.Physics.Raycast(transform.position, -UnityEngine.Vector3.up, out hit, UnityEngine.Mathf.Infinity, mask.value)) distanceToGround = hit.distance - 0.71f;
    }

    /// <summary>
    /// Plays the click sound once per press at half volume.
    /// </summary>
    public virtual void PointerDown()
    {
        clicked = true;
        soundfx.PlayOneShot(cycleSFX, 0.5f);
    }

    public virtual void PointerUp()
    {
        clicked = false;
        // Cuts the click sound once, on release, so an impact sound played while coasting plays on.
        soundfx.Stop();
    }

    public virtual void Clicked()
    {
        // With timeForceSpeed 2, timeForce reaches 1 after 0.5 seconds of holding; Lerp clamps, so
        // the force stays at its full value after that.
        timeForce += UnityEngine.Time.fixedDeltaTime * timeForceSpeed;
        // veloX and veloY are clamped to 0 or below and come from the previous step. Moving left
        // at -5 cuts the x push to 30×forcer, while falling at -5 raises the y push to 60×forcer.
        xForce = UnityEngine.Mathf.Lerp(0f, (40f + veloX * 2) * forcer, timeForce);
        yForce = UnityEngine.Mathf.Lerp(0f, (50f - veloY * 2) * forcer, timeForce);
        rb.AddRelativeForce(xForce, yForce, 0f);
        // The torque about z grows with the forward force and has the opposite sign.
        rb.AddRelativeTorque(0f, 0f, -xForce * 60f, UnityEngine.ForceMode.Force);
        animator.SetInteger("RabbitFly", 1);
        animator.SetInteger("RabbitCoast", 0);
        // Stored for use in the next step's force.
        veloX = UnityEngine.Mathf.Clamp(rb.velocity.x, -100f, 0f);
        veloY = UnityEngine.Mathf.Clamp(rb.velocity.y, -100f, 0f);
        // Uses frogSpeed from the previous step, and frogSpeed is refreshed right after, as
        // squared speed.
        rb.drag = frogSpeed / dragger;
        frogSpeed = rb.velocity.sqrMagnitude;
        // t1 is never reset and rises in both branches, so once it reaches 1 the y angle snaps
        // straight to 0.
        t1 += UnityEngine.Time.fixedDeltaTime / speed;
        rb.isKinematic = false;
        // Saved for UnGrounded's tilt.
        angle = UnityEngine.Mathf.Atan2(rb.velocity.y, rb.velocity.x) * UnityEngine.Mathf.Rad2Deg;
        UnityEngine.Vector3 eulerAngles = transform.eulerAngles;
        eulerAngles.y = UnityEngine.Mathf.Lerp(transform.eulerAngles.y, 0f, t1);
        transform.eulerAngles = eulerAngles;
    }

    public virtual void UnClicked()
    {
        // Resets the ramp so that each new press starts from zero force.
        timeForce = 0f;
        xForce = 0f;
        yForce = 0f;
        animator.SetInteger("RabbitCoast", 1);
        animator.SetInteger("RabbitFly", 0);
        veloX = UnityEngine.Mathf.Clamp(rb.velocity.x, -100f, 0f);
        veloY = UnityEngine.Mathf.Clamp(rb.velocity.y, -100f, 0f);
        rb.drag = frogSpeed / dragger;
        frogSpeed = rb.velocity.sqrMagnitude;
        t1 += UnityEngine.Time.fixedDeltaTime / speed;
        rb.isKinematic = false;
        angle = UnityEngine.Mathf.Atan2(rb.velocity.y, rb.velocity.x) * UnityEngine.Mathf.Rad2Deg;
        UnityEngine.Vector3 eulerAngles = transform.eulerAngles;
        eulerAngles.y = UnityEngine.Mathf.Lerp(transform.eulerAngles.y, 0f, t1);
        transform.eulerAngles = eulerAngles;
    }

    public virtual void Flying()
    {
    }

    /// <summary>
    /// Levels the body's z rotation while touching the ground.
    /// </summary>
    public virtual void Grounded()
    {
        animator.SetInteger("RabbitLand", 1);
        UnityEngine.Quaternion rotation = rb.rotation;
        UnityEngine.Vector3 eulerAngles = rotation.eulerAngles;
        eulerAngles.z = 0;
        rotation.eulerAngles = eulerAngles;
        rb.rotation = rotation;
    }

    public virtual void UnGrounded()
    {
        animator.SetInteger("RabbitLand", 0);
        UnityEngine.Quaternion rotation = rb.rotation;
        UnityEngine.Vector3 eulerAngles = rotation.eulerAngles;
        // Same clamped tilt as in flight: at distanceToGround 2.5 with angle 30, the z angle is
        // 15.
        eulerAngles.z = UnityEngine.Mathf.Lerp(0f, angle, distanceToGround / 5);
        rotation.eulerAngles = eulerAngles;
        rb.rotation = rotation;
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision col)
    {
        if (col.gameObject.tag == "Terrain")
        {
            // Spawns 0.7 below the rabbit on the z = 0 plane with no rotation.
            UnityEngine.Object.Instantiate(impact, new UnityEngine.Vector3(transform.position.x, transform.position.y - 0.7f, 0f), quat);
            particles.emissionRate = 100f;
            // The integer Range excludes its upper bound, so any index in the array can be picked;
            // clipArray needs at least one clip.
            playClip = clipArray[UnityEngine.Random.Range(0, clipArray.Length)];
            velo = col.relativeVelocity;
            // Volume follows the vertical impact speed: a relative velocity y of 5 plays at 1.0.
            soundfx.PlayOneShot(playClip, velo.y * 0.2f);
        }
    }

    /// <summary>
    /// Lowers emission by 3 on each physics step of contact, so an emission of 100 fades out over
    /// about 34 steps.
    /// </summary>
    public virtual void OnCollisionStay() => particles.emissionRate = particles.emissionRate - 3;

    /// <summary>
    /// Stops emission as soon as contact ends.
    /// </summary>
    public virtual void OnCollisionExit() => particles.emissionRate = 0f;

    public virtual void Main() => animator = GetComponent<UnityEngine.Animator>();
}

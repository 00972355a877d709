/// <summary>
/// Controls a physics rabbit. While clicked it pushes with a relative force and plays the fly
/// animation and sound; otherwise it coasts. Each frame a downward raycast measures height, which
/// sets the landing animation and how far the body tilts toward its travel direction.
/// </summary>
[System.Serializable]
public class Rabbit : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rigidbody rb;
    public UnityEngine.Animator animator;
    public bool clicked;
    public int xforce;
    public int yforce;
    public bool grounded;
    private float blink;
    public UnityEngine.RaycastHit hit;
    private float distanceToGround;
    public UnityEngine.GameObject soundfx;
    private float distance;
    public float time;

    /// <summary>
    /// Default push per frame while clicked: 25 forward, 70 up, in local axes.
    /// </summary>
    public Rabbit()
    {
        xforce = 25;
        yforce = 70;
    }

    public virtual void Update()
    {
        // Pushes the rabbit back to the right once it drifts past x = -10.
        if (transform.position.x < -10f)
            Backward();

        if (clicked)
            Clicked();

        if (!(clicked))
            UnClicked();

        // Reads the hit from the previous frame's raycast, since hit is refreshed further down.
        if (hit.distance < 3f)
            grounded = true;
        else
            grounded = false;

        if (grounded)
            Grounded();
        else
            UnGrounded();

        // Converts radians to degrees, giving the direction of travel.
        float angle = UnityEngine.Mathf.Atan2(rb.velocity.y, rb.velocity.x) * UnityEngine.Mathf.Rad2Deg;
        // distanceToGround is updated only when the ray hits, so it keeps its old value over empty
        // space.
        if (UnityEngine.Physics.Raycast(transform.position, -UnityEngine.Vector3.up, out hit)) distanceToGround = hit.distance - 5f;
        UnityEngine.Vector3 eulerAngles = transform.eulerAngles;
        // Lerp clamps the factor: at 5 or more above the ground the tilt is the full angle, and at
        // 0 or less it is flat. For example, distanceToGround 2.5 with angle 40 gives a tilt of
        // 20.
        eulerAngles.z = UnityEngine.Mathf.Lerp(0f, angle, distanceToGround / 5);
        transform.eulerAngles = eulerAngles;
    }

    public virtual void Clicked()
    {
        clicked = true;
        rb.AddRelativeForce(xforce, yforce, 0);
        animator.SetInteger("RabbitFly", 1);
        animator.SetInteger("RabbitCoast", 0);
        soundfx.SetActive(true);
    }

    public virtual void UnClicked()
    {
        clicked = false;
        animator.SetInteger("RabbitCoast", 1);
        animator.SetInteger("RabbitFly", 0);
        soundfx.SetActive(false);
    }

    public virtual void Grounded() => animator.SetInteger("RabbitLand", 1);

    public virtual void UnGrounded() => animator.SetInteger("RabbitLand", 0);

    public virtual void Backward() => rb.AddForce(50, 0, 0);

    public virtual void Main() => animator = GetComponent<UnityEngine.Animator>();
}

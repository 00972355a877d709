/*
 * Follows a Toggle each frame. When the toggle is on, it sets the animator's Drawer bool and ramps
 * timeScale up from 0.0001 to 1 over three real seconds. When it is off, it clears Drawer and
 * ramps timeScale down to 0.0001 over half a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPauseToggle : MonoBehaviour
{
    [Header("Set the GameObject with the lerp")]
    public Driver driver;

    [Header("LERP")]
    public float lerp;

    [Header("Get the Components that you want to mess with")]
    public Toggle toggle;
    public bool isOnToggle;
    public RectTransform rect;
    public Animator animator;

    public float t1;
    public float t2;

    public void Start()
    {
        toggle = GetComponent<Toggle>();
        rect = GetComponent<RectTransform>();
    }

    public void Update()
    {
        isOnToggle = GetComponent<Toggle>().isOn;

        if (isOnToggle == true)
        {
            animator.SetBool("Drawer", true);
            UnPause();
        }

        else
        {
            animator.SetBool("Drawer", false);
            Pause();
        }
    }

    public void UnPause()
    {
        t1 += Time.unscaledDeltaTime / 3;

        // Unscaled time lets the ramp advance while timeScale is near zero.
        Time.timeScale = Mathf.Lerp(0.0001f, 1f, t1);

        // Zeroing the other counter restarts the opposite ramp at each switch.
        t2 = 0;
    }

    public void Pause()
    {
        t2 += Time.unscaledDeltaTime * 2;

        Time.timeScale = Mathf.Lerp(1f, 0.0001f, t2);

        t1 = 0;
    }
}

/*
 * Moves a slider rect on x while the mouse button is held and eases it back to 0 after release.
 * While clicked, PosX follows driverLerps from 0 to -120. On release the last PosX is saved as
 * droppedX, and if leftOrRight is set the rect lerps from there to 0 over one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPauseSlider : MonoBehaviour
{
    // Use this for initialization
    public RectTransform rect;

    public Driver driver;
    public float driverLerps;

    public float PosX;

    public float droppedX;

    public float finish;

    public bool leftOrRight;

    public float timer;

    public bool clicked;

    public void Start()
    {
        rect = GetComponent<RectTransform>();
    }

    // Update is called once per frame
    public void Update()
    {
        if (clicked)
        {
            timer = 0;

            // The position is written before PosX is recomputed, so the rect shows the previous
            // frame's value.
            rect.anchoredPosition = new Vector2(PosX, rect.anchoredPosition.y);
            PosX = Mathf.Lerp(0, -120, driverLerps);
        }

        // After release, the slider eases back only while leftOrRight is set.
        if (!clicked && leftOrRight)
        {
            timer += Time.deltaTime;

            PosX = Mathf.Lerp(droppedX, 0, timer);
            rect.anchoredPosition = new Vector2(PosX, rect.anchoredPosition.y);
        }

        // Button state is read after the movement steps, so a press or release takes effect on the
        // next frame.
        if (Input.GetMouseButtonDown(0))
            clicked = true;

        if (Input.GetMouseButtonUp(0))
        {
            clicked = false;

            droppedX = PosX;
        }
    }
}

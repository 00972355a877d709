/// <summary>
/// Animates an intro screen once Begin sets the begin flag. From then on, each physics step samples
/// three curves at the elapsed time. The move curve slides the two buttons in opposite directions
/// and offsets the two text images. The fade curve drives the alpha of the texts and the sprite,
/// and the scale curve sets the buttons' x and y scale. The start button is hidden, and the two
/// buttons become clickable after one second.
/// </summary>
[System.Serializable]
public class IntroAnimation : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject button1;
    public UnityEngine.GameObject button2;
    public UnityEngine.UI.Image button1Render;
    public UnityEngine.UI.Image button2Render;
    public UnityEngine.UI.Image text1;
    public UnityEngine.UI.Image text2;
    public float move;
    public float fade;
    public float scale;
    public float Offset;
    public float Multiplier;
    public UnityEngine.AnimationCurve curveMove;
    public UnityEngine.AnimationCurve curveFade;
    public UnityEngine.AnimationCurve curveScale;
    public UnityEngine.UI.Image sprite;
    public bool begin;
    public float ElapsedTime;
    public UnityEngine.GameObject startButton;
    public UnityEngine.UI.Button butt1;
    public UnityEngine.UI.Button butt2;

    /// <summary>
    /// Nothing in this class clears begin or resets ElapsedTime, so the animation runs once and
    /// then keeps holding the curves' end values.
    /// </summary>
    public virtual void Begin() => begin = true;

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so ElapsedTime advances by
    /// fixed steps.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (begin)
            Animate();
    }

    public virtual void Animate()
    {
        startButton.SetActive(false);
        // Tested before ElapsedTime is incremented, so the buttons unlock one step after the time
        // passes 1 second.
        if (ElapsedTime > 1f)
        {
            butt1.interactable = true;
            butt2.interactable = true;
        }

        ElapsedTime += UnityEngine.Time.deltaTime;
        move = curveMove.Evaluate(ElapsedTime);
        fade = curveFade.Evaluate(ElapsedTime);
        scale = curveScale.Evaluate(ElapsedTime);
        UnityEngine.Vector3 button1Position = button1.transform.localPosition;
        button1Position.x = move;
        button1.transform.localPosition = button1Position;
        UnityEngine.Vector3 button2Position = button2.transform.localPosition;
        // Mirrored across the parent's origin: if move is 200, button1 sits at x 200 and button2
        // at x -200.
        button2Position.x = -move;
        button2.transform.localPosition = button2Position;
        UnityEngine.Color text1Color = text1.color;
        text1Color.a = fade;
        text1.color = text1Color;
        UnityEngine.Color text2Color = text2.color;
        text2Color.a = fade;
        text2.color = text2Color;
        UnityEngine.Vector3 text1Position = text1.transform.localPosition;
        // The texts travel a third as far as the buttons and in the opposite direction. For
        // example, with move 300, Offset 0 and Multiplier 1, text1 goes to x -100 and text2 to x
        // 100.
        text1Position.x = (-move / 3 + Offset) * Multiplier;
        text1.transform.localPosition = text1Position;
        UnityEngine.Vector3 text2Position = text2.transform.localPosition;
        text2Position.x = (move / 3 + Offset) * Multiplier;
        text2.transform.localPosition = text2Position;
        UnityEngine.Color spriteColor = sprite.color;
        spriteColor.a = fade;
        sprite.color = spriteColor;
        // Scale is uniform in x and y; z is left as it was.
        UnityEngine.Vector3 button1ScaleForX = button1.transform.localScale;
        button1ScaleForX.x = scale;
        button1.transform.localScale = button1ScaleForX;
        UnityEngine.Vector3 button1ScaleForY = button1.transform.localScale;
        button1ScaleForY.y = scale;
        button1.transform.localScale = button1ScaleForY;
        UnityEngine.Vector3 button2ScaleForX = button2.transform.localScale;
        button2ScaleForX.x = scale;
        button2.transform.localScale = button2ScaleForX;
        UnityEngine.Vector3 button2ScaleForY = button2.transform.localScale;
        button2ScaleForY.y = scale;
        button2.transform.localScale = button2ScaleForY;
    }
}

/*
 * Lets a flying level be laid out in the editor and then played. While editing is set, the frogX
 * and frogY sliders place the frog, camera and camera target; otherwise frogX follows the frog.
 * Update fires the opening event on the frog's first click. It starts a fade-and-reload coroutine
 * when food runs out, or a fade-and-advance coroutine past flyingEnd. Both coroutines add to the
 * shared time field.
 */
using System;
using System.Collections;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
[ExecuteInEditMode]

public class FlyingEditor : MonoBehaviour
{

    public GameObject frog;
    public GameObject camTarget;

    public Frog frogS;
    public Camera cam;

    public Type test = typeof(float);
    public Type t = typeof(float);

    [Range(0,1100)]
    public float frogX;
    [Range(1, 300)]
    public float frogY;
    public bool editing;
    public Mode mode;


    float t1;
    float t2;

    bool once;
    bool once2;
    bool once3;

    public  float distance;


    public UnityEvent EndCinematicBeginningEVENT;
    public UnityEvent NoFoodEVENT;
    public UnityEvent BeginEndingEVENT;

    public float time = 0.0f;

    public Image screenFader;

    public int flyingEnd;

    public int nextFlyingSceneToLoad;

    private int thisLevel;
    private int nextLevel;

    public virtual void Start()
    {
        // Cached here so NoFood can reload the current level.
        thisLevel = SceneManager.GetActiveScene().buildIndex;
    }

    public virtual void Update()
    {

        if (editing)
            Editing();
        else
            Playing();


        // Pressing Space ends edit mode, and the change takes effect from the next Update.
        if (Input.GetKeyDown(KeyCode.Space))
            editing = false;



        if (!once && frogS.clicked)
        {
            EndCinematicBeginningEVENT.Invoke();
            mode = Mode.flying;
            once = true;
        }

        // This check runs every frame, so a new NoFood coroutine starts each frame while bugs stay
        // under 0.1.
        if (frogS.bugs < 0.1f)
            StartCoroutine(NoFood());


        if (frog.transform.position.x > flyingEnd)
        {
            StartCoroutine(EndLevel());
            mode = Mode.cinematicEnding;
        }
    }

    public virtual IEnumerator NoFood()
    {
        if (!once2)
            NoFoodEVENT.Invoke();
        once2 = true;

        yield return new WaitForSeconds(4);
        // Each coroutine adds one frame's deltaTime after its wait. With one started per frame,
        // the fader darkens by about one deltaTime per frame, and once roughly 0.95 s of steps
        // have built up, the level reloads.
        time += Time.deltaTime;
        screenFader.color = Color.Lerp(Color.clear, Color.black, time);

        if (screenFader.color.a >= 0.95f)
            SceneManager.LoadScene(thisLevel);

        yield return null;

    }
    public virtual IEnumerator EndLevel()
    {
        if (!once3)
            BeginEndingEVENT.Invoke();
        once3 = true;

        distance = Vector3.Distance(frog.transform.position, frogS.targetEnd.transform.position);
        // More than 30 units from targetEnd, the coroutine ends without fading; Update keeps
        // starting new ones while the frog is past flyingEnd.
        if (distance < 30)
        {
            yield return new WaitForSeconds(8);
            time += Time.deltaTime;
            screenFader.color = Color.Lerp(Color.clear, Color.black, time);

            if (screenFader.color.a >= 0.95f)
                SceneManager.LoadScene(nextFlyingSceneToLoad);

            yield return null;

        }

    }





    public virtual void Playing()
    {
        frogX = frog.transform.position.x;
    }

    public virtual void Editing()
    {
        Vector3 newPosition = frog.transform.position;
        newPosition.x = frogX;
        frog.transform.position = newPosition;


        Vector3 newPosition2 = frog.transform.position;
        newPosition2.y = frogY;
        frog.transform.position = newPosition2;


        Vector3 newPosition3 = cam.transform.position;
        newPosition3.x = frogX;
        cam.transform.position = newPosition3;


        Vector3 newPosition4 = cam.transform.position;
        // The camera sits above and behind the frog: a frogY of 100 puts it at height 107.4 and
        // depth -131.
        newPosition4.y = frogY + 7.4f;
        cam.transform.position = newPosition4;


        Vector3 newPosition5 = cam.transform.position;
        newPosition5.z = -frogY -31;
        cam.transform.position = newPosition5;

        cam.transform.LookAt(frog.transform);


        Vector3 newPosition6 = camTarget.transform.position;
        newPosition6.x = frogX;
        camTarget.transform.position = newPosition6;
    }

    public virtual void Main()
    {
    }
}

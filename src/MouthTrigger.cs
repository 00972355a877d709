/// <summary>
/// Sets jaw to 1 when a collider tagged "Bugs" enters the trigger, and sets it back to 0 a quarter
/// second later.
/// </summary>
[System.Serializable]
public class MouthTrigger : UnityEngine.MonoBehaviour
{
    public int jaw;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Bugs") jaw = 1;
    }

    public virtual void Update()
    {
        // A new Close coroutine starts on every frame while jaw is 1, so several can be waiting at
        // once.
        if (jaw == 1)
            StartCoroutine(Close());
    }

    public virtual System.Collections.IEnumerator Close()
    {
        yield return new UnityEngine.WaitForSeconds(0.25f);
        jaw = 0;
    }
}

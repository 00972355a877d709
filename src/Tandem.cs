/*
 * Holds two flags: Left and Right set frog and rabbit, and LeftUP and RightUP clear them.
 */
using UnityEngine;
using UnityEngine.UI;


public class Tandem : MonoBehaviour
{
public bool frog;
public bool rabbit;

public Tandem()
{
}


public void Left()
    {
		frog = true;
    }

    public void Right()
    {
		rabbit = true;
    }

	public void LeftUP()
	{
		frog = false;
	}

	public void RightUP()
	{
		rabbit = false;
	}
}

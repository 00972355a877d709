/*
 * Moves sprite from positionStart to positionEnd as the shared runtime passes startTime, also in
 * edit mode; Lerp clamps, so the sprite holds at each end.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class TimeMover : MonoBehaviour
{

public Transform sprite;
public editorTwo editor;

public float startTime;
public float duration;

public Vector3 positionStart;
public Vector3 positionEnd;

public float t;

public float speed;

public void LateUpdate () 
{

	// Example: startTime 100, speed 20 and runtime 110 give t 0.5.
	t = (editor.runtime - startTime) / speed;

	sprite.position = Vector3.Lerp(positionStart, positionEnd, t);
}

}

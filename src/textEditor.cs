using System;
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class textEditor : MonoBehaviour
{
	public editorTwo editor;
	public AnimationCurve anim;
	public int show;
	public float [] fadeIn;
	[Multiline(10)]
	public string [] words;

	public TextMesh [] textMesh;

	public GameObject [] textObject;

	public virtual void Update ()
	{

		show = 0;

		// The last passed key's object stays active (index show - 1). Before the first key,
		// nothing is toggled.
		while (show < fadeIn.Length && editor.runtime > fadeIn[show]) {
			
			//first text always activate
			//if frame > first fade in key , [1] second frame activate
			
			for (int i = 0; i < textObject.Length; i++) {
				textObject [i].SetActive(i == show);
			}
					
			show++;
		}
	}
}

using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class editorText : MonoBehaviour {
    public editorTwo editor;
    public int show;
    public float[] fadeIn;
	[Multiline(10)]
	public string[] words;

	public TextMesh[] textMesh;
	public GameObject[] textObject;

	public AnimationCurve[] curve;

	public Material textColor;
	public Color color;
	public float test;
	
	


	// Update is called once per frame
	public virtual void LateUpdate () {
		// Counts how many fade-in times have passed; show ends as the index of the first time not
		// yet reached.
		show = 0;

		// fadeIn must be ascending, with a final value no runtime passes, or the index runs past
		// the array.
		while(editor.runtime > fadeIn[show]){

			for (int i = 0; i < textObject.Length; i++)
			{
				textObject[i].SetActive(i == show);
			}
			show++;
		}

		textMesh[show].text = words[show];
		// Curve time is seconds since the previous fade-in time, or since 0 before the first.
		color.a = curve[show].Evaluate(editor.runtime - (show > 0 ? fadeIn[show-1] : 0));
		

		test = curve[show].Evaluate(editor.runtime - (show > 0 ? fadeIn[show-1] : 0));
		// Evaluate the curve to set the colors alpha value.
		textColor.color = color;
		
	}

	
}

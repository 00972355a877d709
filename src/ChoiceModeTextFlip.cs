using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class ChoiceModeTextFlip : MonoBehaviour {
	public Image image;
	public Sprite flyImage;
	public Sprite storyImage;
	
	// Update is called once per frame
	void Update () {
		//check the bool in the uiSceneLoader
		if(UISceneLoader.choiceMode == true){
			//change the text to fly
			image.sprite = flyImage;
		}else{
			
			image.sprite = storyImage;
			//change the text to story
		}
	}
}

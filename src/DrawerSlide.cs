using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DrawerSlide : MonoBehaviour {
	
	[Header("Set the GameObject")]
	public Toggle toggle;
	public RectTransform rect;
	public bool isOnToggle;
	public float newPoint;
	public float drawerPull;
	public float speed = 3;

	void Awake () {
		rect = gameObject.GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update () {
		isOnToggle = toggle.gameObject.GetComponent<Toggle>().isOn;
		//execute the every frame lerp so that it will lurk in the background until to is on yer
		drawerPull = Time.deltaTime*speed;
		rect.anchoredPosition = new Vector2(Mathf.Lerp(rect.anchoredPosition.x, newPoint, drawerPull), rect.anchoredPosition.y);
		
		//new point cannot be used because it will snap
		//change according to ispOnToggle
		if(isOnToggle)
			newPoint = 0;
		else
			newPoint = 800;
		
		
		
	}
}

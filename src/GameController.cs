using UnityEngine;

public class GameController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Resolution sysR = Screen.currentResolution;
		
		// Screens up to 1024x768 run full screen; larger ones stay windowed.
		if ((sysR.width <= 1024) && (sysR.height <= 768)) {
			Screen.fullScreen = true;
		} else {
			Screen.fullScreen = false;
		}
		
		
		// Places the 36x36 info icon 50 pixels from the top-right corner.
		GameObject icon = GameObject.Find("GUIInfoIcon");
		icon.guiTexture.pixelInset = new Rect(Screen.width - 50, Screen.height - 50, 36, 36);
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}

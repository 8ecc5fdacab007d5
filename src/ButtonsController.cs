/*
 * Handles clicks on message-box buttons picked by btnName: info shows the MsgBox hierarchy and
 * centres its background and two buttons, no hides it, and yes quits. MsgBox is found once in
 * Awake, so it must be active at scene load.
 */
using UnityEngine;

public class ButtonsController : MonoBehaviour {
	public enum DefButtons {btnYes, btnNo, btnInfo}
	public DefButtons btnName;
	
	private GameObject msgBox;
	
	
	void Awake() {
		msgBox = GameObject.Find("MsgBox");
	}
	
	void Start() {
		
	}
	
	
	void Update() {
		
	}
	
	
	void OnMouseDown() {
				
		switch (btnName) {
			
		case (DefButtons.btnInfo):
			setVisible (msgBox, true);
			
			GameObject bg = GameObject.Find("MsgBoxBg");
			GameObject btnYes = GameObject.Find("btnYes");
			GameObject btnNo = GameObject.Find("btnNo");
			
			// On a 1024x768 screen the 380x181 background lands at (322, 294), and the buttons sit
			// at x 372 and 522, y 314.
			bg.guiTexture.pixelInset = new Rect(Screen.width/2 - 380/2, Screen.height/2 - 181/2, 380, 181);
			btnYes.guiTexture.pixelInset = new Rect(Screen.width/2 - 380/2 + 50, Screen.height/2 - 70, 138, 58);
			btnNo.guiTexture.pixelInset = new Rect(Screen.width/2 - 380/2 + 200, Screen.height/2 - 70, 138, 58);
			break;
			
		case (DefButtons.btnNo):
			setVisible (msgBox, false);
			break;
			
		case (DefButtons.btnYes):
			Application.Quit();
			break;
		}
	}
	
	
	/// <summary>
	/// After a recursive deactivate, the parent itself is set active again, so only its children
	/// follow isVisible.
	/// </summary>
	void setVisible (GameObject objParent, bool isVisible) {
		
		objParent.SetActiveRecursively(isVisible);
		objParent.active = true;
	}
}

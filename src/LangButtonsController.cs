/*
 * Clicking the Chinese or English button sets the shared language code and makes every registered
 * localized object reload, which also saves the choice. At start, the button matching the saved
 * language asks its own components to show the Selected state.
 */
using UnityEngine;

public class LangButtonsController : MonoBehaviour {	

	public enum DefButtons{btnLangChinese, btnLangEnglish, btnBiosAlertYes}
	public DefButtons btnName;
	
	
	/// <summary>
	/// Highlights this button as selected when its language is already the current one.
	/// </summary>
	void Start() {
		
		if( (LocalizationManager.curLanguage == "zh" && btnName == DefButtons.btnLangChinese) ||
			(LocalizationManager.curLanguage == "en" && btnName == DefButtons.btnLangEnglish) ) {
			
			this.gameObject.SendMessage("fncSetButtonState", "Selected");
		}
	}
	
	
	void OnMouseDown() {
		
		switch (btnName) {
		case DefButtons.btnLangChinese:
			LocalizationManager.curLanguage = "zh";
			LocalizationManager.ReLoadLocalizedAsset();
			break;
			
		case DefButtons.btnLangEnglish:
			LocalizationManager.curLanguage = "en";
			LocalizationManager.ReLoadLocalizedAsset();
			break;
		}
	}
	
	
	void setVisible (GameObject objParent, bool isVisible) {
		
		objParent.SetActiveRecursively(isVisible);
		objParent.active = true;
	}
}

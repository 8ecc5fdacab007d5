/*
 * Holds the current language code statically, along with a list of scene objects to notify when it
 * changes. Awake restores the code from PlayerPrefs key "lang" and writes the default when it is
 * absent. ReLoadLocalizedAsset sends LoadAssets to each live, active registered object, then
 * stores the code.
 */
using UnityEngine;
using System.Collections;

public class LocalizationManager : MonoBehaviour {
	
	public static string curLanguage = "zh";
	private static ArrayList LocalizedAssets = new ArrayList();
	
	public void Awake(){
		
		LoadLangPrefs();
	}
	
	public static void AddLocalizedAsset (GameObject asset){
		
		// Drops assets destroyed with an earlier scene so the list does not grow.
		for(int i=LocalizedAssets.Count-1; i>=0; i--)
			if(!(GameObject)LocalizedAssets[i]) LocalizedAssets.RemoveAt(i);
		LocalizedAssets.Add(asset);	
	}
	
	
	public static void ReLoadLocalizedAsset(){
		
		for(int i=0; i<LocalizedAssets.Count; i++){
			GameObject asset = (GameObject)LocalizedAssets[i];
			
			if(asset  && asset.active) {
				asset.SendMessage("LoadAssets");	
			}
		}
		
		SaveLangPrefs();
	}
	
	
	private static void LoadLangPrefs() {
		
		if(PlayerPrefs.HasKey("lang")) {
			curLanguage = PlayerPrefs.GetString("lang");
		}
		else {
			curLanguage = "zh";
			SaveLangPrefs();
		}
	}
	
	
	private static void SaveLangPrefs() {
		
		PlayerPrefs.SetString("lang", curLanguage);	
	}
}

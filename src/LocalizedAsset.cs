/*
 * Base for components whose textures are swapped for language-specific ones loaded from Resources.
 * An object registers with LocalizationManager on Start and reloads on Start and on every
 * OnEnable; a language change reaches it through the LoadAssets message. LocalizedMaterialAsset
 * replaces the GUITexture's texture and the three state textures of a GenericGUIMethods component
 * by name.
 */
using UnityEngine;

//本地化资源类型动态加载基类
public abstract class LocalizedAsset : MonoBehaviour {
	
	//加载当前资源
	public abstract void LoadAssets ();
	//加载相关资源
	public abstract void LoadRelatedAssets ();
	
	//加载资料资源
	public Texture TranslateAsset (Texture initTexture) {
		
		Texture tex = null;

		if(initTexture != null)
			tex = TranslateAsset( initTexture.name );
		
		return tex;
	}
	
	//给出资源名，加载资源
	public Texture TranslateAsset (string assetName) {
		
		Texture tex = null;
		
		if(LocalizationManager.curLanguage == "")
			LocalizationManager.curLanguage = "zh";
		
		//拼接出可用地址
		string assetPath = combineAssetPath (assetName, LocalizationManager.curLanguage);
		
		// Resources.Load returns null when nothing exists at the path, and that null becomes the
		// result.
		tex = (Texture)Resources.Load(assetPath);
		
		return tex;
	}
	
	public void Start(){
		
		LocalizationManager.AddLocalizedAsset(this.gameObject);
		
		LoadAssets();
	}
	
	public void OnEnable() {
		
		LoadAssets();
	}
	
	//拼接请求资源
	private string combineAssetPath (string assetName, string lang) {
		
		// The last three characters of the name are dropped: "btnStart_zh" with lang "en" gives
		// "Localization/en/btnStart_en". Names shorter than three characters make Substring throw.
		string assetPath = "Localization/" + lang 
							+ "/" + assetName.Substring(0, assetName.Length - 3) + "_" 
							+ lang;
		
		return assetPath;	
	}
}



//GUITexture动态加载类定义
public class LocalizedMaterialAsset : LocalizedAsset {
	
	//复写 - 加载当前资源
	public override void LoadAssets () {
			
			//主贴图
			if(this.guiTexture != null ) {
				this.guiTexture.texture = TranslateAsset(this.guiTexture.texture.name);	
			}
		
		//加载相关资源（附属脚本中的贴图）
		LoadRelatedAssets();
	}
	
	//复写 - 加载与主资源相关的资源（如附属脚本中的贴图）
	public override void LoadRelatedAssets () {
		
		GenericGUIMethods gguim = GetComponent("GenericGUIMethods") as GenericGUIMethods;
		
		if(gguim) {
			gguim.TextureMouseSelected =  TranslateAsset(gguim.TextureMouseSelected.name);
			gguim.TextureMouseOver =  TranslateAsset(gguim.TextureMouseOver.name);
			gguim.TextureMouseNormal =  TranslateAsset(gguim.TextureMouseNormal.name);
		}
	}
}

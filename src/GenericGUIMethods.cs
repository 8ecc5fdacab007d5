using UnityEngine;

//按钮贴图状态
public class GenericGUIMethods : MonoBehaviour {
	
	public Texture TextureMouseNormal;
	public Texture TextureMouseOver;
	public Texture TextureMouseSelected;
	
	
	/// <summary>
	/// Shows the state's texture: "Selected", "Over", or the normal one for any other state.
	/// </summary>
	public void fncSetButtonState (string state) {
		
		switch (state) {
		case "Selected":
			guiTexture.texture = TextureMouseSelected;
			break;
			
		case "Over":
			guiTexture.texture = TextureMouseOver;
			break;
			
		default:
			guiTexture.texture = TextureMouseNormal;
			break;
		}
	}
}

/*
 * Each OnGUI pass repositions this object's GUITexture inset or GUIText offset from the current
 * screen size, so the layout follows resolution changes. Horizontal and vertical modes are set
 * independently, and each distance is measured inward from the chosen edge. For Center or Middle,
 * a positive distance moves left or down.
 */
using UnityEngine;

public class GUIAlign : MonoBehaviour {
	
	public enum GUIType {GuiTexture, GuiText};
	public GUIType alignType;
	
	public enum AlignDirectionH {Left, Right, Center}
	public AlignDirectionH alignDirectionH;	//左中右
	public int alignDistanceH;			//水平方向偏移距离
	
	public enum AlignDirectionV {Top, Bottom, Middle}
	public AlignDirectionV alignDirectionV;	//上中下
	public int alignDistanceV;			//垂直方向偏移距离

	
	void Start() {
		
	}

	 
	void OnGUI() {
		
		switch( alignType ) {
			
		case GUIType.GuiTexture:
			SetTextureAlign();
			break;
			
		case GUIType.GuiText:
			SetTextAlign();
			break;
		}
	}
	
	
	void SetTextureAlign() {

		// 获取引用
		GUITexture gt = GetComponent(typeof(GUITexture)) as GUITexture;
		Rect rect = gt.pixelInset;
		
		
		switch( alignDirectionH ) {
		case AlignDirectionH.Left:
			rect.x = alignDistanceH;
			break;
		
		case AlignDirectionH.Right:
			// On an 800-wide screen with distance 10 and width 100, x is 690, leaving the right
			// edge 10 pixels in.
			rect.x = Screen.width - alignDistanceH - rect.width;
			break;
		
		case AlignDirectionH.Center:
			rect.x = (Screen.width - rect.width)/2 - alignDistanceH;
			break;
		}

		
		switch( alignDirectionV ) {
		case AlignDirectionV.Top:
			// Inset y grows upward from the bottom, so Top subtracts the height to keep the top
			// edge alignDistanceV below the screen top.
			rect.y = Screen.height - alignDistanceV - rect.height;
			break;
		
		case AlignDirectionV.Bottom:
			rect.y = alignDistanceV;
			break;
		
		case AlignDirectionV.Middle:
			rect.y = (Screen.height - rect.height)/2 - alignDistanceV;
			break;
		}
		
		
		gt.pixelInset = rect;		
	}
	

	void SetTextAlign() {
		
		GUIText text = GetComponent(typeof(GUIText)) as GUIText;
		Vector2 pos = text.pixelOffset;
		
		
		switch( alignDirectionH ) {
		case AlignDirectionH.Left:
			pos.x = alignDistanceH;
			break;
		
		case AlignDirectionH.Right:
			// Only the offset point is placed, with no text width subtracted, so the GUIText
			// anchor decides which part of the text lands there.
			pos.x = Screen.width - alignDistanceH;
			break;
		
		case AlignDirectionH.Center:
			pos.x = Screen.width/2 - alignDistanceH;
			break;
		}

		
		switch( alignDirectionV ) {
		case AlignDirectionV.Top:
			pos.y = Screen.height - alignDistanceV;
			break;
		
		case AlignDirectionV.Bottom:
			pos.y = alignDistanceV;
			break;
		
		case AlignDirectionV.Middle:
			pos.y = Screen.height/2 - alignDistanceV;
			break;
		}
		
		
		text.pixelOffset = pos;		
	}
}

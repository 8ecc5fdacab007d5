// Plays the engine's part for the scripts in src/: builds the scene from them, sends Start, then clicks
// the objects named on the command line, printing the screen after each step.
// Usage: dotnet run --project example -- [WxH] [name of an object to click]...
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	
	public static List<GameObject> scene = new List<GameObject>();
	
	static void Main (string[] args) {
		Application.quitting += () => Console.WriteLine("quit");
		Start(args.Length > 0 ? args[0] : "1024x768");
		foreach (string name in args.Skip(1)) Click(name);
	}
	
	static GameObject Make (string name, GameObject parent = null, string texture = null) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		if (texture != null) go.AddComponent<GUITexture>().texture = new Texture { name = texture };
		scene.Add(go);
		return go;
	}
	
	// A button showing <tex><lang>, with <tex>_over<lang> and <tex>_selected<lang> beside it.
	static GameObject Button (string name, GameObject parent, string tex, string lang) {
		GameObject go = Make(name, parent, tex + lang);
		GenericGUIMethods g = go.AddComponent<GenericGUIMethods>();
		g.TextureMouseNormal = go.guiTexture.texture;
		g.TextureMouseOver = new Texture { name = tex + "_over" + lang };
		g.TextureMouseSelected = new Texture { name = tex + "_selected" + lang };
		return go;
	}
	
	// Sets the screen to WxH, builds the scene as a saved one holds it and sends Start to every object.
	public static void Start (string screenSize) {
		string[] size = screenSize.Split('x');
		Screen.width = int.Parse(size[0]);
		Screen.height = int.Parse(size[1]);
		Screen.currentResolution = new Resolution { width = Screen.width, height = Screen.height };
		
		Make("LocalizationManager").AddComponent<LocalizationManager>();
		Make("GameController").AddComponent<GameController>();
		
		GameObject msgBox = Make("MsgBox");
		Make("MsgBoxBg", msgBox, "msgbox_zh").AddComponent<LocalizedMaterialAsset>();
		GameObject yes = Button("btnYes", msgBox, "yes", "_zh");
		yes.AddComponent<ButtonsController>().btnName = ButtonsController.DefButtons.btnYes;
		yes.AddComponent<LocalizedMaterialAsset>();
		GameObject no = Button("btnNo", msgBox, "no", "_zh");
		no.AddComponent<ButtonsController>().btnName = ButtonsController.DefButtons.btnNo;
		no.AddComponent<LocalizedMaterialAsset>();
		msgBox.SetActiveRecursively(false);
		msgBox.active = true;
		
		Make("GUIInfoIcon", null, "info").AddComponent<ButtonsController>().btnName = ButtonsController.DefButtons.btnInfo;
		Button("btnLangChinese", null, "chinese", "").AddComponent<LangButtonsController>();
		Button("btnLangEnglish", null, "english", "").AddComponent<LangButtonsController>().btnName = LangButtonsController.DefButtons.btnLangEnglish;
		
		GameObject title = Make("Title", null, "title");
		title.guiTexture.pixelInset = new Rect(0, 0, 300, 60);
		GUIAlign align = title.AddComponent<GUIAlign>();
		align.alignDirectionH = GUIAlign.AlignDirectionH.Center;
		align.alignDistanceV = 20;
		GameObject version = Make("Version");
		version.AddComponent<GUIText>();
		align = version.AddComponent<GUIAlign>();
		align.alignType = GUIAlign.GUIType.GuiText;
		align.alignDirectionH = GUIAlign.AlignDirectionH.Right;
		align.alignDirectionV = GUIAlign.AlignDirectionV.Bottom;
		align.alignDistanceH = align.alignDistanceV = 10;
		
		foreach (GameObject go in scene) go.SendMessage("Start");
		Show("Start");
	}
	
	public static void Click (string name) {
		GameObject go = GameObject.Find(name);
		if (go) {
			go.SendMessage("OnMouseDown");
			Show(name);
		} else {
			Console.WriteLine("no active object named " + name);
		}
	}
	
	// Sends OnGUI, then prints the step and every active GUITexture and GUIText.
	static void Show (string step) {
		foreach (GameObject go in scene) if (go.active) go.SendMessage("OnGUI");
		Console.WriteLine("{0}: language {1}, {2}", step, LocalizationManager.curLanguage, Screen.fullScreen ? "full screen" : "windowed");
		foreach (GameObject go in scene) {
			if (!go.active) continue;
			GUIText text = (GUIText)go.GetComponent(typeof(GUIText));
			if (go.guiTexture) Console.WriteLine("  {0} {1} {2}", go.name, go.guiTexture.texture.name, go.guiTexture.pixelInset);
			if (text) Console.WriteLine("  {0} {1}", go.name, text.pixelOffset);
		}
	}
}

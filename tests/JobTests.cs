/*
 * Drives Program's scene of the real scripts through Start, Click and direct SendMessage calls,
 * then asserts on textures, insets, text offsets, screen mode, the saved preference and the
 * current language. xUnit builds a new instance per test and calls Dispose after each one, so
 * every test begins with an empty scene. PlayerPrefs and LocalizationManager.curLanguage persist
 * between tests, so the tests that depend on them set them first.
 */
using UnityEngine;
using Xunit;
using H = GUIAlign.AlignDirectionH;
using V = GUIAlign.AlignDirectionV;

// Each test starts the example's scene of the real scripts. One class, so that the tests, which share
// the scripts' static state, never run in parallel.
public class JobTests : System.IDisposable {
	
	public void Dispose () {
		// Make appends to Program.scene, so without this clearing the next Start would build a
		// second scene beside the old one.
		foreach (GameObject go in Program.scene) GameObject.Destroy(go);
		Program.scene.Clear();
	}
	
	/// <summary>
	/// Searches Program.scene instead of using GameObject.Find, so inactive objects are found too;
	/// it returns null when no name matches.
	/// </summary>
	static GameObject InScene (string name) { return Program.scene.Find(go => go.name == name); }
	
	static Rect Inset (string name) { return InScene(name).guiTexture.pixelInset; }
	
	static string[] Textures (string name) {
		GenericGUIMethods g = (GenericGUIMethods)InScene(name).GetComponent("GenericGUIMethods");
		return new[] { InScene(name).guiTexture.texture.name, g.TextureMouseNormal.name, g.TextureMouseOver.name, g.TextureMouseSelected.name };
	}
	
	[Theory]
	[InlineData(1024, 768, true)]
	[InlineData(1024, 800, false)]
	[InlineData(1280, 768, false)]
	public void StartSetsScreenModeAndPlacesInfoIcon (int w, int h, bool fullScreen) {
		Program.Start(w + "x" + h);
		Assert.Equal(fullScreen, Screen.fullScreen);
		// At 1024x768 the expected icon inset is (974, 718, 36, 36).
		Assert.Equal(new Rect(w - 50, h - 50, 36, 36), Inset("GUIInfoIcon"));
	}
	
	[Fact]
	public void InfoIconShowsAndPlacesTheQuitBox () {
		Program.Start("1280x800");
		Program.Click("GUIInfoIcon");
		// The expected x of 450 is (1280 - 380) / 2, which centres the 380-wide background.
		Assert.Equal(new Rect(450, 310, 380, 181), GameObject.Find("MsgBoxBg").guiTexture.pixelInset);
		Assert.Equal(new Rect(500, 330, 138, 58), GameObject.Find("btnYes").guiTexture.pixelInset);
		Assert.Equal(new Rect(650, 330, 138, 58), GameObject.Find("btnNo").guiTexture.pixelInset);
	}
	
	[Fact]
	public void NoHidesTheChildrenAndKeepsMsgBoxActive () {
		Program.Start("1024x768");
		Program.Click("GUIInfoIcon");
		Program.Click("btnNo");
		// Start leaves MsgBox active but its children inactive, and No is expected to return to
		// that state.
		Assert.NotNull(GameObject.Find("MsgBox"));
		Assert.All(new[] { "MsgBoxBg", "btnYes", "btnNo" }, name => Assert.Null(GameObject.Find(name)));
	}
	
	[Fact]
	public void YesQuits () {
		bool quit = false;
		// Held in a variable so it can be unsubscribed; the static event would otherwise keep it
		// for later tests.
		System.Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		Program.Start("1024x768");
		Program.Click("GUIInfoIcon");
		Program.Click("btnYes");
		Application.quitting -= onQuit;
		Assert.True(quit);
	}
	
	static void Align (string name, H h, V v) {
		// Overrides the alignment set in Start and sends OnGUI to this object only.
		GUIAlign align = (GUIAlign)InScene(name).GetComponent("GUIAlign");
		align.alignDirectionH = h;
		align.alignDirectionV = v;
		align.alignDistanceH = 10;
		align.alignDistanceV = 20;
		InScene(name).SendMessage("OnGUI");
	}
	
	// Title is a 300x60 GUITexture, Version a GUIText, on a 1024x768 screen; the text's size is not counted.
	[Theory]
	[InlineData(H.Left, V.Top, 10, 688, 10, 748)]
	[InlineData(H.Right, V.Bottom, 714, 20, 1014, 20)]
	[InlineData(H.Center, V.Middle, 352, 334, 502, 364)]
	public void AlignsGUITextureAndGUIText (H h, V v, float x, float y, float textX, float textY) {
		Program.Start("1024x768");
		Align("Title", h, v);
		Align("Version", h, v);
		// With Left and Top, the y of 688 is 768 - 20 - 60 and the text's 748 is 768 - 20; with
		// Right, the x of 714 is 1024 - 10 - 300.
		Assert.Equal(new Rect(x, y, 300, 60), Inset("Title"));
		Vector2 offset = ((GUIText)InScene("Version").GetComponent(typeof(GUIText))).pixelOffset;
		Assert.Equal((textX, textY), (offset.x, offset.y));
	}
	
	[Fact]
	public void FirstRunSavesZhAndALaterRunReadsTheSavedLanguage () {
		PlayerPrefs.DeleteAll();
		// The "en" is preset so that reading "zh" afterwards shows that Start saved the default.
		LocalizationManager.curLanguage = "en";
		Program.Start("1024x768");
		Assert.Equal("zh", PlayerPrefs.GetString("lang"));
		// Called directly to clear the scene before the second Start in this test.
		Dispose();
		PlayerPrefs.SetString("lang", "en");
		Program.Start("1024x768");
		Assert.Equal("en", LocalizationManager.curLanguage);
	}
	
	[Theory]
	[InlineData("zh", "chinese_selected", "english")]
	[InlineData("en", "chinese", "english_selected")]
	public void CurrentLanguageButtonIsSelectedOnStart (string lang, string chinese, string english) {
		PlayerPrefs.SetString("lang", lang);
		Program.Start("1024x768");
		Assert.Equal(chinese, InScene("btnLangChinese").guiTexture.texture.name);
		Assert.Equal(english, InScene("btnLangEnglish").guiTexture.texture.name);
	}
	
	[Fact]
	public void LanguageButtonReloadsLiveActiveAssetsAndSaves () {
		PlayerPrefs.DeleteAll();
		Program.Start("1024x768");
		Program.Click("GUIInfoIcon");
		// Expects a language switch to skip inactive and destroyed objects, and MsgBoxBg to pick
		// up the new language once it is active again.
		InScene("MsgBoxBg").active = false;
		GameObject.Destroy(InScene("btnNo"));
		Program.Click("btnLangEnglish");
		Assert.Equal("en", PlayerPrefs.GetString("lang"));
		Assert.Equal(new[] { "yes_en", "yes_en", "yes_over_en", "yes_selected_en" }, Textures("btnYes"));
		Assert.Equal(new[] { "no_zh", "no_zh", "no_over_zh", "no_selected_zh" }, Textures("btnNo"));
		Assert.Equal("msgbox_zh", InScene("MsgBoxBg").guiTexture.texture.name);
		InScene("MsgBoxBg").active = true;
		Assert.Equal("msgbox_en", InScene("MsgBoxBg").guiTexture.texture.name);
	}
	
	[Fact]
	public void EmptyLanguageLoadsZh () {
		PlayerPrefs.SetString("lang", "en");
		Program.Start("1024x768");
		// Emptied after Start, so the expected zh texture comes from the empty value rather than
		// the saved "en".
		LocalizationManager.curLanguage = "";
		Program.Click("GUIInfoIcon");
		Assert.Equal("msgbox_zh", GameObject.Find("MsgBoxBg").guiTexture.texture.name);
	}
}

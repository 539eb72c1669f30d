// Builds each scene's objects the way its scene file would wire them. Unknown names give an
// empty scene.
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Counts the buttons laid out in the current scene. Build resets it, so each scene's grid
	/// starts again at the first slot.
	/// </summary>
	private static int buttonCount;

	public static void Build(string name) {
		buttonCount = 0;
		switch (name) {
			case "freshPlay": new GameObject("freshPlay").AddComponent<freshPlayScreen>(); break;
			case "languageScreen": LanguageScreen(); break;
			case "mainMenu": MainMenu(); break;
			case "tutorial": Tutorial(); break;
		}
	}

	/// <summary>
	/// With a null parent the new object stays at the root.
	/// </summary>
	private static GameObject Child(string name, GameObject parent) {
		GameObject child = new GameObject(name);
		if (parent != null) child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// A hidden page makes its children inactive in the hierarchy, so Engine.Frame neither starts
	/// nor updates their behaviours until the page is shown.
	/// </summary>
	private static GameObject Page(string name, bool shown) {
		GameObject page = new GameObject(name);
		page.SetActive(shown);
		return page;
	}

	/// <summary>A GUITexture with its own pixelInset rect, and touchFunctions_GUITEXTURE.</summary>
	private static touchFunctions_GUITEXTURE Button(string name, GameObject parent = null) {
		GameObject button = Child(name, parent);
		// The insets form rows of eight 100-pixel squares with 10-pixel gaps. For example, the
		// tenth button (count 9) is in column 1, row 1, so its rect is (120, 120, 100, 100), and
		// the host's "touch" presses its center at (170, 170).
		button.AddComponent<GUITexture>().pixelInset = new Rect(10 + 110 * (buttonCount % 8), 10 + 110 * (buttonCount / 8), 100, 100);
		buttonCount++;
		return button.AddComponent<touchFunctions_GUITEXTURE>();
	}

	private static TextMesh Label(string name, GameObject parent, string text) {
		TextMesh label = Child(name, parent).AddComponent<TextMesh>();
		label.text = text;
		return label;
	}

	private static void LanguageScreen() {
		GameObject brainObject = new GameObject("languageBrain");
		brainObject.AddComponent<AudioSource>();
		TOUCH_BRAIN_languageScreen brain = brainObject.AddComponent<TOUCH_BRAIN_languageScreen>();
		pickwalk_languageScreen pickwalk = brainObject.AddComponent<pickwalk_languageScreen>();
		input_touch_languageScreen touch = brainObject.AddComponent<input_touch_languageScreen>();
		input_mfi_languageScreen mfi = brainObject.AddComponent<input_mfi_languageScreen>();
		// Disabled behaviours get neither Start nor Update from Engine.Frame until something sets
		// enabled.
		touch.enabled = false;
		mfi.enabled = false;
		brain.camTrans = new GameObject("camera").transform;
		GameObject fade = new GameObject("fade");
		// The overlay starts opaque. CONTROL_fadeToBlack takes this alpha as its target in Awake,
		// so the screen stays black until fadeToWhite is called.
		fade.AddComponent<GUITexture>().color = new Color(0f, 0f, 0f, 1f);
		brain.fadeToBlackCONTROL = fade.AddComponent<CONTROL_fadeToBlack>();
		brain.inputTouchLanguage = touch;
		brain.inputMfiLanguage = mfi;
		brain.pickwalkBrain = pickwalk;
		pickwalk.languageTouchBrain = brain;
		touch.languageTouchBrain = brain;
		mfi.pickwalkBrain = pickwalk;
		// The order must match languageNames in input_touch_languageScreen, because index i there
		// sends that language's messages. Each entry must also name a public field "button" +
		// language on TOUCH_BRAIN_languageScreen.
		string[] languages = { "English", "French", "German", "Spanish", "Italian", "Portuguese", "Russian", "Chinese", "Japanese", "Korean" };
		touch.languageButtons = new GUITexture[languages.Length];
		for (int i = 0; i < languages.Length; i++) {
			touchFunctions_GUITEXTURE button = Button(languages[i]);
			touch.languageButtons[i] = button.GetComponent<GUITexture>();
			// GetField returns null for a name with no matching public field, so a misspelt entry
			// fails here while the scene is being built.
			typeof(TOUCH_BRAIN_languageScreen).GetField("button" + languages[i]).SetValue(brain, button);
		}
	}

	private static void MainMenu() {
		GameObject brainObject = new GameObject("mainMenuBrain");
		BRAIN_mainMenu brain = brainObject.AddComponent<BRAIN_mainMenu>();
		pickwalk_mainMenu pickwalk = brainObject.AddComponent<pickwalk_mainMenu>();
		input_mfi_mainMenu mfi = brainObject.AddComponent<input_mfi_mainMenu>();
		pickwalk.mainMenuBRAIN = brain;
		pickwalk.inputMfi = mfi;
		mfi.pickwalkBrain = pickwalk;
		brain.menuMusic = new GameObject("music").AddComponent<AudioSource>();
		// The music plays from the start, and BRAIN_mainMenu.Start then mutes it if the saved
		// "music" setting is 0.
		brain.menuMusic.Play();
		brain.mainPage = Page("mainPage", true);
		brain.optionsPage = Page("optionsPage", false);
		brain.resetPage = Page("resetPage", false);
		string[][] pages = {
			new[] { "Play", "Tutorial", "Costumes", "Options" },
			new[] { "Language", "Music", "Reset", "Credits", "Back" },
			new[] { "ResetYes", "ResetNo" } };
		GameObject[] pageObjects = { brain.mainPage, brain.optionsPage, brain.resetPage };
		// buttonCount is not reset between pages, so the eleven menu buttons take slots 0 to 10
		// and never share an inset.
		for (int p = 0; p < pages.Length; p++) {
			foreach (string name in pages[p]) {
				// Each button is a child of its page, so hiding a page also stops its buttons.
				typeof(BRAIN_mainMenu).GetField("button" + name).SetValue(brain, Button(name, pageObjects[p]));
			}
		}
	}

	private static void Tutorial() {
		GameObject player = new GameObject("player");
		// The host's "enter" command finds the player by this tag.
		player.tag = "CharCtrl_dodo";
		player.AddComponent<Collider>();

		GameObject basket = new GameObject("keyBasket");
		basket.tag = "TRANS_keyBasket";
		basket.transform.position = new Vector3(4f, 3f, 0f);
		GameObject key = new GameObject("key");
		key.AddComponent<Collider>();
		TRIGGER_collectKey collectKey = key.AddComponent<TRIGGER_collectKey>();
		collectKey.keyRenderer = key.AddComponent<Renderer>();
		collectKey.keyTrail = key.AddComponent<TrailRenderer>();
		collectKey.keySparklesPTC = Child("keySparkles", key).AddComponent<ParticleSystem>();
		// Only the sparkles play from the start. The floor and basket explosions stay stopped, and
		// the basket's explosion sits under the basket, not the key.
		collectKey.keySparklesPTC.Play();
		collectKey.keyFloorExplodePTC = Child("keyFloorExplode", key).AddComponent<ParticleSystem>();
		collectKey.keyBasketExplodePTC = Child("keyBasketExplode", basket).AddComponent<ParticleSystem>();

		GameObject trapObject = new GameObject("trap");
		trapObject.AddComponent<Collider>();
		TRIGGER_activateAnim trap = trapObject.AddComponent<TRIGGER_activateAnim>();
		trap.animObj = trapObject.AddComponent<Animation>();
		trap.animName = "trapSnap";

		GameObject hud = new GameObject("HUD");
		BRAIN_guiHudTouch brain = hud.AddComponent<BRAIN_guiHudTouch>();
		pickwalk_gameplay pickwalk = hud.AddComponent<pickwalk_gameplay>();
		input_mfi_gameplay mfi = hud.AddComponent<input_mfi_gameplay>();
		pickwalk.guiHudTouchBRAIN = brain;
		pickwalk.mfiInputGameplay = mfi;
		pickwalk.mfiDpadTextName = "Dpad";
		pickwalk.mfiJoystickTextName = "Joystick";
		mfi.guiHudTouchBRAIN = brain;
		mfi.pickwalkBrain = pickwalk;
		// Only the health/eggs page starts shown. pauseTouchUpHit and optionsMfiTouchUpHit switch
		// to the others.
		brain.healthEggsGUI = Page("healthEggs", true);
		brain.pauseGUI = Page("pausePage", false);
		brain.pauseOverlayGUI = Page("pauseOverlay", false);
		brain.mfiOptionsGUI = Page("remapPage", false);
		foreach (string name in new[] { "resume", "restart", "menu", "doors", "options" }) {
			// The pause buttons take grid slots 0 to 4, and the seven remap rows below take slots
			// 5 to 11.
			typeof(BRAIN_guiHudTouch).GetField(name + "Button").SetValue(brain, Button(name, brain.pauseGUI));
		}
		foreach (string name in new[] { "Jump", "Smash", "Walk", "Door", "DpadJoy", "Accept", "Reset" }) {
			typeof(BRAIN_guiHudTouch).GetField("mfiOptions" + name + "Row").SetValue(brain, Button(name, brain.mfiOptionsGUI));
		}
		// These are the first-run labels. BRAIN_guiHudTouch.Start replaces them with any text
		// saved under the same field names.
		brain.jumpKeyText = Label("jumpKeyText", brain.mfiOptionsGUI, "A");
		brain.smashKeyText = Label("smashKeyText", brain.mfiOptionsGUI, "B");
		brain.walkKeyText = Label("walkKeyText", brain.mfiOptionsGUI, "X");
		brain.doorEnterKeyText = Label("doorEnterKeyText", brain.mfiOptionsGUI, "Y");
		brain.dpadJoyKeyText = Label("dpadJoyKeyText", brain.mfiOptionsGUI, "Dpad");
	}
}

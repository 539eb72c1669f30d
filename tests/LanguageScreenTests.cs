/*
 * Drives the language screen through touch and controller input, checking the pressed look, the
 * saved language index, the fade and the timed load of headphoneLevel. The last test builds an
 * object by hand, without opening a scene, to try language_aspectRatioController alone.
 */
using UnityEngine;
using Xunit;
using static Host;

public class LanguageScreenTests {
	/// <summary>
	/// The order matches the saved indices: French gives 1 and Korean, the tenth, gives 9.
	/// </summary>
	private static readonly string[] languages = { "English", "French", "German", "Spanish", "Italian", "Portuguese", "Russian", "Chinese", "Japanese", "Korean" };

	[Fact]
	public void ChoosingByTouchSavesTheLanguageFadesAndLoadsTheNextLevel() {
		Open("languageScreen");
		// At one second the touch is not yet taken; half a second later it is.
		Run("wait 1", "touch French", "release French");
		Assert.False(Pressed("French"));
		Assert.False(PlayerPrefs.HasKey("selectedLanguage"));

		Run("wait 0.5", "touch French");
		Assert.True(Pressed("French"));
		// A release not named on French drops the press without saving a language.
		Run("release");
		Assert.False(Pressed("French"));
		Assert.False(PlayerPrefs.HasKey("selectedLanguage"));

		Run("touch French", "release French");
		Assert.Equal(1, PlayerPrefs.GetInt("selectedLanguage", -1));
		Assert.True(PlayerPrefs.HasKey("cleanPlay"));
		float alpha = Get<GUITexture>("fade").color.a;
		Run("wait 0.5");
		Assert.True(Get<GUITexture>("fade").color.a > alpha);
		// The load falls between 1.4 and 1.6 seconds after the choice: 0.5 plus 0.9 still shows
		// languageScreen, 0.2 more shows headphoneLevel.
		Run("wait 0.9");
		Assert.Equal("languageScreen", Level);
		Run("wait 0.2");
		Assert.Equal("headphoneLevel", Level);
	}

	[Fact]
	public void AControllerAtStartWalksTheRingAndChooses() {
		Open("languageScreen");
		Run("connect pad");
		Assert.True(Get<input_mfi_languageScreen>("languageBrain").enabled);
		Assert.True(Pressed("English"));

		Run("wait 1.6");
		// Up from English wraps round to Korean.
		Keys(Up);
		Assert.True(Pressed("Korean"));
		Assert.False(Pressed("English"));
		Keys(A);
		Assert.Equal(9, PlayerPrefs.GetInt("selectedLanguage", -1));
	}

	[Fact]
	public void PluggingAControllerInAndOutSwitchesTheInput() {
		Open("languageScreen");
		Run("wait 0.5", "connect pad", "wait 1");
		input_touch_languageScreen touch = Get<input_touch_languageScreen>("languageBrain");
		input_mfi_languageScreen mfi = Get<input_mfi_languageScreen>("languageBrain");
		Assert.True(mfi.enabled);
		Assert.False(touch.enabled);
		Assert.True(Pressed("English"));

		// Two Downs move the highlight off English before the pad goes, so no button may stay
		// pressed after the switch back to touch.
		Keys(Down, Down);
		Run("disconnect", "wait 1");
		Assert.False(mfi.enabled);
		Assert.True(touch.enabled);
		Assert.All(languages, language => Assert.False(Pressed(language)));
	}

	[Fact]
	public void EnableAllEnablesTheListedCollidersAndRenderers() {
		GameObject screen = new GameObject("aspect");
		Collider collider = screen.AddComponent<Collider>();
		Renderer renderer = screen.AddComponent<Renderer>();
		collider.enabled = false;
		renderer.enabled = false;
		language_aspectRatioController controller = screen.AddComponent<language_aspectRatioController>();
		controller.collideList = new[] { collider };
		controller.rendererList = new[] { renderer };

		controller.enableAll();
		Assert.True(collider.enabled);
		Assert.True(renderer.enabled);
	}
}

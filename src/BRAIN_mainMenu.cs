/*
 * Drives the main menu: three pages of buttons, the menu music and the reset flow. Each
 * TouchDown/TouchUp pair only scales its button, while the TouchUpHit methods either queue a level
 * load or show and hide pages. The music's mute state is read from the "music" setting in Start
 * and saved again on each toggle. Confirming a reset wipes every saved setting and restarts at
 * freshPlay.
 */
using UnityEngine;

/// <summary>
/// Main menu. Three pages: main (Play, Tutorial, Costumes, Options), options (Language, Music,
/// Reset, Credits, Back) and the reset confirmation (ResetYes, ResetNo).
/// </summary>
public class BRAIN_mainMenu : MonoBehaviour {
	
	/// <summary>
	/// The main page starts shown, and the options and reset pages start hidden.
	/// </summary>
	public GameObject mainPage;
	public GameObject optionsPage;
	public GameObject resetPage;
	
	public AudioSource menuMusic;
	
	public touchFunctions_GUITEXTURE buttonPlay;
	public touchFunctions_GUITEXTURE buttonTutorial;
	public touchFunctions_GUITEXTURE buttonCostumes;
	public touchFunctions_GUITEXTURE buttonOptions;
	public touchFunctions_GUITEXTURE buttonLanguage;
	public touchFunctions_GUITEXTURE buttonMusic;
	public touchFunctions_GUITEXTURE buttonReset;
	public touchFunctions_GUITEXTURE buttonCredits;
	public touchFunctions_GUITEXTURE buttonBack;
	public touchFunctions_GUITEXTURE buttonResetYes;
	public touchFunctions_GUITEXTURE buttonResetNo;

	/// <summary>
	/// music is 1 for on and 0 for off; on when it was never saved.
	/// </summary>
	private void Start () {
		// Only a saved 0 mutes the music. A saved 1, any other number, or no value at all leaves
		// it playing.
		menuMusic.mute = PlayerPrefs.GetInt("music", 1) == 0;
	}
	
	public void buttonPlayTouchDown(){
		buttonPlay.onTouchDownScale();
	}

	public void buttonPlayTouchUp(){
		buttonPlay.onTouchUpScale();
	}
	
	public void buttonTutorialTouchDown(){
		buttonTutorial.onTouchDownScale();
	}

	public void buttonTutorialTouchUp(){
		buttonTutorial.onTouchUpScale();
	}
	
	public void buttonCostumesTouchDown(){
		buttonCostumes.onTouchDownScale();
	}

	public void buttonCostumesTouchUp(){
		buttonCostumes.onTouchUpScale();
	}
	
	public void buttonOptionsTouchDown(){
		buttonOptions.onTouchDownScale();
	}

	public void buttonOptionsTouchUp(){
		buttonOptions.onTouchUpScale();
	}
	
	public void buttonLanguageTouchDown(){
		buttonLanguage.onTouchDownScale();
	}

	public void buttonLanguageTouchUp(){
		buttonLanguage.onTouchUpScale();
	}
	
	public void buttonMusicTouchDown(){
		buttonMusic.onTouchDownScale();
	}

	public void buttonMusicTouchUp(){
		buttonMusic.onTouchUpScale();
	}
	
	public void buttonResetTouchDown(){
		buttonReset.onTouchDownScale();
	}

	public void buttonResetTouchUp(){
		buttonReset.onTouchUpScale();
	}
	
	public void buttonCreditsTouchDown(){
		buttonCredits.onTouchDownScale();
	}

	public void buttonCreditsTouchUp(){
		buttonCredits.onTouchUpScale();
	}
	
	public void buttonBackTouchDown(){
		buttonBack.onTouchDownScale();
	}

	public void buttonBackTouchUp(){
		buttonBack.onTouchUpScale();
	}
	
	public void buttonResetYesTouchDown(){
		buttonResetYes.onTouchDownScale();
	}

	public void buttonResetYesTouchUp(){
		buttonResetYes.onTouchUpScale();
	}
	
	public void buttonResetNoTouchDown(){
		buttonResetNo.onTouchDownScale();
	}

	public void buttonResetNoTouchUp(){
		buttonResetNo.onTouchUpScale();
	}
	
	public void buttonPlayTouchUpHit(){
		Application.LoadLevel("doors");
	}
	
	public void buttonTutorialTouchUpHit(){
		Application.LoadLevel("tutorial");
	}
	
	public void buttonCostumesTouchUpHit(){
		Application.LoadLevel("costumes");
	}
	
	public void buttonOptionsTouchUpHit(){
		// The options page replaces the main page rather than lying on top of it.
		mainPage.SetActive(false);
		optionsPage.SetActive(true);
	}
	
	public void buttonLanguageTouchUpHit(){
		Application.LoadLevel("languageScreen");
	}
	
	public void buttonMusicTouchUpHit(){
		// The toggle is saved at once: muting stores 0 and unmuting stores 1.
		menuMusic.mute = !menuMusic.mute;
		PlayerPrefs.SetInt("music", menuMusic.mute ? 0 : 1);
		PlayerPrefs.Save();
	}
	
	public void buttonResetTouchUpHit(){
		// The confirmation opens over the options page, which stays active, so the buttons on both
		// pages stay live.
		resetPage.SetActive(true);
	}
	
	public void buttonCreditsTouchUpHit(){
		Application.LoadLevel("credits");
	}
	
	public void buttonBackTouchUpHit(){
		optionsPage.SetActive(false);
		mainPage.SetActive(true);
	}
	
	/// <summary>
	/// Without cleanPlay, freshPlayScreen asks for a language again.
	/// </summary>
	public void buttonResetYesTouchUpHit(){
		// This clears every key, including the music setting, the controller remaps and the remap
		// labels. Save then writes the emptied set.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		Application.LoadLevel("freshPlay");
	}
	
	public void buttonResetNoTouchUpHit(){
		// Only the confirmation closes, and the options page underneath is still shown.
		resetPage.SetActive(false);
	}
}

/*
 * Runs a level's HUD pages and its pause flow. pauseTouchUpHit freezes game time and swaps the
 * health/eggs page for the pause page and its overlay. Every action that leaves the level sets
 * timeScale back to 1 before it queues a level load. Each TouchDown/TouchUp pair only scales its
 * button through touchFunctions_GUITEXTURE, while the TouchUpHit methods carry the actions. The
 * five remap labels are read from PlayerPrefs in Start and written back together by
 * setAllMfiOptionTextPrefs, each under its own field name.
 */
using UnityEngine;

/// <summary>
/// The level's HUD: the health/eggs page, the pause page with its overlay, and the controller
/// remap page with one row and label each for Jump, Smash, Walk, Door and the dpad/joystick choice.
/// </summary>
public class BRAIN_guiHudTouch : MonoBehaviour {
	
	public GameObject healthEggsGUI;
	public GameObject pauseGUI;
	public GameObject pauseOverlayGUI;
	public GameObject mfiOptionsGUI;
	
	public touchFunctions_GUITEXTURE resumeButton;
	public touchFunctions_GUITEXTURE restartButton;
	public touchFunctions_GUITEXTURE menuButton;
	public touchFunctions_GUITEXTURE doorsButton;
	public touchFunctions_GUITEXTURE optionsButton;
	
	/// <summary>
	/// There are seven rows but only five labels: the Accept and Reset rows have no text to set or
	/// save.
	/// </summary>
	public touchFunctions_GUITEXTURE mfiOptionsJumpRow;
	public touchFunctions_GUITEXTURE mfiOptionsSmashRow;
	public touchFunctions_GUITEXTURE mfiOptionsWalkRow;
	public touchFunctions_GUITEXTURE mfiOptionsDoorRow;
	public touchFunctions_GUITEXTURE mfiOptionsDpadJoyRow;
	public touchFunctions_GUITEXTURE mfiOptionsAcceptRow;
	public touchFunctions_GUITEXTURE mfiOptionsResetRow;
	
	public TextMesh jumpKeyText;
	public TextMesh smashKeyText;
	public TextMesh walkKeyText;
	public TextMesh doorEnterKeyText;
	public TextMesh dpadJoyKeyText;

	/// <summary>
	/// Labels saved by setAllMfiOptionTextPrefs replace the scene's defaults.
	/// </summary>
	private void Start () {
		// With nothing saved, the default is the label's current text, so jumpKeyText keeps the
		// "A" set when the scene was built.
		jumpKeyText.text = PlayerPrefs.GetString("jumpKeyText", jumpKeyText.text);
		smashKeyText.text = PlayerPrefs.GetString("smashKeyText", smashKeyText.text);
		walkKeyText.text = PlayerPrefs.GetString("walkKeyText", walkKeyText.text);
		doorEnterKeyText.text = PlayerPrefs.GetString("doorEnterKeyText", doorEnterKeyText.text);
		dpadJoyKeyText.text = PlayerPrefs.GetString("dpadJoyKeyText", dpadJoyKeyText.text);
	}
	
	public void resumeTouchDown(){
		resumeButton.onTouchDownScale();
	}

	public void resumeTouchUp(){
		resumeButton.onTouchUpScale();
	}
	
	public void restartTouchDown(){
		restartButton.onTouchDownScale();
	}

	public void restartTouchUp(){
		restartButton.onTouchUpScale();
	}
	
	public void menuTouchDown(){
		menuButton.onTouchDownScale();
	}

	public void menuTouchUp(){
		menuButton.onTouchUpScale();
	}
	
	public void doorsTouchDown(){
		doorsButton.onTouchDownScale();
	}

	public void doorsTouchUp(){
		doorsButton.onTouchUpScale();
	}
	
	public void optionsTouchDown(){
		optionsButton.onTouchDownScale();
	}

	public void optionsTouchUp(){
		optionsButton.onTouchUpScale();
	}
	
	public void pauseTouchUpHit(){
		// With timeScale 0, deltaTime is 0, so game time stops and timed waits never come due.
		// Update still runs, which lets controller input keep working while paused.
		Time.timeScale = 0.0f;
		healthEggsGUI.SetActive(false);
		pauseGUI.SetActive(true);
		pauseOverlayGUI.SetActive(true);
	}
	
	public void restartTouchUpHit(){
		// timeScale is static and outlives a level load, so without this reset the reloaded level
		// would start frozen.
		Time.timeScale = 1.0f;
		// The current level is reloaded by name, and the load takes effect at the end of the
		// frame.
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	public void menuTouchUpHit(){
		Time.timeScale = 1.0f;
		Application.LoadLevel("mainMenu");
	}
	
	public void doorsTouchUpHit(){
		Time.timeScale = 1.0f;
		Application.LoadLevel("doors");
	}
	
	public void optionsMfiTouchUpHit(){
		// The pause overlay stays active behind the remap page.
		pauseGUI.SetActive(false);
		mfiOptionsGUI.SetActive(true);
	}
	
	public void mfiOptionsEditJumpActive(){
		mfiOptionsJumpRow.onTouchDownScale();
	}

	public void mfiOptionsEditJumpInactive(){
		mfiOptionsJumpRow.onTouchUpScale();
	}
	
	public void mfiOptionsEditSmashActive(){
		mfiOptionsSmashRow.onTouchDownScale();
	}

	public void mfiOptionsEditSmashInactive(){
		mfiOptionsSmashRow.onTouchUpScale();
	}
	
	public void mfiOptionsEditWalkActive(){
		mfiOptionsWalkRow.onTouchDownScale();
	}

	public void mfiOptionsEditWalkInactive(){
		mfiOptionsWalkRow.onTouchUpScale();
	}
	
	public void mfiOptionsEditDoorActive(){
		mfiOptionsDoorRow.onTouchDownScale();
	}

	public void mfiOptionsEditDoorInactive(){
		mfiOptionsDoorRow.onTouchUpScale();
	}
	
	public void mfiOptionsEditDpadJoyActive(){
		mfiOptionsDpadJoyRow.onTouchDownScale();
	}

	public void mfiOptionsEditDpadJoyInactive(){
		mfiOptionsDpadJoyRow.onTouchUpScale();
	}
	
	public void mfiOptionsEditAcceptActive(){
		mfiOptionsAcceptRow.onTouchDownScale();
	}

	public void mfiOptionsEditAcceptInactive(){
		mfiOptionsAcceptRow.onTouchUpScale();
	}
	
	public void mfiOptionsEditResetActive(){
		mfiOptionsResetRow.onTouchDownScale();
	}

	public void mfiOptionsEditResetInactive(){
		mfiOptionsResetRow.onTouchUpScale();
	}
	
	public void setJumpKeyText(string keyText){
		// Only the label changes here. Nothing is stored until setAllMfiOptionTextPrefs runs.
		jumpKeyText.text = keyText;
	}
	
	public void setSmashKeyText(string keyText){
		smashKeyText.text = keyText;
	}
	
	public void setWalkKeyText(string keyText){
		walkKeyText.text = keyText;
	}
	
	public void setDoorEnterKeyText(string keyText){
		doorEnterKeyText.text = keyText;
	}
	
	public void setdpadJoyKeyText(string keyText){
		dpadJoyKeyText.text = keyText;
	}
	
	public void unPauseGameState(){
		// Only time is restored here. The pages must be put back through showHealthEggsGUI and the
		// hide methods.
		Time.timeScale = 1.0f;
	}
	
	public void showHealthEggsGUI(){
		healthEggsGUI.SetActive(true);
	}
	
	public void showPauseGUI(){
		pauseGUI.SetActive(true);
	}
	
	public void hidePauseGUI(){
		pauseGUI.SetActive(false);
	}
	
	public void hidePauseOverlayGui(){
		pauseOverlayGUI.SetActive(false);
	}
	
	public void mfiOptionsFadeOff(){
		mfiOptionsGUI.SetActive(false);
	}
	
	public void setAllMfiOptionTextPrefs(){
		PlayerPrefs.SetString("jumpKeyText", jumpKeyText.text);
		PlayerPrefs.SetString("smashKeyText", smashKeyText.text);
		PlayerPrefs.SetString("walkKeyText", walkKeyText.text);
		PlayerPrefs.SetString("doorEnterKeyText", doorEnterKeyText.text);
		PlayerPrefs.SetString("dpadJoyKeyText", dpadJoyKeyText.text);
		// The labels are written to storage at once rather than waiting for a later Save.
		PlayerPrefs.Save();
	}
}

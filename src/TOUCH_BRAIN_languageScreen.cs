/*
 * Runs the language selection screen. It picks touch or controller input at start, keeps switching
 * between them while the screen is open, and turns a chosen language into saved preferences and a
 * scene change. Start fades in and calls initialInputSetup, which enables one input component and
 * starts a polling coroutine that swaps components once a second whenever a controller appears or
 * goes away. The touch handlers and the pickwalk component both end in setLanguage, which disables
 * input, plays the sound, stores the index and loads the next scene after a 1.5 second fade.
 */
using UnityEngine;
using System.Collections;

public class TOUCH_BRAIN_languageScreen : MonoBehaviour {
	
	public Transform camTrans;
	public float widthHeightRatio;
	private string aspectString;
	private string ratioString;
	
	public Transform pressPtcsTRANS;
	/// <summary>
	/// pressParticlesActivate plays only the first two entries, so this array needs at least two.
	/// </summary>
	public ParticleSystem[] pressPtcs;
	
	public CONTROL_fadeToBlack fadeToBlackCONTROL;
	
	private AudioSource meinAudio;
	private Vector3 tempVector;
	
	/// <summary>
	/// Read only by chooseInput: 0 enables touch input, 1 enables controller input, and any other
	/// value enables neither.
	/// </summary>
	public int inputTypeIndex;
	public input_touch_languageScreen inputTouchLanguage;
	public input_mfi_languageScreen inputMfiLanguage;
	
	public pickwalk_languageScreen pickwalkBrain;
	
	private int connectedJoystickLen ;
	/// <summary>
	/// True while the controller input component is the active one. mfiConnectionCheck compares it
	/// with each poll so it acts only on a change, and killInput uses it to pick which component to
	/// disable.
	/// </summary>
	private bool joystickConnected;
	
	public touchFunctions_GUITEXTURE buttonEnglish;
	public touchFunctions_GUITEXTURE buttonFrench;
	public touchFunctions_GUITEXTURE buttonGerman;
	public touchFunctions_GUITEXTURE buttonSpanish;
	public touchFunctions_GUITEXTURE buttonItalian;
	public touchFunctions_GUITEXTURE buttonPortuguese;
	public touchFunctions_GUITEXTURE buttonRussian;
	public touchFunctions_GUITEXTURE buttonChinese;
	public touchFunctions_GUITEXTURE buttonJapanese;
	public touchFunctions_GUITEXTURE buttonKorean;

	private void Start () {
		meinAudio = audio;
		fadeToBlackCONTROL.fadeToWhite();
		initialInputSetup();
	}
	
	private void initialInputSetup (){
		// A reported joystick whose first name is empty counts as none, and any non-empty first
		// name collapses the count to 1, so the switch below only ever sees 0 or 1.
		connectedJoystickLen = Input.GetJoystickNames().Length;
		if (connectedJoystickLen > 0) {
			if (Input.GetJoystickNames()[0] == string.Empty){
				connectedJoystickLen = 0;
			} else {
				connectedJoystickLen = 1;
			}
		}
		
		switch (connectedJoystickLen){
			case 0:{
				joystickConnected = false;
				inputTouchLanguage.enabled = true;
				StartCoroutine(unpauseTouchInput()); 
				break;
			}
			
			case 1:{
				joystickConnected = true;
				inputMfiLanguage.enabled = true;
				// English (index 0) is highlighted before controller input is unpaused.
				pickwalkBrain.resetActiveButton();
				StartCoroutine(unpauseMfiInput()); 
				break;
			}
			default: break;
		}
		
		// This starts in both cases, so a controller plugged in or removed later still switches
		// the input mode.
		StartCoroutine(mfiConnectionCheck());
	}
	
	private bool joystickDetected;
	/// <summary>
	/// Polls forever at one second intervals. It acts only when joystickDetected differs from
	/// joystickConnected, so a steady state does nothing on each tick.
	/// </summary>
	private IEnumerator mfiConnectionCheck() {
		
		while (true) {
			connectedJoystickLen = Input.GetJoystickNames().Length;
			if (connectedJoystickLen > 0) {
				if (Input.GetJoystickNames()[0] == string.Empty){
					joystickDetected = false;
				} else {
					joystickDetected = true;
				}
			} else {
				joystickDetected = false;
			}
			
			if (joystickDetected){
				if (!joystickConnected){ // mfi aint been switched on
					joystickConnected = true; // switches on
					inputTouchLanguage.enabled = false; // switches off touch
					inputMfiLanguage.enabled = true;
					pickwalkBrain.resetActiveButton();
					inputMfiLanguage.unpauseMfi();
				} 
			} else {
				if (joystickConnected){ // mfi aint been switched off
					joystickConnected = false; // switches off
					inputMfiLanguage.enabled = false;
					
					// Every language button is scaled back up, clearing whichever one the pickwalk
					// left pressed, before touch input returns.
					englishTouchUp();
					frenchTouchUp();
					germanTouchUp();
					spanishTouchUp();
					italianTouchUp();
					portugueseTouchUp();
					russianTouchUp();
					chineseTouchUp();
					japaneseTouchUp();
					koreanTouchUp();
					
					inputTouchLanguage.enabled = true; // switches on touch
					inputTouchLanguage.unlockTouch();
				}
			}
			
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	/// <summary>
	/// Both unpause coroutines wait 1.5 seconds after setup before releasing the chosen input.
	/// </summary>
	private IEnumerator unpauseTouchInput() {
		yield return new WaitForSeconds(1.5f);
		inputTouchLanguage.unlockTouch();
	}
	
	private IEnumerator unpauseMfiInput() {
		yield return new WaitForSeconds(1.5f);
		inputMfiLanguage.unpauseMfi();
	}
	
	

	
	public void englishTouchDown(){
		buttonEnglish.onTouchDownScale();
	}

	public void englishTouchUp(){
		buttonEnglish.onTouchUpScale();
	}
	
	/// <summary>
	/// Each language's TouchUpHit passes a fixed index: English 0, French 1, German 2, Spanish 3,
	/// Italian 4, Portuguese 5, Russian 6, Chinese 7, Japanese 8, Korean 9. pickwalk_languageScreen
	/// uses the same order.
	/// </summary>
	public void englishTouchUpHit(){
		setLanguage(0);
	}
	
	public void frenchTouchDown(){
		buttonFrench.onTouchDownScale();
	}

	public void frenchTouchUp(){
		buttonFrench.onTouchUpScale();
	}
	
	public void frenchTouchUpHit(){
		setLanguage(1);
	}
	
	public void germanTouchDown(){
		buttonGerman.onTouchDownScale();
	}

	public void germanTouchUp(){
		buttonGerman.onTouchUpScale();
	}
	
	public void germanTouchUpHit(){
		setLanguage(2);
	}
	
	public void spanishTouchDown(){
		buttonSpanish.onTouchDownScale();
	}

	public void spanishTouchUp(){
		buttonSpanish.onTouchUpScale();
	}
	
	public void spanishTouchUpHit(){
		setLanguage(3);
	}
	
	
	public void italianTouchDown(){
		buttonItalian.onTouchDownScale();
	}

	public void italianTouchUp(){
		buttonItalian.onTouchUpScale();
	}
	
	public void italianTouchUpHit(){
		setLanguage(4);
	}
	
	public void portugueseTouchDown(){
		buttonPortuguese.onTouchDownScale();
	}

	public void portugueseTouchUp(){
		buttonPortuguese.onTouchUpScale();
	}
	
	public void portugueseTouchUpHit(){
		setLanguage(5);
	}
	
	public void russianTouchDown(){
		buttonRussian.onTouchDownScale();
	}

	public void russianTouchUp(){
		buttonRussian.onTouchUpScale();
	}
	
	public void russianTouchUpHit(){
		setLanguage(6);
	}
	
	public void chineseTouchDown(){
		buttonChinese.onTouchDownScale();
	}

	public void chineseTouchUp(){
		buttonChinese.onTouchUpScale();
	}
	
	public void chineseTouchUpHit(){
		setLanguage(7);
	}
	
	public void japaneseTouchDown(){
		buttonJapanese.onTouchDownScale();
	}

	public void japaneseTouchUp(){
		buttonJapanese.onTouchUpScale();
	}
	
	public void japaneseTouchUpHit(){
		setLanguage(8);
	}
	
	public void koreanTouchDown(){
		buttonKorean.onTouchDownScale();
	}

	public void koreanTouchUp(){
		buttonKorean.onTouchUpScale();
	}
	
	public void koreanTouchUpHit(){
		setLanguage(9);
	}
	
	/// <summary>
	/// Input is disabled before anything else. The scene loads 1.5 seconds later through Invoke,
	/// which finds loadNextLevel by its name string, so renaming that method means changing the
	/// string too.
	/// </summary>
	public void setLanguage (int lIndex){
		killInput();
		playSound();
		setLanguagePrefs(lIndex);
		fadeToBlackCONTROL.fadeToBlack();
		Invoke ( "loadNextLevel", 1.5f); 
	}
	
	private void killInput(){
		if (!joystickConnected){
			inputTouchLanguage.enabled = false;
		} else {
			inputMfiLanguage.enabled = false;
		}
	}
	
	private void pressParticlesActivate(int collideIndex){
		pressPtcs[0].Play();
		pressPtcs[1].Play();
	}
	
	private void playSound(){
		meinAudio.Play();
	}
	
	private void loadNextLevel (){
		Application.LoadLevel("headphoneLevel");
	}
	
	/// <summary>
	/// Stores the language index and sets cleanPlay to 0. freshPlayScreen checks only that
	/// cleanPlay exists, so after any language choice later launches skip this screen. Save writes
	/// the preferences out at once.
	/// </summary>
	private void setLanguagePrefs (int languageIndex){
		PlayerPrefs.SetInt ("selectedLanguage", languageIndex);
		PlayerPrefs.SetInt ("cleanPlay", 0);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Compares only the first three characters of the ratio text. For example 1920/1080 = 1.777…
	/// gives "1.7" and moves the camera to z -9.24, and 960/640 = 1.5 gives "1.5" and z -9.6. Any
	/// other ratio leaves the camera where it is.
	/// </summary>
	private void setGuiScale (){
		widthHeightRatio = (float)Screen.width / Screen.height;
		aspectString = widthHeightRatio.ToString();
		ratioString = aspectString[0].ToString();
		ratioString += aspectString[1].ToString();
		ratioString += aspectString[2].ToString();
		tempVector = camTrans.localPosition;
		Debug.Log (ratioString);
		if (ratioString == "1.7") {
			tempVector.z = -9.24f;
			camTrans.localPosition = tempVector;
		} else if (ratioString == "1.5") {
			tempVector.z = -9.6f;
			camTrans.localPosition = tempVector;
		} else {
			
		}
	}
	
	private void chooseInput (){
		switch (inputTypeIndex){
			case 0:{
				inputTouchLanguage.enabled = true;
				break;
			}
			case 1:{
				inputMfiLanguage.enabled = true;
				englishTouchDown();
				break;
			}
			default: break;
		}
		
	}
}

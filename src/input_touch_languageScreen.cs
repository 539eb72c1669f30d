using UnityEngine;

/// <summary>
/// Touch input for the language screen. Locked until unlockTouch. A touch that begins on a button
/// presses it; when it ends the button is released, and chosen if the touch ended on it.
/// </summary>
public class input_touch_languageScreen : MonoBehaviour {
	
	public TOUCH_BRAIN_languageScreen languageTouchBrain;
	// In setLanguage's order: 0 English to 9 Korean.
	public GUITexture[] languageButtons;
	private string[] languageNames = {"english", "french", "german", "spanish", "italian", "portuguese", "russian", "chinese", "japanese", "korean"};
	
	private bool touchLocked = true;
	private int touchedIndex = -1;
	
	public void unlockTouch (){
		touchLocked = false;
	}
	
	private void Update () {
		if (touchLocked){
			return;
		}
		foreach (Touch touch in Input.touches){
			if (touch.phase == TouchPhase.Began){
				touchedIndex = buttonIndexAt(touch.position);
				if (touchedIndex >= 0){
					languageTouchBrain.SendMessage(languageNames[touchedIndex] + "TouchDown");
				}
			} else if (touch.phase == TouchPhase.Ended && touchedIndex >= 0){
				languageTouchBrain.SendMessage(languageNames[touchedIndex] + "TouchUp");
				if (buttonIndexAt(touch.position) == touchedIndex){
					languageTouchBrain.SendMessage(languageNames[touchedIndex] + "TouchUpHit");
				}
				touchedIndex = -1;
			}
		}
	}
	
	private int buttonIndexAt (Vector2 screenPos){
		for (int i = 0; i < languageButtons.Length; i++){
			if (languageButtons[i].HitTest(screenPos)){
				return i;
			}
		}
		return -1;
	}
}

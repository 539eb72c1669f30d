using UnityEngine;

/// <summary>
/// Controller input for the language screen. Paused until unpauseMfi. Dpad down and up walk the
/// ring, A chooses.
/// </summary>
public class input_mfi_languageScreen : MonoBehaviour {
	
	public pickwalk_languageScreen pickwalkBrain;
	
	private bool mfiPaused = true;
	
	public void unpauseMfi (){
		mfiPaused = false;
	}
	
	private void Update () {
		if (mfiPaused){
			return;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton6)){
			pickwalkBrain.pickwalkPlus();
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton4)){
			pickwalkBrain.pickwalkMinus();
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton14)){
			pickwalkBrain.menuSelect();
		}
	}
}

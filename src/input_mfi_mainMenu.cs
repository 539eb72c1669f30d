using UnityEngine;

/// <summary>
/// Controller input for the main menu. Index 0 walks the rows with dpad up/down; index 1, the
/// reset confirmation, walks with dpad left/right. A selects in both.
/// </summary>
public class input_mfi_mainMenu : MonoBehaviour {
	
	public pickwalk_mainMenu pickwalkBrain;
	
	private int mfiMenuIndex;
	
	private void Start () {
		pickwalkBrain.pickwalk();
	}
	
	public void setMfiMenuIndex (int newMenuIndex){
		mfiMenuIndex = newMenuIndex;
	}
	
	private void Update () {
		switch (mfiMenuIndex){
			case 0:{
				if (Input.GetKeyDown(KeyCode.JoystickButton4)){
					pickwalkBrain.pickWalkMinus();
				}
				if (Input.GetKeyDown(KeyCode.JoystickButton6)){
					pickwalkBrain.pickWalkPlus();
				}
				break;
			}
			case 1:{
				if (Input.GetKeyDown(KeyCode.JoystickButton7)){
					pickwalkBrain.pickWalkMinus();
				}
				if (Input.GetKeyDown(KeyCode.JoystickButton5)){
					pickwalkBrain.pickWalkPlus();
				}
				break;
			}
			default: break;
		}
		if (Input.GetKeyDown(KeyCode.JoystickButton14)){
			pickwalkBrain.menuSelect();
		}
	}
}

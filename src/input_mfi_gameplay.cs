using UnityEngine;

/// <summary>
/// Controller input in a level. One mode is handled a frame: 0 playing, 2 pause and remap menus,
/// 3 waiting for the button of a remap row.
/// </summary>
public class input_mfi_gameplay : MonoBehaviour {
	
	public BRAIN_guiHudTouch guiHudTouchBRAIN;
	public pickwalk_gameplay pickwalkBrain;
	
	public KeyCode keyJump;
	public KeyCode keySmash;
	public KeyCode keyWalk;
	public KeyCode keyDoorEnter;
	public int keyDpad;
	
	private int gameMode;
	
	/// <summary>
	/// Saved codes, or A, B, X, Y and the dpad, go both to the remap page and to the keys.
	/// </summary>
	private void Start () {
		pickwalkBrain.tempKeyCodeJump = PlayerPrefs.GetInt("keyJump", 4);
		pickwalkBrain.tempKeyCodeSmash = PlayerPrefs.GetInt("keySmash", 5);
		pickwalkBrain.tempKeyCodeWalk = PlayerPrefs.GetInt("keyWalk", 6);
		pickwalkBrain.tempKeyCodeDoor = PlayerPrefs.GetInt("keyDoorEnter", 7);
		pickwalkBrain.tempKeyDpad = PlayerPrefs.GetInt("keyDpad", 0);
		keyJump = intToKeyCode(pickwalkBrain.tempKeyCodeJump);
		keySmash = intToKeyCode(pickwalkBrain.tempKeyCodeSmash);
		keyWalk = intToKeyCode(pickwalkBrain.tempKeyCodeWalk);
		keyDoorEnter = intToKeyCode(pickwalkBrain.tempKeyCodeDoor);
		keyDpad = pickwalkBrain.tempKeyDpad;
	}
	
	public void gameModeIndex (int newGameMode){
		gameMode = newGameMode;
	}
	
	private void Update () {
		switch (gameMode){
			case 0:{
				if (Input.GetKeyDown(KeyCode.JoystickButton0)){
					guiHudTouchBRAIN.pauseTouchUpHit();
					gameModeIndex(2);
					pickwalkBrain.pickwalk();
				}
				break;
			}
			case 2:{
				if (Input.GetKeyDown(KeyCode.JoystickButton4)){
					pickwalkBrain.pickWalkMinus();
				}
				if (Input.GetKeyDown(KeyCode.JoystickButton6)){
					pickwalkBrain.pickWalkPlus();
				}
				if (Input.GetKeyDown(KeyCode.JoystickButton14)){
					pickwalkBrain.menuSelect();
				}
				break;
			}
			case 3:{
				for (int code = 4; code <= 11; code++){
					if (Input.GetKeyDown(intToKeyCode(code))){
						pickwalkBrain.insertNewKeyCode(code);
						break;
					}
				}
				break;
			}
			default: break;
		}
	}
	
	/// <summary>
	/// Remap codes 4-11 are A, B, X, Y, L1, L2, R1, R2; any other code gives KeyCode.None.
	/// </summary>
	public KeyCode intToKeyCode (int keyCodeInt){
		switch (keyCodeInt){
			case 4: return KeyCode.JoystickButton14;
			case 5: return KeyCode.JoystickButton13;
			case 6: return KeyCode.JoystickButton15;
			case 7: return KeyCode.JoystickButton12;
			case 8: return KeyCode.JoystickButton8;
			case 9: return KeyCode.JoystickButton10;
			case 10: return KeyCode.JoystickButton9;
			case 11: return KeyCode.JoystickButton11;
			default: return KeyCode.None;
		}
	}
	
	public void setKeyCodesPrefs (){
		PlayerPrefs.SetInt("keyJump", pickwalkBrain.tempKeyCodeJump);
		PlayerPrefs.SetInt("keySmash", pickwalkBrain.tempKeyCodeSmash);
		PlayerPrefs.SetInt("keyWalk", pickwalkBrain.tempKeyCodeWalk);
		PlayerPrefs.SetInt("keyDoorEnter", pickwalkBrain.tempKeyCodeDoor);
		PlayerPrefs.SetInt("keyDpad", pickwalkBrain.tempKeyDpad);
		PlayerPrefs.Save();
	}
}

/*
 * Moves a controller highlight through the pause menu and the controller-mapping options, and
 * carries out the highlighted choice through the HUD component. Page 0 holds items 0–4 and page 1
 * holds items 5–11. pickWalkPlus and pickWalkMinus step menuIndex, wrap it inside the page's range
 * and repaint the highlight. Choosing a mapping row blanks it and switches input to mode 3.
 * insertNewKeyCode then stores the pressed button in a temporary slot, and acceptMfiOptions
 * converts the slots to key codes for the input component and saves them.
 */
using UnityEngine;

public class pickwalk_gameplay : MonoBehaviour {

	public int menuIndex; 
	public int pageIndex;
	
	public BRAIN_guiHudTouch guiHudTouchBRAIN;
	
	public input_mfi_gameplay mfiInputGameplay;
	
	/// <summary>
	/// Temporary button numbers for each action, 4 to 11 as labelled in insertNewKeyCode, with -1
	/// marking the slot being edited. They reach the input component only through acceptMfiOptions.
	/// </summary>
	public int tempKeyCodeJump;
	public int tempKeyCodeSmash;
	public int tempKeyCodeWalk;
	public int tempKeyCodeDoor;
	/// <summary>
	/// Either 0 or 1. Choosing item 9 toggles it, accepting copies it to keyDpad, and
	/// resetMfiOptionsText sets it to 0 along with the dpad label.
	/// </summary>
	public int tempKeyDpad;
	
	public string mfiDpadTextName;
	public string mfiJoystickTextName;
	
	public void pickWalkPlus (){
		menuIndex++;
		pickwalkIndexOrder();
		pickwalk ();
	}
	
	public void pickWalkMinus (){
		menuIndex--;
		pickwalkIndexOrder();
		pickwalk ();
	}
	
	/// <summary>
	/// Wraps menuIndex within the current page. On page 1, plus from 11 gives 12, which becomes 5,
	/// and minus from 5 gives 4, which becomes 11. An unknown page leaves both bounds at 0, which
	/// forces index 0.
	/// </summary>
	public void pickwalkIndexOrder (){
		int minOption = 0; 
		int maxOption = 0;
		switch (pageIndex){
			case 0:{
				minOption = 0; 
				maxOption = 4;
				break;
			}			
			case 1:{ // mfi control
				minOption = 5; 
				maxOption = 11;
				break;
			}
			default: break;
		}
		
		if (menuIndex < minOption){
			menuIndex = maxOption;
		}
		if (menuIndex > maxOption){
			menuIndex = minOption;
		}
	}
	
	/// <summary>
	/// Highlights the item at menuIndex and releases its two neighbours on the same page, wrapping
	/// at the ends: item 0 releases 1 and 4, and item 11 releases 10 and 5. After each single step,
	/// only the new item is left pressed.
	/// </summary>
	public void pickwalk (){
		switch (menuIndex){
			case 0:{
				guiHudTouchBRAIN.resumeTouchDown();
				guiHudTouchBRAIN.restartTouchUp();
				guiHudTouchBRAIN.optionsTouchUp();
				break;
			}
			case 1:{
				guiHudTouchBRAIN.restartTouchDown();
				guiHudTouchBRAIN.resumeTouchUp();
				guiHudTouchBRAIN.menuTouchUp();
				break;
			}
			case 2:{
				guiHudTouchBRAIN.menuTouchDown();
				guiHudTouchBRAIN.restartTouchUp();
				guiHudTouchBRAIN.doorsTouchUp();
				break;
			}
			case 3:{
				guiHudTouchBRAIN.doorsTouchDown();
				guiHudTouchBRAIN.menuTouchUp();
				guiHudTouchBRAIN.optionsTouchUp();
				break;
			}
			case 4:{
				guiHudTouchBRAIN.optionsTouchDown();
				guiHudTouchBRAIN.doorsTouchUp();
				guiHudTouchBRAIN.resumeTouchUp();
				break;
			}
			
			case 5:{ // options mfi
				guiHudTouchBRAIN.mfiOptionsEditJumpActive();
				guiHudTouchBRAIN.mfiOptionsEditSmashInactive();
				guiHudTouchBRAIN.mfiOptionsEditResetInactive();
				break;
			}
			case 6:{
				guiHudTouchBRAIN.mfiOptionsEditSmashActive();
				guiHudTouchBRAIN.mfiOptionsEditJumpInactive();
				guiHudTouchBRAIN.mfiOptionsEditWalkInactive();
				break;
			}
			case 7:{
				guiHudTouchBRAIN.mfiOptionsEditWalkActive();
				guiHudTouchBRAIN.mfiOptionsEditSmashInactive();
				guiHudTouchBRAIN.mfiOptionsEditDoorInactive();
				break;
			}
			case 8:{
				guiHudTouchBRAIN.mfiOptionsEditDoorActive();
				guiHudTouchBRAIN.mfiOptionsEditWalkInactive();
				guiHudTouchBRAIN.mfiOptionsEditDpadJoyInactive();
				break;
			}
			case 9:{
				guiHudTouchBRAIN.mfiOptionsEditDpadJoyActive();
				guiHudTouchBRAIN.mfiOptionsEditAcceptInactive();
				guiHudTouchBRAIN.mfiOptionsEditDoorInactive();
				break;
			}
			case 10:{
				guiHudTouchBRAIN.mfiOptionsEditAcceptActive();
				guiHudTouchBRAIN.mfiOptionsEditResetInactive();
				guiHudTouchBRAIN.mfiOptionsEditDpadJoyInactive();
				break;
			}
			case 11:{
				guiHudTouchBRAIN.mfiOptionsEditResetActive();
				guiHudTouchBRAIN.mfiOptionsEditAcceptInactive();
				guiHudTouchBRAIN.mfiOptionsEditJumpInactive();
				break;
			}
			default: break;
		}
	}
	
	public void menuSelect (){
		switch (menuIndex){
			case 0:{
				guiHudTouchBRAIN.resumeTouchUp();
				guiHudTouchBRAIN.unPauseGameState();
				guiHudTouchBRAIN.showHealthEggsGUI();
				guiHudTouchBRAIN.hidePauseGUI();
				guiHudTouchBRAIN.hidePauseOverlayGui();
				mfiInputGameplay.gameModeIndex (0);
				break;
			}
			case 1:{
				guiHudTouchBRAIN.restartTouchUp();
				guiHudTouchBRAIN.restartTouchUpHit();
				break;
			}
			case 2:{
				guiHudTouchBRAIN.menuTouchUp();
				guiHudTouchBRAIN.menuTouchUpHit();
				break;
			}
			case 3:{
				guiHudTouchBRAIN.doorsTouchUp();
				guiHudTouchBRAIN.doorsTouchUpHit();
				break;
			}
			
			
			// Opens the controller options, jumping the highlight to item 5 on page 1 and
			// repainting it at once.
			case 4:{
				guiHudTouchBRAIN.mfiOptionsEditAcceptInactive();
				guiHudTouchBRAIN.optionsTouchUp();
				guiHudTouchBRAIN.optionsMfiTouchUpHit();
				menuIndex = 5;
				pageIndex = 1;
				pickwalk();
				break;
			}
			case 5:{
				// The edited slot is cleared to -1 first, so insertNewKeyCode does not count its
				// current button as taken. The placeholder text shows until a button arrives.
				tempKeyCodeJump = -1;
				guiHudTouchBRAIN.setJumpKeyText(".......");
				mfiInputGameplay.gameModeIndex(3);
				break;
			}
			case 6:{
				tempKeyCodeSmash = -1;
				guiHudTouchBRAIN.setSmashKeyText(".......");
				mfiInputGameplay.gameModeIndex(3);
				break;
			}
			case 7:{
				tempKeyCodeWalk = -1;
				guiHudTouchBRAIN.setWalkKeyText(".......");
				mfiInputGameplay.gameModeIndex(3);
				break;
			}
			case 8:{
				tempKeyCodeDoor = -1;
				guiHudTouchBRAIN.setDoorEnterKeyText(".......");
				mfiInputGameplay.gameModeIndex(3);
				break;
			}
			case 9:{
			
				// Toggles between the joystick and dpad labels; the stored value is the one after
				// the toggle.
				switch (tempKeyDpad){
					case 0:{
						guiHudTouchBRAIN.setdpadJoyKeyText(mfiJoystickTextName);
						tempKeyDpad = 1;
						break;
					}
					case 1:{
						guiHudTouchBRAIN.setdpadJoyKeyText(mfiDpadTextName);
						tempKeyDpad = 0;
						break;
						
					}
					default: break;
				}
				break;
			}
			case 10:{
				acceptMfiOptions();
				break;
			}
			case 11:{
				resetMfiOptionsText();
				break;
			}


			
			default: break;
		}
	}
	
	/// <summary>
	/// Maps the button number to its label (4–11 become A, B, X, Y, L1, L2, R1, R2, and anything
	/// else gets BUG), then stores it in the slot for the highlighted row.
	/// </summary>
	public void insertNewKeyCode (int keycodeIndex){
		string bttnText;
		switch (keycodeIndex){
			case 4:{
				bttnText = "A"; break;
			}
			case 5:{
				bttnText = "B"; break;
			}
			case 6:{
				bttnText = "X"; break;
			}
			case 7:{
				bttnText = "Y"; break;
			}
			case 8: {
				bttnText = "L1"; break;
			}
			case 9:{
				bttnText = "L2"; break;
			}
			case 10:{
				bttnText = "R1"; break;
			}
			case 11:{
				bttnText = "R2"; break;
			}
			
			default:{
				bttnText = "BUG"; break;
			}	
			
		}
		
		// A button already held by any of the four slots is ignored and input stays in mode 3
		// until another button comes. For example, with jump at 4, pressing A (4) for smash
		// changes nothing.
		if (
			keycodeIndex == tempKeyCodeJump ||
			keycodeIndex == tempKeyCodeSmash ||
			keycodeIndex == tempKeyCodeWalk ||
			keycodeIndex == tempKeyCodeDoor
			){
			// key already taken
		} else {
			
			switch (menuIndex){
				case 5:{
					guiHudTouchBRAIN.setJumpKeyText(bttnText);
					tempKeyCodeJump = keycodeIndex;
					break;
				}
				case 6:{
					guiHudTouchBRAIN.setSmashKeyText(bttnText);
					tempKeyCodeSmash = keycodeIndex;
					break;
				}
				case 7:{
					guiHudTouchBRAIN.setWalkKeyText(bttnText);
					tempKeyCodeWalk = keycodeIndex;
					break;
				}
				case 8:{
					guiHudTouchBRAIN.setDoorEnterKeyText(bttnText);
					tempKeyCodeDoor = keycodeIndex;
					break;
				}
				
				default: break;
				
			}	
				// Runs for any highlighted row once the button is free, including rows outside 5–8
				// where nothing was stored.
				mfiInputGameplay.gameModeIndex(2);
		}
	
	
	}
	
	/// <summary>
	/// Each default number matches the label insertNewKeyCode gives it: 4 A, 5 B, 6 X, 7 Y. Only
	/// the temporary slots and labels change here; the input component keeps its keys until accept.
	/// </summary>
	public void resetMfiOptionsText(){
		tempKeyCodeJump = 4; 
		tempKeyCodeSmash = 5; 
		tempKeyCodeWalk = 6; 
		tempKeyCodeDoor = 7; 
		tempKeyDpad = 0;
		guiHudTouchBRAIN.setJumpKeyText("A");
		guiHudTouchBRAIN.setSmashKeyText("B");
		guiHudTouchBRAIN.setWalkKeyText("X");
		guiHudTouchBRAIN.setDoorEnterKeyText("Y");
		guiHudTouchBRAIN.setdpadJoyKeyText(mfiDpadTextName);
	}
	
	/// <summary>
	/// Returns to page 0 with resume highlighted. The slots are pushed into the input component
	/// before setKeyCodesPrefs is called.
	/// </summary>
	public void acceptMfiOptions(){
		guiHudTouchBRAIN.mfiOptionsFadeOff();
		guiHudTouchBRAIN.showPauseGUI();
		mfiInputGameplay.gameModeIndex(2);
		menuIndex = 0;
		pageIndex = 0;
		pickwalk();
		
		sendNewKeyCodeIntsToInput ();
		mfiInputGameplay.setKeyCodesPrefs();
		guiHudTouchBRAIN.setAllMfiOptionTextPrefs();
	}
	private void sendNewKeyCodeIntsToInput (){
		mfiInputGameplay.keyJump = mfiInputGameplay.intToKeyCode (tempKeyCodeJump);
		mfiInputGameplay.keySmash = mfiInputGameplay.intToKeyCode (tempKeyCodeSmash);
		mfiInputGameplay.keyWalk = mfiInputGameplay.intToKeyCode (tempKeyCodeWalk);
		mfiInputGameplay.keyDoorEnter = mfiInputGameplay.intToKeyCode (tempKeyCodeDoor);
		
		mfiInputGameplay.keyDpad = tempKeyDpad;
	}
	
	/// <summary>
	/// Releases every pause and options item, whatever menuIndex holds.
	/// </summary>
	public void resetAllActives(){
		guiHudTouchBRAIN.resumeTouchUp ();
		guiHudTouchBRAIN.restartTouchUp ();
		guiHudTouchBRAIN.menuTouchUp ();
		guiHudTouchBRAIN.doorsTouchUp ();
		guiHudTouchBRAIN.optionsTouchUp ();
		guiHudTouchBRAIN.mfiOptionsEditJumpInactive();
		guiHudTouchBRAIN.mfiOptionsEditSmashInactive();
		guiHudTouchBRAIN.mfiOptionsEditWalkInactive();
		guiHudTouchBRAIN.mfiOptionsEditDoorInactive();
		guiHudTouchBRAIN.mfiOptionsEditDpadJoyInactive();
		guiHudTouchBRAIN.mfiOptionsEditAcceptInactive();
		guiHudTouchBRAIN.mfiOptionsEditResetInactive();
	}
}

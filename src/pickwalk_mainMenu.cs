/*
 * Drives the main menu with a controller. A highlight index moves within one of three pages, and
 * menuSelect runs the highlighted button's actions on the menu component. Page 0 covers items 0–3,
 * page 1 (options) covers 4–8 and page 2 (reset confirmation) covers 9–10. Items that open or
 * leave a page call setNewActiveButton to set both index and page, then repaint with pickwalk. The
 * reset items also tell the controller input component which menu index to use.
 */
using UnityEngine;

public class pickwalk_mainMenu : MonoBehaviour {
	
	private int menuIndex;
	private int pageIndex;
	
	public BRAIN_mainMenu mainMenuBRAIN;
	public input_mfi_mainMenu inputMfi;
	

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
	/// On page 1, plus from 8 gives 9, which becomes 4. On page 2, minus from 9 gives 8, which
	/// becomes 10. An unknown page forces index 0.
	/// </summary>
	private void pickwalkIndexOrder (){
		int minOption = 0; 
		int maxOption = 0;
		switch (pageIndex){
			case 0:{
				minOption = 0; 
				maxOption = 3;
				break;
			}			
			case 1:{ // options
				minOption = 4; 
				maxOption = 8;
				break;
			}
			case 2:{ // reset appear
				minOption = 9; 
				maxOption = 10;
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
	/// Each case presses its item and releases the buttons next to it, wrapping within the page.
	/// Some cases also release a button from another page; for example, item 0 releases Back and
	/// item 8 releases Play.
	/// </summary>
	public void pickwalk (){
		switch (menuIndex){
			case 0:{
				mainMenuBRAIN.buttonPlayTouchDown();
				mainMenuBRAIN.buttonTutorialTouchUp();
				mainMenuBRAIN.buttonBackTouchUp();
				mainMenuBRAIN.buttonOptionsTouchUp();
				break;
			}
			case 1:{
				mainMenuBRAIN.buttonTutorialTouchDown();
				mainMenuBRAIN.buttonPlayTouchUp();
				mainMenuBRAIN.buttonCostumesTouchUp();
				break;
			}
			case 2:{
				mainMenuBRAIN.buttonCostumesTouchDown();
				mainMenuBRAIN.buttonOptionsTouchUp();
				mainMenuBRAIN.buttonTutorialTouchUp();
				break;
			}
			case 3:{
				mainMenuBRAIN.buttonOptionsTouchDown();
				mainMenuBRAIN.buttonCostumesTouchUp();
				mainMenuBRAIN.buttonLanguageTouchUp();
				mainMenuBRAIN.buttonPlayTouchUp();
				break;
			}
			case 4:{ // options
				mainMenuBRAIN.buttonLanguageTouchDown();
				mainMenuBRAIN.buttonOptionsTouchUp();
				mainMenuBRAIN.buttonMusicTouchUp();
				mainMenuBRAIN.buttonBackTouchUp();
				break;
			}
			case 5:{
				mainMenuBRAIN.buttonMusicTouchDown();
				mainMenuBRAIN.buttonLanguageTouchUp();
				mainMenuBRAIN.buttonResetTouchUp();
				break;
			}
			case 6:{
				mainMenuBRAIN.buttonResetTouchDown();
				mainMenuBRAIN.buttonMusicTouchUp();
				mainMenuBRAIN.buttonCreditsTouchUp();
				break;
			}
			case 7:{
				mainMenuBRAIN.buttonCreditsTouchDown();
				mainMenuBRAIN.buttonBackTouchUp();
				mainMenuBRAIN.buttonResetTouchUp();
				break;
			}
			case 8:{
				mainMenuBRAIN.buttonBackTouchDown();
				mainMenuBRAIN.buttonCreditsTouchUp();
				mainMenuBRAIN.buttonPlayTouchUp();
				mainMenuBRAIN.buttonLanguageTouchUp();
				break;
			}
			case 9:{ // reset appear
				mainMenuBRAIN.buttonResetYesTouchDown();
				mainMenuBRAIN.buttonResetNoTouchUp();
				break;
			}
			case 10:{
				mainMenuBRAIN.buttonResetYesTouchUp();
				mainMenuBRAIN.buttonResetNoTouchDown();
				break;
			}
			default: break;
		}
	}
	
	public void menuSelect (){
		switch (menuIndex){
			case 0:{
				mainMenuBRAIN.buttonPlayTouchUp();
				mainMenuBRAIN.buttonPlayTouchUpHit();
				break;
			}
			case 1:{
				mainMenuBRAIN.buttonTutorialTouchUp();
				mainMenuBRAIN.buttonTutorialTouchUpHit();
				break;
			}
			case 2:{
				mainMenuBRAIN.buttonCostumesTouchUp();
				mainMenuBRAIN.buttonCostumesTouchUpHit();
				break;
			}
			// Options opens page 1 with Language (4) highlighted, and Back at item 8 returns to
			// Play on page 0.
			case 3:{
				mainMenuBRAIN.buttonOptionsTouchUpHit();
				setNewActiveButton (4, 1);
				pickwalk();
				break;
			}
			case 4:{
				mainMenuBRAIN.buttonLanguageTouchUp();
				mainMenuBRAIN.buttonLanguageTouchUpHit();
				break;
			}
			case 5:{
				mainMenuBRAIN.buttonMusicTouchUpHit();
				break;
			}
			
			// Reset opens the confirmation page with Yes (9) highlighted and sets the controller
			// input's menu index to 1. No, at item 10, returns to Language on page 1 and sets it
			// back to 0.
			case 6:{
				mainMenuBRAIN.buttonResetTouchUp();
				mainMenuBRAIN.buttonResetTouchUpHit();
				setNewActiveButton (9, 2);
				pickwalk();
				inputMfi.setMfiMenuIndex(1);
				break;
			}
			case 7:{
				mainMenuBRAIN.buttonCreditsTouchUp();
				mainMenuBRAIN.buttonCreditsTouchUpHit();
				break;
			}
			case 8:{
				mainMenuBRAIN.buttonBackTouchUpHit();
				setNewActiveButton(0,0);
				pickwalk();
				break;
			}
			
			case 9:{
				mainMenuBRAIN.buttonResetYesTouchUp();
				mainMenuBRAIN.buttonResetYesTouchUpHit();
				break;
			}
			case 10:{
				mainMenuBRAIN.buttonResetNoTouchUp();
				mainMenuBRAIN.buttonResetNoTouchUpHit();
				setNewActiveButton (4, 1);
				pickwalk();
				inputMfi.setMfiMenuIndex(0);
				break;
			}
			default: break;
		}
	}
	
	/// <summary>
	/// Changes index and page without repainting, so every caller follows it with pickwalk.
	/// </summary>
	public void setNewActiveButton (int newMenuIndex, int newPageIndex){
		menuIndex = newMenuIndex;
		pageIndex = newPageIndex;
	}
	
} 

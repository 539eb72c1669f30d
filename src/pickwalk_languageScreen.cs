/*
 * Moves a controller highlight around the ten language buttons and selects the highlighted one.
 * menuIndex runs 0–9 in the same order as the screen's language indices and wraps at both ends.
 * Each step presses the new button and releases its two neighbours.
 */
using UnityEngine;

public class pickwalk_languageScreen : MonoBehaviour {
	
	/// <summary>
	/// The highlighted button, from 0 for English to 9 for Korean.
	/// </summary>
	public int menuIndex; 

	public TOUCH_BRAIN_languageScreen languageTouchBrain;
	
	public void pickwalkPlus (){
		menuIndex++;
		pickwalkIndexOrder();
		pickwalk ();
	}
	
	public void pickwalkMinus (){
		menuIndex--;
		pickwalkIndexOrder();
		pickwalk ();
	}
	
	/// <summary>
	/// The language screen calls this when controller input becomes active, so English starts
	/// highlighted.
	/// </summary>
	public void resetActiveButton (){
		menuIndex = 0;
		pickwalk ();
	}

	/// <summary>
	/// Minus from 0 gives -1, which becomes 9, and plus from 9 gives 10, which becomes 0.
	/// </summary>
	private void pickwalkIndexOrder (){
		if (menuIndex < 0){
			menuIndex = 9;
		}
		if (menuIndex > 9 ){
			menuIndex = 0;
		}
	}
	
	/// <summary>
	/// Neighbours wrap too: English (0) releases French and Korean, and Korean (9) releases English
	/// and Japanese.
	/// </summary>
	private void pickwalk (){
		switch (menuIndex){
			case 0:{
				languageTouchBrain.englishTouchDown();
				languageTouchBrain.frenchTouchUp();
				languageTouchBrain.koreanTouchUp();
				break;
			}
			case 1:{
				languageTouchBrain.englishTouchUp();
				languageTouchBrain.frenchTouchDown();
				languageTouchBrain.germanTouchUp();
				break;
			}
			case 2:{
				languageTouchBrain.spanishTouchUp();
				languageTouchBrain.frenchTouchUp();
				languageTouchBrain.germanTouchDown();
				break;
			}
			case 3:{
				languageTouchBrain.spanishTouchDown();
				languageTouchBrain.italianTouchUp();
				languageTouchBrain.germanTouchUp();
				break;
			}
			case 4:{
				languageTouchBrain.spanishTouchUp();
				languageTouchBrain.italianTouchDown();
				languageTouchBrain.portugueseTouchUp();
				break;
			}
			case 5:{
				languageTouchBrain.portugueseTouchDown();
				languageTouchBrain.italianTouchUp();
				languageTouchBrain.russianTouchUp();
				break;
			}
			case 6:{
				languageTouchBrain.russianTouchDown();
				languageTouchBrain.portugueseTouchUp();
				languageTouchBrain.chineseTouchUp();
				break;
			}
			case 7:{
				languageTouchBrain.chineseTouchDown();
				languageTouchBrain.russianTouchUp();
				languageTouchBrain.japaneseTouchUp();
				break;
			}
			case 8:{
				languageTouchBrain.japaneseTouchDown();
				languageTouchBrain.chineseTouchUp();
				languageTouchBrain.koreanTouchUp();
				break;
			}
			case 9:{
				languageTouchBrain.koreanTouchDown();
				languageTouchBrain.englishTouchUp();
				languageTouchBrain.japaneseTouchUp();
				break;
			}
			default: break;
		}
	}
	
	/// <summary>
	/// Releases the highlighted button and triggers its language. The final call passes menuIndex
	/// as the language index, which follows the same order as the TouchUpHit indices.
	/// </summary>
	public void menuSelect (){
		switch (menuIndex){
			case 0:{
				languageTouchBrain.englishTouchUp();
				languageTouchBrain.englishTouchUpHit();
				break;
			}
			case 1:{
				languageTouchBrain.frenchTouchUp();
				languageTouchBrain.frenchTouchUpHit();
				break;
			}
			case 2:{
				languageTouchBrain.germanTouchUp();
				languageTouchBrain.germanTouchUpHit();
				break;
			}
			case 3:{
				languageTouchBrain.spanishTouchUp();
				languageTouchBrain.spanishTouchUpHit();
				break;
			}
			case 4:{
				languageTouchBrain.italianTouchUp();
				languageTouchBrain.italianTouchUpHit();
				break;
			}
			case 5:{
				languageTouchBrain.portugueseTouchUp();
				languageTouchBrain.portugueseTouchUpHit();
				break;
			}
			case 6:{
				languageTouchBrain.russianTouchUp();
				languageTouchBrain.russianTouchUpHit();
				break;
			}
			case 7:{
				languageTouchBrain.chineseTouchUp();
				languageTouchBrain.chineseTouchUpHit();
				break;
			}
			case 8:{
				languageTouchBrain.japaneseTouchUp();
				languageTouchBrain.japaneseTouchUpHit();
				break;
			}
			case 9:{
				languageTouchBrain.koreanTouchUp();
				languageTouchBrain.koreanTouchUpHit();
				break;
			}
			default: break;
		}
		
		languageTouchBrain.setLanguage(menuIndex);
	}

}

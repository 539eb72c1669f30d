/*
 * Opens headphoneLevel if a cleanPlay preference exists, and the language screen otherwise.
 */
using UnityEngine;

public class freshPlayScreen : MonoBehaviour {
	
	private void Start() {
		if(PlayerPrefs.HasKey("cleanPlay") ){
			Application.LoadLevel("headphoneLevel" );
		} else {
			Application.LoadLevel("languageScreen" );
		}
	}
	
}

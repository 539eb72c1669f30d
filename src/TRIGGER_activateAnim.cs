/*
 * Plays a named animation the first time an object tagged CharCtrl_dodo enters the trigger;
 * resetTrap clears used so the animation can play again.
 */
using UnityEngine;

public class TRIGGER_activateAnim : MonoBehaviour {
	
	public Animation animObj;
	public string animName;
	
	public bool used;
	
	private void Start () {
		used = false;
	}

	void OnTriggerEnter (Collider hit){
		if(hit.tag == "CharCtrl_dodo" && used == false ){ 
			animObj.Play(animName); 
			used = true;
		}
	}
	
	private void resetTrap(){
		used = false;
	}
	
}

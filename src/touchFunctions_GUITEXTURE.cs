using UnityEngine;

/// <summary>
/// On each button's GameObject. A press shrinks the button; a release puts back the resting scale
/// recorded in Awake.
/// </summary>
public class touchFunctions_GUITEXTURE : MonoBehaviour {
	
	public float pressedScale = 0.9f;
	private Vector3 restingScale;
	
	private void Awake () {
		restingScale = transform.localScale;
	}
	
	public void onTouchDownScale (){
		transform.localScale = restingScale * pressedScale;
	}
	
	public void onTouchUpScale (){
		transform.localScale = restingScale;
	}
}

using UnityEngine;

/// <summary>
/// On a full-screen black GUITexture. Each frame moves its alpha one step toward the target, so a
/// whole fade takes fadeTime seconds.
/// </summary>
public class CONTROL_fadeToBlack : MonoBehaviour {
	
	public float fadeTime = 1.5f;
	private GUITexture fadeTexture;
	private float targetAlpha;
	
	private void Awake () {
		fadeTexture = GetComponent<GUITexture>();
		targetAlpha = fadeTexture.color.a;
	}
	
	private void Update () {
		Color fadeColor = fadeTexture.color;
		fadeColor.a = Mathf.MoveTowards(fadeColor.a, targetAlpha, Time.deltaTime / fadeTime);
		fadeTexture.color = fadeColor;
	}
	
	/// <summary>
	/// Clears the overlay so the scene shows.
	/// </summary>
	public void fadeToWhite (){
		targetAlpha = 0.0f;
	}
	
	public void fadeToBlack (){
		targetAlpha = 1.0f;
	}
}

/*
 * Collects a key when the dodo touches it and flies it to the object tagged TRANS_keyBasket. The
 * trigger starts the flight, and Update damps the key toward the basket each frame until it is
 * close enough to hide and burst.
 */
using UnityEngine;

public class TRIGGER_collectKey : MonoBehaviour {
	
	public Renderer keyRenderer;
	private Collider keyCollider;
	private Transform keyTrans;
	public Transform keyBasketTarget;
	
	private bool toBasket;
	
	private Vector3 keyTransPos;
	private Vector3 keyBasketPos;

	public TrailRenderer keyTrail;
	public ParticleSystem keyFloorExplodePTC;
	public ParticleSystem keyBasketExplodePTC;
	public ParticleSystem keySparklesPTC;
	
	private Vector3 keyVelocity = Vector3.zero;
	public float smoothTime = 0.3f;
	
	private void Awake () {
		keyBasketTarget = GameObject.FindWithTag("TRANS_keyBasket").GetComponent<Transform>();
		keyTrans = transform;
		keyCollider = collider;
	}

	private void Update () {
		if(toBasket == true ){
			moveToKeyBasket();
		}
	}
	
	void OnTriggerEnter(Collider hit){
		if(hit.tag == "CharCtrl_dodo"){
			keySparklesPTC.Stop();
			keyFloorExplodePTC.Play();
			toBasket = true;
			// Disabling the collider stops further trigger hits, so the pickup runs once.
			keyCollider.enabled = false;
		}
	}
	
	private void moveToKeyBasket ( ){
		keyTransPos = keyTrans.position;
		keyBasketPos = keyBasketTarget.position;
		// keyVelocity is carried by ref from frame to frame, and the flight ends within 0.24 units
		// of the basket.
		if (Vector3.Distance (keyTransPos, keyBasketPos) > 0.24f){
			keyTrans.position = Vector3.SmoothDamp (keyTransPos, keyBasketPos, ref keyVelocity, smoothTime);
		} else {
			toBasket = false;
			keyTrail.enabled = false;
			keyRenderer.enabled = false;
			keyBasketExplodePTC.Play();
		}
	}
	
}

/*
 * Runs the game-over transition once: deathSequence drops the object to y = 0, plays its particles
 * and starts a coroutine that fades blankBoard to opaque black over about three seconds of
 * Time.deltaTime, not gameCtrl's clock, then loads the game-over scene.
 */
using UnityEngine;
using System.Collections;

public class playDeathSequence : MonoBehaviour {
	public soundManagerCtrl soundHook;
	public ParticleSystem particlesToSpawn;
	public GameObject blankBoard;
	// Use this for initialization
	void Start () {
	
	}

	private float counter = 3f;
	bool played;

	public void deathSequence(){
		// The played flag makes repeated calls harmless, so the coroutine and scene load start
		// only once.
		if (played) {
			return;
		}
		played = true;
		Vector3 temp = transform.position;
		temp.y = 0f;
		transform.position = temp;
		particlesToSpawn.Play ();
		StartCoroutine ("gotoDeathScene");
	}

	IEnumerator gotoDeathScene(){
		float alphaCounter = 0f;
		while (counter>0f) {
			Color blk = new Color(0f,0f,0f,1f);
			alphaCounter += Time.deltaTime;
			alphaCounter = Mathf.Min(alphaCounter, 3f);

			blk.a = globalFunctions.fit(alphaCounter, 0f, 2.9f,0f,1f);
			blankBoard.renderer.material.SetColor("_Color", blk);
			counter -= Time.deltaTime;
			yield return new WaitForEndOfFrame ();
		}
		Application.LoadLevel ("scene08_gameOver");
	}
}

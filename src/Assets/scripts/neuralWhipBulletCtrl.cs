/*
 * Moves a bullet along moveDir at speed units per game second. At z 0 or below it damages the
 * player through lane 0 as a bullet virus and destroys itself.
 */
using UnityEngine;

public class neuralWhipBulletCtrl : MonoBehaviour {
	
	public Vector3 moveDir;
	public float speed = 3;
	gameCtrl hook;
	
	void Start () {
		hook = GameObject.Find("_main").GetComponent<gameCtrl>();
	}
	
	void Update () {
		moveTowardsScreen();
	}
	
	void moveTowardsScreen() {
		if( hook.paused ) {
			return;
		}
		transform.Translate(moveDir * speed * hook.getDeltaTime());
		if( transform.position.z <= 0 ) {
			hook.hitPlayer(0, virusUnits.VC_bullet);
			Destroy(gameObject);
		}
	}
}

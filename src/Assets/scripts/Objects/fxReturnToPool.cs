using UnityEngine;

public class fxReturnToPool : MonoBehaviour {
	objectPoolCtrl poolHook;
	gameCtrl hook;
	//we dependency inject this in the inspector
	public particleSystemType chosenParticleSystemType;
	/// <summary>
	/// Seconds left before the effect is handed back to its pool.
	/// </summary>
	public float recycleCounter = 0.25f;
	// Use this for initialization
	void Start () {
		hook = (GameObject.Find("_main")).GetComponent<gameCtrl>();
		poolHook = (GameObject.Find ("objectPool")).GetComponent<objectPoolCtrl> ();
	}
	
	// Update is called once per frame
	void Update () {
		recycleCounter -= hook.getDeltaTime ();
		if (recycleCounter <= 0f) {
			// The chosen type decides which pool takes the object back, so it must match the
			// prefab this sits on.
			switch(chosenParticleSystemType){
			case particleSystemType.explode:
				poolHook.returnToPoolExplodePf(gameObject);
				break;
			case particleSystemType.hit:
				poolHook.returnToPoolHitPf(gameObject);
				break;
			}
		}
	}
}

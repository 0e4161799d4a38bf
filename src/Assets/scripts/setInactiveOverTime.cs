using UnityEngine;

public class setInactiveOverTime : MonoBehaviour {
	public gameCtrl hook;
	/// <summary>
	/// Reset counter before reactivating, or an expired object hides on the next frame.
	/// </summary>
	public float counter = 4f;
	// Update is called once per frame
	void Update () {
		counter -= hook.getDeltaTime ();
		if (counter <= 0f) {
			gameObject.SetActive(false);
		}
	}
}

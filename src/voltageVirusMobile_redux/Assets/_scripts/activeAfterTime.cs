using UnityEngine;

// ------------------------------------------------------------------------ --> CLASS [ACTIVE AFTER TIME]
public class activeAfterTime : MonoBehaviour {
	
	
	// in-editor
	public GameObject toMakeActive;
	
	/// <summary>
	/// Seconds until toMakeActive is enabled, counted with Time.deltaTime; after that only this
	/// component is destroyed.
	/// </summary>
	public float timer = 4.5f;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// countdown to activation
		timer -= Time.deltaTime;
		
		
		// < 0
		if(timer <= 0) {
			
			// activate
			toMakeActive.SetActive(true);
			
			// cleanup
			Destroy( GetComponent<activeAfterTime>() );
			
		}
		
	}
}

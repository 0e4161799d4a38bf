using UnityEngine;

/// <summary>
/// Holds only inspector data; no behaviour runs here.
/// </summary>
public class weakpointCtrl : MonoBehaviour {
	public bool hasWeakpoint;
	public GameObject weakpoint;
	// Use this for initialization
	void Start () {
		
	}
}

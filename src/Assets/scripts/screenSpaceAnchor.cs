/*
 * Places the object once at Start at viewport point screenX, screenY, at a depth of the main
 * camera's negated z plus offsetZ; a camera at z = −10 with offsetZ 0 gives depth 10.
 */
using UnityEngine;

public class screenSpaceAnchor : MonoBehaviour {
	public float screenX = 0.75f;
	public float screenY = 0.75f;
	public float offsetZ;
	// Use this for initialization
	void Start () {
		Vector3 topRightCorner = new Vector3 (screenX, screenY, -(Camera.main.transform.position).z+offsetZ);
		Vector3 worldTopRightSpace = Camera.main.ViewportToWorldPoint (topRightCorner);
		transform.position = worldTopRightSpace;
	}
}

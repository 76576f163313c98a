using UnityEngine;

public class Rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 10 degrees per second around the object's own up axis, independent of frame rate.
		transform.Rotate (Vector3.up * Time.deltaTime * 10);
	}
}

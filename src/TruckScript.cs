using UnityEngine;

public class TruckScript : MonoBehaviour {

	public GameObject[] truck_trailer;
	public int t;
	// Use this for initialization
	void Start () {
		// All attached trailers start hidden, and Carcollision shows one after hitching.
		for (int i = 0; i < truck_trailer.Length; i++) {
			truck_trailer [i].SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

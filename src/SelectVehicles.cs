using UnityEngine;

public class SelectVehicles : MonoBehaviour {

	public GameObject[] truck;
	public GameObject cam;
	// Use this for initialization
	void Start () {
		// Hides every truck, then shows only the one at inappurchase.count, which must be a valid
		// index.
		for(int i = 0; i < truck.Length; i++)
		{
			truck[i].SetActive (false);
		}
		cam.SetActive (true);
		truck [inappurchase.count].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

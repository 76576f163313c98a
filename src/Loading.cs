using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (Start1 ());

	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Waits one frame, then loads the "DD" scene.
	/// </summary>
	IEnumerator Start1()
	{
		yield return new WaitForSeconds (0f);
		Application.LoadLevel ("DD");
	}
}

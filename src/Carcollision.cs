using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Drives the trailer hitch, the drop-off park-up and the crash damage for the truck this is
/// attached to.
/// </summary>
public class Carcollision : MonoBehaviour {

	Gameplay obj;
	public bool con;
	public bool con1;
	public int c;
	TruckScript obj1;
	Parkingpos obj2;
	// Use this for initialization
	void Start () {
		obj = FindObjectOfType(typeof(Gameplay)) as Gameplay;
		obj1 = FindObjectOfType(typeof(TruckScript)) as TruckScript;
		obj2 = FindObjectOfType(typeof(Parkingpos)) as Parkingpos;
	}
	
	// Update is called once per frame
	void Update () {
		if (obj.parkcheck == true) {
			if (con == true) {
				GameObject click = GameObject.Find ("Item[Button](Clone)");
				Destroy (click);
				// Each frame adds 0.04 to the fill bar while the truck is frozen in place, so
				// about 25 frames take it from 0 to 1.
				if (obj.fill.fillAmount <= 1) {
					if (obj.fill.fillAmount < 1) {
						obj.trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
						obj.fill.fillAmount += 0.04f;
					}
					// When full, the loose trailer is hidden and the one on the truck is shown, so
					// obj2.t and obj.t_var must name the same trailer.
					if (obj.fill.fillAmount == 1) {
						obj.trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;

						obj.parking.SetActive (false);
						obj.trailer [obj.t_var].SetActive (false);
						obj1.truck_trailer[obj2.t].SetActive (true);
						obj.parkcheck = false;
						obj.parking1.SetActive (true);
						obj.fill.fillAmount = 0;
						con = false;
					}

				}
			}
		}
		// Drop-off sequence: the bar fills at the same rate, then the truck is frozen and the
		// success coroutine starts.
		if(con1 == true)
		{
			if(obj.fill.fillAmount <= 1)
			{
				if(obj.fill.fillAmount < 1)
				{
					obj.fill.fillAmount += 0.04f;
				}
				if(obj.fill.fillAmount == 1)
				{
					obj.trucks[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
					obj.parking.SetActive(false);
					StartCoroutine(obj.Success());
					con1 = false;
				}
			}
		}
	}
	void OnCollisionEnter(Collision col) {
		
		if (col.gameObject.tag == "Trailer") {
			obj.parking.SetActive (true);
			con = true;
		}
		if(col.gameObject.tag == "Enemy")
		{
			// Five hits of 0.2 empty the bar, and c counts them so the fail coroutine starts on
			// the fifth hit.
			if(obj.life.fillAmount >= 0f && obj.life.fillAmount > 0)
			{
				obj.life.fillAmount -= 0.2f;
				c++;
				if(c == 5)
				{
					StartCoroutine(obj.failed1());
					// Stops the countdown so SetTime does not start its own fail as well.
					Gameplay.timecheck = true;
				}
			}
		}
		if(col.gameObject.tag == "TrafficCar")
		{
			if(obj.life.fillAmount >= 0f && obj.life.fillAmount > 0)
			{
				obj.life.fillAmount -= 0.2f;
				c++;
				if(c == 5)
				{
					StartCoroutine(obj.failed1());
					Gameplay.timecheck = true;
				}
			}
		}
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Trailer") {
			if (con == true) {
				obj.parking.SetActive (true);
				StartCoroutine (Parks ());
			}
			obj.parkcheck = true;
		}
		if (col.gameObject.tag == "Trailer1") {
			if (obj.parking) {
				obj.parking.SetActive (true);
				StartCoroutine (Parks ());
			}
			con = true;
		}
		if(col.gameObject.tag == "Endpark")
		{
			GameObject click = GameObject.Find ("Item[Button](Clone)");
			Destroy (click);
			obj.parking.SetActive (true);
			con1 = true;
		}
		if(col.gameObject.tag == "End")
		{
			StartCoroutine(Fail());
		}
	}
	/// <summary>
	/// Hides the parking prompt after one second if filling has not begun.
	/// </summary>
	IEnumerator Parks()
	{
		yield return new WaitForSeconds (1);
		if (obj.fill.fillAmount == 0) {
			obj.parking.SetActive (false);
		}
	}
	IEnumerator Fail()
	{
		yield return new WaitForSeconds(1f);
		StartCoroutine(obj.failed1());
	}
}

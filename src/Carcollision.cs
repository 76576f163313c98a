/*
 * Runs the truck's pickup and delivery from its collisions and trigger hits. Trailer contacts and
 * triggers set con, and while Gameplay.parkcheck is also set, Update fills Gameplay.fill step by
 * step; when it is full, the loose trailer is swapped for the one on the truck and parking1 is
 * shown. An Endpark trigger sets con1, whose fill ends by starting Gameplay.Success. Enemy and
 * traffic hits drain Gameplay.life, and the fifth such hit, or an End trigger, starts
 * Gameplay.failed1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Carcollision : MonoBehaviour {

	Gameplay gameplay;
	/// <summary>
	/// Set by a Trailer contact or a Trailer1 trigger; together with parkcheck it lets Update run
	/// the pickup fill, and it is cleared when that fill completes.
	/// </summary>
	public bool con;
	/// <summary>
	/// Set by the Endpark trigger; it drives the delivery fill in Update and is cleared once
	/// Success has been started.
	/// </summary>
	public bool con1;
	/// <summary>
	/// Counts Enemy and TrafficCar hits; the fifth one starts failed1.
	/// </summary>
	public int c;
	TruckScript truckScript;
	Parkingpos parkingpos;
	// Use this for initialization
	void Start () {
		gameplay = FindObjectOfType(typeof(Gameplay)) as Gameplay;
		truckScript = FindObjectOfType(typeof(TruckScript)) as TruckScript;
		parkingpos = FindObjectOfType(typeof(Parkingpos)) as Parkingpos;
	}
	
	// Update is called once per frame
	void Update () {
		if (gameplay.parkcheck == true) {
			if (con == true) {
				GameObject click = GameObject.Find ("Item[Button](Clone)");
				Destroy (click);
				if (gameplay.fill.fillAmount <= 1) {
					if (gameplay.fill.fillAmount < 1) {
						// The truck stays frozen while the fill runs. Image clamps fillAmount to
						// 0–1, so 25 frames of +0.04 end at exactly 1, the value the equality
						// check below waits for.
						gameplay.trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
						gameplay.fill.fillAmount += 0.04f;
					}
					// When full, the loose trailer is hidden and the one on the truck is shown, so
					// parkingpos.t and gameplay.t_var must name the same trailer.
					if (gameplay.fill.fillAmount == 1) {
						gameplay.trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;

						gameplay.parking.SetActive (false);
						gameplay.trailer [gameplay.t_var].SetActive (false);
						truckScript.truck_trailer[parkingpos.t].SetActive (true);
						gameplay.parkcheck = false;
						gameplay.parking1.SetActive (true);
						// Resetting to 0 lets the later Endpark fill start from empty.
						gameplay.fill.fillAmount = 0;
						con = false;
					}

				}
			}
		}
		if(con1 == true)
		{
			if(gameplay.fill.fillAmount <= 1)
			{
				if(gameplay.fill.fillAmount < 1)
				{
					gameplay.fill.fillAmount += 0.04f;
				}
				if(gameplay.fill.fillAmount == 1)
				{
					gameplay.trucks[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
					gameplay.parking.SetActive(false);
					StartCoroutine(gameplay.Success());
					con1 = false;
				}
			}
		}
	}
	void OnCollisionEnter(Collision col) {
		
		if (col.gameObject.tag == "Trailer") {
			gameplay.parking.SetActive (true);
			con = true;
		}
		if(col.gameObject.tag == "Enemy")
		{
			if(gameplay.life.fillAmount >= 0f && gameplay.life.fillAmount > 0)
			{
				// Each hit takes a fifth, so a full bar of 1 reaches 0 on the fifth hit, the same
				// hit at which c reaches 5.
				gameplay.life.fillAmount -= 0.2f;
				c++;
				if(c == 5)
				{
					StartCoroutine(gameplay.failed1());
					Gameplay.timecheck = true;
				}
			}
		}
		if(col.gameObject.tag == "TrafficCar")
		{
			if(gameplay.life.fillAmount >= 0f && gameplay.life.fillAmount > 0)
			{
				gameplay.life.fillAmount -= 0.2f;
				c++;
				if(c == 5)
				{
					StartCoroutine(gameplay.failed1());
					Gameplay.timecheck = true;
				}
			}
		}
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Trailer") {
			if (con == true) {
				gameplay.parking.SetActive (true);
				StartCoroutine (Parks ());
			}
			gameplay.parkcheck = true;
		}
		if (col.gameObject.tag == "Trailer1") {
			if (gameplay.parking) {
				gameplay.parking.SetActive (true);
				StartCoroutine (Parks ());
			}
			con = true;
		}
		if(col.gameObject.tag == "Endpark")
		{
			GameObject click = GameObject.Find ("Item[Button](Clone)");
			Destroy (click);
			gameplay.parking.SetActive (true);
			con1 = true;
		}
		if(col.gameObject.tag == "End")
		{
			StartCoroutine(Fail());
		}
	}
	IEnumerator Parks()
	{
		yield return new WaitForSeconds (1);
		// The marker stays only if a fill has begun within that second; with the fill still at 0
		// it is hidden again.
		if (gameplay.fill.fillAmount == 0) {
			gameplay.parking.SetActive (false);
		}
	}
	IEnumerator Fail()
	{
		yield return new WaitForSeconds(1f);
		StartCoroutine(gameplay.failed1());
	}
}

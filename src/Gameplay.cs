/*
 * Runs one level's round: a countdown in MyTimer that the static timecheck flag stops and
 * restarts, a score read from PlayerPrefs every frame, and the result, pause and menu buttons.
 * Carcollision starts Success or failed1 as coroutines; each of these, and pause, freezes the
 * rigidbody of trucks[inappurchase.count] and sets timecheck so SetTime stops counting. Parkingpos
 * writes MyTimer and t_var and shows the level's trailer. Its Start must run after this Start,
 * because this one hides every trailer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Gameplay : MonoBehaviour {

	public GameObject[] trucks;
	public Transform[] trucks1;

	public GameObject[] trailer;
	public Transform[] trailer1;

	public GameObject Levelup;
	public GameObject Fail;
	public GameObject Pause;

	public int level;
	public Text successScore;
	public Text failTextTotalScore;
	public Text successTotalScore;
	int totalscore;

	public Text timeMins;
	public Text txtscore;
	public float MyTimer;
	public GameObject parking;
	public Image fill;
	public Image life;
	public bool parkcheck;
	public GameObject stars;

	public AudioClip sound_touch;
	private AudioSource audio;
	private AudioClip defaultClip;

	public int t_var;
	public GameObject parking1;
	public Transform parking2;

	public Transform[] starspos;
	// Use this for initialization

	public float waitTime = 30;
	void Start () {
		allAds.chartboostAdsInter ();
		// timecheck is static and survives scene reloads, so it is cleared here; otherwise a
		// restarted level would keep the timer stopped.
		timecheck = false;
		audio = GetComponent<AudioSource> ();
		audio.volume = 1.0f;
		defaultClip = audio.clip;
		// The score persists under the Totalscore key, and Success adds to it.
		totalscore = PlayerPrefs.GetInt ("Totalscore");
		txtscore.text = totalscore.ToString ();

		// Every trailer starts hidden, and Parkingpos shows the one for the level.
		for (int i = 0; i < trailer.Length; i++) {
			trailer [i].SetActive (false);
		}
		parking.SetActive (false);
		level = PlayerPrefs.GetInt ("CurrentLevel");
		parking1.SetActive (false);

	}
	public static bool timecheck = false;
	// Update is called once per frame
	void Update () {
		if (timecheck == false){
			SetTime ();
		}
		if (timecheck == true) {
		}
		// Read every frame, so the bonus that Success writes appears on all three labels without
		// further calls.
		totalscore = PlayerPrefs.GetInt ("Totalscore");
		txtscore.text = totalscore.ToString ();
		successTotalScore.text = totalscore.ToString ();
		failTextTotalScore.text = totalscore.ToString ();

			
	}
	public IEnumerator Success()
	{
		yield return new WaitForSeconds (1f);
		Instantiate (stars, starspos[inappurchase.count].position, starspos[inappurchase.count].rotation);
		yield return new WaitForSeconds (0.5f);
		int scr = PlayerPrefs.GetInt ("Totalscore");
		// MyTimer keeps counting during the 1.5 s of waits above, because timecheck is set only at
		// the end. For example, 120 s left adds 1100, and exactly 0 left adds nothing.
		if(MyTimer >= 200)
		{
			scr += 1300;
			PlayerPrefs.SetInt ("Totalscore", scr);
		}
		if(MyTimer >= 150 && MyTimer < 200)
		{
			scr += 1200;
			PlayerPrefs.SetInt ("Totalscore", scr);
		}
		if(MyTimer >= 100 && MyTimer < 150)
		{
			scr += 1100;
			PlayerPrefs.SetInt ("Totalscore", scr);
		}
		if(MyTimer >= 50 && MyTimer < 100)
		{
			scr += 1000;
			PlayerPrefs.SetInt ("Totalscore", scr);
		}
		if(MyTimer >= 25 && MyTimer < 50)
		{
			scr += 900;
			PlayerPrefs.SetInt ("Totalscore", scr);
		}
		if(MyTimer > 0 && MyTimer < 25)
		{
			scr += 850;
			PlayerPrefs.SetInt ("Totalscore", scr);
		}
		Levelup.SetActive (true);
		yield return new WaitForSeconds(1f);
		trucks [inappurchase.count].GetComponent<RCC_CarControllerV3> ().enabled = false;
		trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
		timecheck = true;
	}
	void Play_ButtonClickSound(){
		audio.Stop ();
		if (!audio.isPlaying) {
			audio.clip = sound_touch;
			audio.volume = 1.0f;
			audio.loop = false;
			audio.Play ();
			StartCoroutine ("waitSeconds");
		}
	}
	IEnumerator waitSeconds(){
		yield return new WaitForSeconds (0.1f);
		audio.clip = defaultClip;
		audio.loop = true;
		audio.Play ();
	}
	public void RestLevel()
	{
		allAds.adMobIntWithUnity ();
		Play_ButtonClickSound ();
		Application.LoadLevel (Application.loadedLevel);
	}
	public void mainmenu()
	{Play_ButtonClickSound ();
		Application.LoadLevel ("mainmenu");
	}
	public void rateus()
	{
		Play_ButtonClickSound ();
		Application.OpenURL("market://details?id="+ allAds.PACKAGE_NAME);
	}

	/// <summary>
	/// Counts MyTimer down by frame time, and the label shows whole seconds.
	/// </summary>
	public void SetTime()
	{
		if (MyTimer > 0) {
			MyTimer -= Time.deltaTime;
			// For example, 179.6 s shows as 179.
			int seconds = Mathf.FloorToInt (MyTimer);
			timeMins.text = seconds.ToString ();

		}
		// Below 1 s the timer is pinned at 0 and failed1 is started. Because timecheck turns true
		// only at the end of failed1, this branch runs again each frame until then.
		if(MyTimer < 1)
		{
			MyTimer = 0;
			StartCoroutine(failed1());
		}
	}



	public IEnumerator failed1()
	{
		yield return new WaitForSeconds (0.5f);
		Fail.SetActive (true);
		yield return new WaitForSeconds(1.5f);
		trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
		timecheck = true;
	}
	void MarkLevelCompleted(){
		LevelManger.ins.LevelCompleted (2);
		Application.LoadLevel("LevelSelection");
	}
	public void NextLevel()
	{
		allAds.unityAds();
		Play_ButtonClickSound ();
		MarkLevelCompleted ();
		Application.LoadLevel ("LevelSelection");
	}

	public void pause()
	{
		Play_ButtonClickSound ();
		// Pausing freezes the truck and stops the timer but leaves Time.timeScale untouched;
		// Resume undoes both.
		Pause.SetActive (true);
		StartCoroutine (paused1 ());
		trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
	}

	IEnumerator paused1()
	{
		yield return new WaitForSeconds(0.1f);
		timecheck = true;
	}

	public void Resume()
	{
		Play_ButtonClickSound ();
		trucks [inappurchase.count].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		Pause.SetActive (false);
		timecheck = false;
	}
}

/*
 * Runs the car-selection shop: one of three car objects is shown at a time, nextteam and backteam
 * step between them, and cars 1 and 2 offer Buy instead of Play until owned. Ownership flags
 * "car1" and "car2" and the spendable "Totalscore" live in PlayerPrefs, with cached copies in
 * fields. A car is bought either with score through bikeselect and BUYCAR, or by finishing a
 * rewarded Unity Ads video through watchVideo, ShowAd and HandleShowResult.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class inappurchase : MonoBehaviour {

    /// <summary>
    /// Start touches indices 0 to 2, so at least three entries are needed; Cars[0] is offered
    /// without a price.
    /// </summary>
    public GameObject[] Cars;
    public Text score;
    public Text carprice;
    public Canvas buycar;
    public Canvas maincanvas;
    public Canvas notEnoughscr;
    public Button buy;
    public Button play;

    string car1;
    string car2;
    /// <summary>
    /// 1 marks a car as owned; a missing key reads as 0.
    /// </summary>
    int purchasedcar1, purchasedcar2;
   
    /// <summary>
    /// Moves in step with p; static, so it is shared by every instance, and Start resets it.
    /// </summary>
    public static int count = 0;
    public AudioClip sound_touch;
    private AudioSource audio;
    private AudioClip defaultClip;

 

    void Start () {
        // Undoes any pause (timeScale 0) carried over from another scene.
        Time.timeScale = 1;
        count = 0;

       
        audio = GetComponent<AudioSource>();
        audio.volume = 1f;
        defaultClip = audio.clip;
        
        buy = buy.GetComponent<Button>();
        buycar = buycar.GetComponent<Canvas>();
        notEnoughscr = notEnoughscr.GetComponent<Canvas>();
        maincanvas = maincanvas.GetComponent<Canvas>();
        buycar.enabled = false;
        notEnoughscr.enabled = false;
        scorecount = PlayerPrefs.GetInt("Totalscore");
        score.text = scorecount.ToString();

        purchasedcar1 = PlayerPrefs.GetInt("car1");
        purchasedcar2 = PlayerPrefs.GetInt("car2");
        score.text =  scorecount.ToString();
        for (int i = 0; i <=2; i++){
            Cars[i].SetActive(false);
        }
        
        Cars[0].SetActive(true);
        carprice.text = string.Empty;
        play.gameObject.SetActive(true);
        buy.gameObject.SetActive(false);
        
     
    }
    int scorecount;

    // Update is called once per frame
    void Update () {

        // GetKey reports the key on every frame it is held, not only on the press.
        if ((Input.GetKey(KeyCode.Escape)))
        {
            Application.LoadLevel("MainMenu");
        }
    }

    void Play_ButtonClickSound() 
    {
       
        // Stop makes isPlaying false, so the branch always runs: the click replaces the looping
        // clip and waitSeconds restores it.
        audio.Stop();
        if  ((!audio.isPlaying)) 
        {
            audio.clip = sound_touch;
            audio.volume = 1f;
            audio.loop = false;
            audio.Play();
            StartCoroutine ("waitSeconds");
        }


    }

	/// <summary>
	/// Started by name in Play_ButtonClickSound, so renaming this method breaks that call.
	/// </summary>
	IEnumerator waitSeconds()
	{
		yield return new WaitForSeconds (0.1f);
		audio.clip = defaultClip;
		audio.loop = true;
		audio.Play();

	}

    /// <summary>
    /// p is the shown car's index and q the one just hidden.
    /// </summary>
    int p,q;
    public void nextteam()
    {
        Play_ButtonClickSound();
        // Advances only while p is below 2, keeping it within 0..2. Example: p 0, count 0 and car1
        // unowned give p 1, q 0, count 1, price 5000 and Buy instead of Play.
        if ((p < 2 )  || (p == 0))
        {
            p++;
            q = p - 1;
            count++;
            Debug.Log(count);
            if (count == 1 && purchasedcar1 == 0)
            {
                carprice.text = "5000";
                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 1 && purchasedcar1 == 1)
            {
                carprice.text = string.Empty;
                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 2 && purchasedcar2 == 0)
            {
                carprice.text = "10000";
                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 2 && purchasedcar2 == 1)
            {
                carprice.text = string.Empty;
                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            Cars[p].SetActive(true);
            Cars[q].SetActive(false);
        }

    }

    public void backteam()
    {
        Play_ButtonClickSound();
        // Stops at the first car; reaching count 0 always clears the price and offers Play, since
        // Cars[0] has no flag.
        if ( p>0 )
        {
            p--;
            q = p + 1;
            count--;
            Debug.Log(count);
            if (count == 0)
            {
                carprice.text = string.Empty; 
                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 1 && purchasedcar1 == 0)
            {
                carprice.text = "5000";
                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 1 && purchasedcar1 == 1)
            {
                carprice.text = string.Empty;
                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            else if (count == 2 && purchasedcar2 == 0)
            {
                carprice.text = "10000";
                buy.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
            }
            else if (count == 2 && purchasedcar2 == 1)
            {
                carprice.text = string.Empty;
                buy.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
            }
            Cars[p].SetActive(true);
            Cars[q].SetActive(false);
        }

    }

    public void bikeselect()
    {
        Play_ButtonClickSound();
        // Compares the cached balance with the shown car's price, 5000 at count 1 or 10000 at
        // count 2; enough opens buycar, too little opens notEnoughscr, and both hide the main
        // canvas.
        if (count==0)
        {
            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
        }
        else if (count == 1 && scorecount >= 5000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else if (count == 2 && scorecount >= 10000)
        {
            buycar.enabled = true;
            maincanvas.enabled = false;
        }
        else
        {
            notEnoughscr.enabled = true; 
            maincanvas.enabled = false;
        }

    }
    
    public void BUYCAR()
    {


        Play_ButtonClickSound();
        // Rereads the stored balance and flag rather than the cached fields; the balance was
        // checked in bikeselect before buycar opened.
        scorecount = PlayerPrefs.GetInt("Totalscore");
        purchasedcar1 = PlayerPrefs.GetInt("car1");
        buycar.enabled = false;

        // Example: Totalscore 7000 at count 1 stores car1 as 1 and Totalscore 2000, then swaps Buy
        // for Play; at count 0 neither branch runs.
        if (count == 1)
        {

            PlayerPrefs.SetInt("car1", 1);
            purchasedcar1 = PlayerPrefs.GetInt("car1");

            PlayerPrefs.SetInt("Totalscore", (scorecount - 5000));
            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();
            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }

        if (count == 2)
        {

            PlayerPrefs.SetInt("car2", 1);
            purchasedcar2 = PlayerPrefs.GetInt("car2");

            PlayerPrefs.SetInt("Totalscore", (scorecount - 10000));
            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();
            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
    }

    public void DNTBUYCAR()
    {
        Play_ButtonClickSound();
        buycar.enabled = false;
        maincanvas.enabled = true;
        notEnoughscr.enabled = false;

    }

    /// <summary>
    /// Applies the same flag and price deduction as BUYCAR when a rewarded video finishes, then
    /// closes notEnoughscr and restores the main canvas.
    /// </summary>
    public void ifVideoWatched()
    {
        scorecount = PlayerPrefs.GetInt("Totalscore");
        purchasedcar1 = PlayerPrefs.GetInt("car1");
        buycar.enabled = false;

        if (count == 1)
        {

            PlayerPrefs.SetInt("car1", 1);
            purchasedcar1 = PlayerPrefs.GetInt("car1");

            PlayerPrefs.SetInt("Totalscore", (scorecount - 5000));
            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();
            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }

        if (count == 2)
        {

            PlayerPrefs.SetInt("car2", 1);
            purchasedcar2 = PlayerPrefs.GetInt("car2");

            PlayerPrefs.SetInt("Totalscore", (scorecount - 10000));
            scorecount = PlayerPrefs.GetInt("Totalscore");
            score.text = scorecount.ToString();
            buy.gameObject.SetActive(false);
            play.gameObject.SetActive(true);
            maincanvas.enabled = true;
        }
        notEnoughscr.enabled = false;
        maincanvas.enabled = true;
    }


    public void ifVideoNotWatched()
    {}

    /// <summary>
    /// notEnoughscr is hidden as soon as Show is called, before the ad result arrives.
    /// </summary>
    public void watchVideo() {
        Play_ButtonClickSound();

        ShowAd("rewardedVideo");

        notEnoughscr.enabled = false;
    }
    /// <summary>
    /// Shows a Unity Ads placement, "rewardedVideo" by default; the outcome arrives later through
    /// HandleShowResult, not as a return value.
    /// </summary>
    public void ShowAd(string zone="rewardedVideo")
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zone, options);
    }

    /// <summary>
    /// Only Finished grants the car; skipped and failed results reach the empty ifVideoNotWatched.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
            ifVideoWatched();
        else
            ifVideoNotWatched();
    }

    public void OK() {
        Play_ButtonClickSound();

        notEnoughscr.enabled = false;
        maincanvas.enabled = true;




    }

    /// <summary>
    /// count, being static, still holds the shown car's position after this scene unloads.
    /// </summary>
    public void playlevel()
    {
        Play_ButtonClickSound();
        Application.LoadLevel("LevelSelection");
       
    }
}

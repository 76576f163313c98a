/*
 * Drives the main menu. Start hides the exit and rate popups and the sound-off button, forces
 * landscape, resumes time and writes "Score" 0 and "ads" 1 to PlayerPrefs. The popup and settings
 * methods disable the four main buttons, and Nopressed or a steering choice enables them again.
 * Sound is muted for the whole game through AudioListener.volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainmenu1 : MonoBehaviour {

    public Canvas exitwind;
    public Canvas ratewind;
    public Button playbtn;
    public Button morebtn;
    public Button ratebtn;
    public Button exitbtn;
    public Button volumeBtnon;
    public Button volumeBtnoff;
    public GameObject volumeBtnon1;
    public GameObject volumeBtnoff1;
    private AudioSource audio;
	private AudioClip defaultClip;
    public AudioClip sound_touch;
 

    void Start () {
        exitwind = exitwind.GetComponent<Canvas> ();
        ratewind = ratewind.GetComponent<Canvas>();
        audio = GetComponent<AudioSource>();
        defaultClip = audio.clip;
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Time.timeScale = 1f;
		volumeBtnon = volumeBtnon.GetComponent<Button> ();
		volumeBtnoff=volumeBtnoff.GetComponent<Button>();
		// Starts in the sound-on state: the off button is disabled and its object hidden.
		volumeBtnoff.enabled = false;
        volumeBtnoff1.SetActive(false);
		playbtn = playbtn.GetComponent<Button> ();
		morebtn = morebtn.GetComponent<Button> ();
		ratebtn = ratebtn.GetComponent<Button> ();
		exitbtn = exitbtn.GetComponent<Button> ();
        exitwind.enabled = false;
        ratewind.enabled = false;
        PlayerPrefs.SetInt("Score", 0);
        PlayerPrefs.SetInt("ads", 1);
        PlayerPrefs.Save();
    }

	public void triggerAudio(){
		// Mutes only when volume is above 0, so pressing again while muted does nothing;
		// triggerAudio1 sets volume back to 1 unconditionally.
		if (AudioListener.volume > 0) {
			AudioListener.volume = 0;
			volumeBtnoff.enabled = true;
			volumeBtnon.enabled = false;
            volumeBtnoff1.SetActive(true);
            volumeBtnon1.SetActive(false);
		}
	}

	public void triggerAudio1(){
		
			AudioListener.volume = 1;
        volumeBtnoff1.SetActive(false);
        volumeBtnon.enabled = true;
			volumeBtnoff.enabled = false;
        volumeBtnon1.SetActive(true);
    }

	private void Play_ButtonClickSound()
    {
        // PlayOneShot plays the click over the current clip without replacing it, scaled by 5.
        audio.PlayOneShot(sound_touch, 5f);
    }

    public void play () {
        allAds.adMobInt();
        Play_ButtonClickSound();
        Application.LoadLevel("Inapp");

    }

    /// <summary>
    /// Shows the rate popup in place of the exit popup and locks the main buttons; later and now
    /// both lead back to the exit popup.
    /// </summary>
    public void ratewind1(){
        Play_ButtonClickSound();
        ratewind.enabled = true;
        exitwind.enabled = false;
        playbtn.enabled = false;
        exitbtn.enabled = false;
        ratebtn.enabled = false;
        morebtn.enabled = false;
    }

    public void rateUrl()
    {
        // Opens the app's store page built from allAds.PACKAGE_NAME; unlike the other handlers, it
        // plays no click.
        Application.OpenURL("market://details?id=" + allAds.PACKAGE_NAME);
    }

    public void settings()
    {
        Play_ButtonClickSound();
        playbtn.enabled = false;
        exitbtn.enabled = false;
        ratebtn.enabled = false;
        morebtn.enabled = false;
    }
  
    public void moregames(){
        Play_ButtonClickSound();
        Application.OpenURL("market://details?id=" + allAds.MORE_APPS_URL);
    }
    public void exit(){
        Play_ButtonClickSound();
        // timeScale 0 pauses time-driven updates while the exit popup is open; Nopressed sets it
        // back to 1.
        Time.timeScale = 0f;
        exitwind.enabled = true;
        playbtn.enabled = false;
        exitbtn.enabled = false;
        ratebtn.enabled = false;
        morebtn.enabled = false;
    }
    public void yespressed(){
        Play_ButtonClickSound();
        // Application.Quit has no effect in the Unity editor.
        Application.Quit();
    }

  public void fbLink()
  {
      Play_ButtonClickSound();
      Application.OpenURL("https://www.facebook.com/lorletor");
  }

    public void Nopressed(){
        Play_ButtonClickSound();
        Time.timeScale = 1f;
        exitwind.enabled = false;
        playbtn.enabled = true;
        exitbtn.enabled = true;
        ratebtn.enabled = true;
        morebtn.enabled = true;
    }

    public void back()
    {
        Play_ButtonClickSound();
        Application.LoadLevel("mainMenu");

    }
    public void later()
    {
        ratewind.enabled = false;
        exitwind.enabled = true;
    }
    public void now()
    {
        Play_ButtonClickSound();
        ratewind.enabled = false;
        exitwind.enabled = true;
        Application.OpenURL("market://details?id=" + allAds.PACKAGE_NAME);
    }

    void Update()
    {


        // GetKeyUp fires once per release, so holding Escape opens the exit popup once.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            exit();
        }
    }


    /// <summary>
    /// Each steering option stores its name under "optSteering" and re-enables the buttons that
    /// settings disabled.
    /// </summary>
    public void optTilt() {
        PlayerPrefs.SetString("optSteering", "Tilt");
        playbtn.enabled = true;
        exitbtn.enabled = true;
        ratebtn.enabled = true; 
        morebtn.enabled = true;
    }
    public void optTouch() {
        PlayerPrefs.SetString("optSteering", "Touch");
        playbtn.enabled = true;
        exitbtn.enabled = true;
        ratebtn.enabled = true;
        morebtn.enabled = true;
    }
    public void optSteer() {
        PlayerPrefs.SetString("optSteering", "Steer");
        playbtn.enabled = true;
        exitbtn.enabled = true;
        ratebtn.enabled = true;
        morebtn.enabled = true;
    }

}

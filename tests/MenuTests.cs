/*
 * Tests for the main menu: sound toggles, steering settings, the quit and rate windows, outside
 * links and the path to the garage scene. MainButtons checks that Play, More, Rate and Exit are
 * locked while a window is open.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	static readonly string[] mainButtons = { "Play", "More", "Rate", "Exit" };

	static void MainButtons (bool enabled) => Assert.All (mainButtons, b => Assert.Equal (enabled, Get<Button> (b).enabled));

	[Fact]
	public void SoundTogglesMuteAndBringItBack ()
	{
		Run ("click triggerAudio");
		Assert.Equal (0, AudioListener.volume);
		Assert.True (Get ("SoundOff").activeSelf);
		Assert.False (Get ("SoundOn").activeSelf);
		Run ("click triggerAudio1");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (Get ("SoundOn").activeSelf);
		Assert.False (Get ("SoundOff").activeSelf);
		// The menu shown again offers the on toggle while the sound stays muted; pressing it changes nothing.
		Run ("click triggerAudio", "click back", "click triggerAudio");
		Assert.Equal (0, AudioListener.volume);
		Assert.False (Get ("SoundOff").activeSelf);
		// AudioListener.volume is global, so it is restored here for the tests that follow.
		AudioListener.volume = 1;
	}

	[Fact]
	public void SettingsLockTheMainButtonsUntilASteeringIsChosen ()
	{
		// Each pass reopens settings, and each option saves its own steering name under
		// optSteering.
		foreach (var (option, saved) in new[] { ("optTilt", "Tilt"), ("optTouch", "Touch"), ("optSteer", "Steer") }) {
			Run ("click settings");
			MainButtons (false);
			Run ("click " + option);
			Assert.Equal (saved, PlayerPrefs.GetString ("optSteering"));
			MainButtons (true);
		}
	}

	[Fact]
	public void EscapeOpensTheQuitPrompt ()
	{
		Run ("key Escape");
		Assert.True (Get<Canvas> ("ExitWindow").enabled);
		// The quit prompt pauses the game by setting the time scale to zero.
		Assert.Equal (0, Time.timeScale);
		MainButtons (false);
		Run ("click Nopressed");
		Assert.False (Get<Canvas> ("ExitWindow").enabled);
		MainButtons (true);
		Assert.Contains ("quit", Run ("click yespressed"));
		Assert.True (Engine.quit);
		// Resets the quit flag so that it does not affect later tests.
		Engine.quit = false;
	}

	[Fact]
	public void LinksAndTheRateWindow ()
	{
		Assert.Contains ("url market://details?id=com.example.truckparking", Run ("click rateUrl"));
		Assert.Contains ("url market://details?id=com.example.moregames", Run ("click moregames"));
		Assert.Contains ("url https://www.facebook.com/lorletor", Run ("click fbLink"));
		Run ("click ratewind1");
		Assert.True (Get<Canvas> ("RateWindow").enabled);
		MainButtons (false);
		Run ("click later");
		Assert.False (Get<Canvas> ("RateWindow").enabled);
		// Choosing later closes the rate window and leaves the quit prompt open behind it.
		Assert.True (Get<Canvas> ("ExitWindow").enabled);
		Assert.Contains ("url market://details?id=com.example.truckparking", Run ("click now"));
	}

	[Fact]
	public void PlayLeadsToTheGarageAndBackToTheMenu ()
	{
		Run ("click settings", "click back");
		Assert.Equal ("mainmenu", Engine.SceneName);
		MainButtons (true);
		// Play shows an interstitial ad before it loads the Inapp scene.
		Assert.Contains ("ad adMobInt", Run ("click play"));
		Assert.Equal ("Inapp", Engine.SceneName);
	}
}

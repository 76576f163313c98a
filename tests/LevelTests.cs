/*
 * Play-mode tests drive a level through scripted steps and check the truck, trailer, drop-off,
 * score and end-of-level screens. Each test first calls Drive to pick a level, optionally with a
 * car index. It then runs commands such as enter, hit, wait and click through Run, and reads scene
 * objects by name through Get. Waits are in seconds, so several assertions check state partway
 * through a timed action.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Used by the drop-off and bonus tests to reach the hitched state; one second is longer than
	/// the hitch fill takes.
	/// </summary>
	void Hitch () => Run ("enter Trailer", "hit Trailer", "wait 1");

	/// <summary>
	/// The countdown as displayed, in whole seconds, so tests compare strings or parse them.
	/// </summary>
	static string Timer => Get<Text> ("Time").text;

	[Fact]
	public void LevelSetUpPlacesTheTruckTrailerAndDropOff ()
	{
		Drive (7, car: 2);
		var game = Get<Gameplay> ("Gameplay");
		Assert.Equal (Get ("TruckPos12").transform.position, Get ("Truck2").transform.position);
		// Checks the Y angle only, so the truck's spawn rotation is pinned without comparing full
		// quaternions.
		Assert.Equal (200, Get ("Truck2").transform.eulerAngles.y);
		Assert.Equal (Get ("PickPos6").transform.position, Get ("Trailer6").transform.position);
		Assert.Equal (Get ("DropPos6").transform.position, Get ("DropOff").transform.position);
		// The trucks array has three entries, and only the one chosen by car index 2 may be
		// active.
		Assert.Equal (new[] { false, false, true }, game.trucks.Select (t => t.activeSelf));
		Assert.Equal (new[] { "Trailer6" }, game.trailer.Where (t => t.activeSelf).Select (t => t.name));
		Assert.Equal ("239", Timer);
	}

	[Fact]
	public void ALevelOutsideTheRangeLeavesTheScene ()
	{
		// Level 26 is past the configured range, so the assertions expect the default spawn, no
		// trailer and the 179-second timer.
		Drive (26);
		Assert.Equal (new Vector3 (0, 0, -40), Get ("Truck0").transform.position);
		Assert.DoesNotContain (Get<Gameplay> ("Gameplay").trailer, t => t.activeSelf);
		Assert.Equal ("179", Timer);
	}

	[Fact]
	public void HitchingFillsTheBarWhileTheDrivenTruckIsHeld ()
	{
		Drive (1, car: 1);
		var truck = Get<Rigidbody> ("Truck1");
		var fill = Get<Image> ("Fill");
		Run ("enter Trailer", "hit Trailer");
		Assert.True (Get ("ParkingPrompt").activeSelf);
		Assert.Equal (Frozen, truck.constraints);
		Run ("wait 0.7");
		// 0.7 s into the hitch the bar is about 0.88 full, and the truck stays frozen until the
		// fill completes.
		Assert.Equal (0.88, fill.fillAmount, 0.01);
		Assert.Equal (Frozen, truck.constraints);
		Assert.False (Get ("DropOff").activeSelf);
		Run ("wait 0.2");
		// By 0.9 s the hitch has finished: the bar resets, the loose trailer is swapped for the
		// one attached to Truck1, and the drop-off appears.
		Assert.Equal (0, fill.fillAmount);
		Assert.Equal (RigidbodyConstraints.None, truck.constraints);
		Assert.False (Get ("Trailer0").activeSelf);
		Assert.True (Get ("Truck1Trailer0").activeSelf);
		Assert.True (Get ("DropOff").activeSelf);
		Assert.False (Get ("ParkingPrompt").activeSelf);

		// After hitching, touching the attached trailer shows the prompt again, and it clears
		// within a second.
		Run ("enter Trailer1");
		Assert.True (Get ("ParkingPrompt").activeSelf);
		Run ("wait 1");
		Assert.False (Get ("ParkingPrompt").activeSelf);
	}

	[Fact]
	public void DropOffAddsTheTimeBonusAndEndsTheLevel ()
	{
		PlayerPrefs.SetInt ("Totalscore", 500);
		Drive (1, car: 1);
		Hitch ();
		// 1.5 s after reaching Endpark the bar is full but the level-up screen waits; 2.5 s later
		// the bonus is applied.
		Run ("enter Endpark", "wait 1.5");
		Assert.Equal (1, Get<Image> ("Fill").fillAmount);
		Assert.Equal (Frozen, Get<Rigidbody> ("Truck1").constraints);
		Assert.False (Get ("Levelup").activeSelf);
		Run ("wait 2.5");
		Assert.Equal (Get ("StarPos1").transform.position, Get ("Stars(Clone)").transform.position);
		// About 175 s are left on the clock, which falls in the 1200 band, so 500 + 1200 = 1700.
		Assert.Equal (1700, PlayerPrefs.GetInt ("Totalscore"));
		Assert.Equal ("1700", Get<Text> ("Score").text);
		Assert.Equal ("1700", Get<Text> ("LevelupTotal").text);
		Assert.True (Get ("Levelup").activeSelf);
		Assert.False (Get<RCC_CarControllerV3> ("Truck1").enabled);
		Assert.Equal (Frozen, Get<Rigidbody> ("Truck1").constraints);
	}

	[Theory]
	[InlineData ("Enemy")]
	[InlineData ("TrafficCar")]
	public void FiveCrashesFailTheLevel (string tag)
	{
		Drive (1);
		// Each crash takes 0.2 of life, so four crashes leave 0.2 and the fifth empties the bar
		// and shows the fail screen.
		Run ("hit " + tag, "hit " + tag, "hit " + tag, "hit " + tag, "wait 1");
		Assert.Equal (0.2, Get<Image> ("Life").fillAmount, 0.01);
		Assert.False (Get ("Fail").activeSelf);
		Run ("hit " + tag, "wait 1");
		Assert.Equal (0, Get<Image> ("Life").fillAmount, 0.01);
		Assert.True (Get ("Fail").activeSelf);
	}

	[Fact]
	public void OutOfBoundsFailsTheLevel ()
	{
		Drive (1);
		// Failing out of bounds comes with a delay of between one and two seconds after entering
		// End.
		Run ("enter End", "wait 1");
		Assert.False (Get ("Fail").activeSelf);
		Run ("wait 1");
		Assert.True (Get ("Fail").activeSelf);
	}

	[Fact]
	public void TheTimerCountsDownAndRunningOutFails ()
	{
		Drive (1);
		int left = int.Parse (Timer);
		Run ("wait 1");
		Assert.Equal (left - 1, int.Parse (Timer));
		// With about 178 s gone, the level has not failed yet; three more seconds run the clock to
		// zero.
		Run ("wait 177");
		Assert.False (Get ("Fail").activeSelf);
		Run ("wait 3");
		Assert.Equal ("0", Timer);
		Assert.True (Get ("Fail").activeSelf);
		Assert.Equal (Frozen, Get<Rigidbody> ("Truck0").constraints);
	}

	[Fact]
	public void PauseHoldsTheTruckAndTheTimerUntilResumed ()
	{
		Drive (1);
		Run ("click pause", "wait 0.2");
		string left = Timer;
		Assert.True (Get ("Pause").activeSelf);
		Assert.Equal (Frozen, Get<Rigidbody> ("Truck0").constraints);
		Run ("wait 2");
		Assert.Equal (left, Timer);
		Run ("click Resume", "wait 2");
		Assert.False (Get ("Pause").activeSelf);
		Assert.Equal (RigidbodyConstraints.None, Get<Rigidbody> ("Truck0").constraints);
		// Two seconds after resuming, the whole-second display can drop by two or three, depending
		// on where the count sat.
		Assert.InRange (int.Parse (Timer), int.Parse (left) - 3, int.Parse (left) - 2);
	}

	[Fact]
	public void LevelEndButtonsRestartRateAndLeave ()
	{
		Drive (1);
		Run ("hit Enemy");
		Assert.Contains ("scene DD", Run ("click RestLevel"));
		Assert.Equal (1, Get<Image> ("Life").fillAmount);
		Assert.True (Get ("Trailer0").activeSelf);
		// The rate button on the level-end screen opens the store page.
		Assert.Contains ("url market://details?id=com.example.truckparking", Run ("click rateus"));
		Run ("click mainmenu");
		Assert.Equal ("mainmenu", Engine.SceneName);
	}

	[Theory]
	[InlineData (200, 1300)]
	[InlineData (150, 1200)]
	[InlineData (100, 1100)]
	[InlineData (50, 1000)]
	[InlineData (25, 900)]
	[InlineData (24.9f, 850)]
	[InlineData (0, 0)]
	public void TheBonusBandsAtTheirEdges (float left, int bonus)
	{
		// Pausing before the timer is set stops the countdown from moving it before Endpark is
		// reached.
		Drive (8);
		Hitch ();
		Run ("click pause", "wait 0.2");
		// These rows expect Totalscore to equal the bonus alone: 25 gives 900 but 24.9 gives 850,
		// so the band check is inclusive at its lower edge.
		Get<Gameplay> ("Gameplay").MyTimer = left;
		Run ("enter Endpark", "wait 3");
		Assert.True (Get ("Levelup").activeSelf);
		Assert.Equal (bonus, PlayerPrefs.GetInt ("Totalscore"));
	}
}

/*
 * Drives the garage through Program's commands and checks which car shows, its price, Buy or
 * PlayCar and the canvases. Saved keys set beforehand fix which cars are owned and the total.
 * Buying by score, buying by a rewarded video whose answer Advertisement.next picks, and leaving
 * the garage are each covered.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>
	/// Exactly one of the three cars is active, and Buy and PlayCar are never shown together.
	/// </summary>
	static void Showing (string car, string price, bool buy)
	{
		Assert.Equal (new[] { car }, new[] { "Car0", "Car1", "Car2" }.Where (c => Get (c).activeSelf));
		Assert.Equal (price, Get<Text> ("CarPrice").text);
		Assert.Equal (buy, Get ("Buy").activeSelf);
		Assert.Equal (!buy, Get ("PlayCar").activeSelf);
	}

	[Fact]
	public void BrowsingStepsThroughTheCarsAndStopsAtTheEnds ()
	{
		PlayerPrefs.SetInt ("car1", 1);
		// backteam at the first car keeps Car0; car1 is saved as owned, so it shows no price.
		Run ("click play", "click backteam");
		Showing ("Car0", "", false);
		Run ("click nextteam");
		Showing ("Car1", "", false);
		Run ("click nextteam", "click nextteam");
		Showing ("Car2", "10000", true);
		Run ("click backteam", "click backteam", "click backteam");
		Showing ("Car0", "", false);
	}

	[Fact]
	public void BuyingTakesThePriceOffTheTotal ()
	{
		PlayerPrefs.SetInt ("Totalscore", 12000);
		Run ("click play", "click nextteam");
		Showing ("Car1", "5000", true);
		Run ("click bikeselect");
		Assert.True (Get<Canvas> ("BuyCanvas").enabled);
		Assert.False (Get<Canvas> ("MainCanvas").enabled);
		Run ("click DNTBUYCAR");
		Assert.False (Get<Canvas> ("BuyCanvas").enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("car1"));
		Run ("click bikeselect", "click BUYCAR");
		Assert.Equal (1, PlayerPrefs.GetInt ("car1"));
		// 12000 minus car1's price of 5000.
		Assert.Equal (7000, PlayerPrefs.GetInt ("Totalscore"));
		Assert.Equal ("7000", Get<Text> ("Score").text);
		Showing ("Car1", "5000", false);
		Assert.True (Get<Canvas> ("MainCanvas").enabled);
		// Car2 costs 10000, more than the 7000 left, so the not-enough canvas opens and car2 stays
		// unowned.
		Run ("click nextteam", "click bikeselect");
		Assert.True (Get<Canvas> ("NotEnoughCanvas").enabled);
		Assert.False (Get<Canvas> ("MainCanvas").enabled);
		Run ("click OK");
		Assert.False (Get<Canvas> ("NotEnoughCanvas").enabled);
		Assert.True (Get<Canvas> ("MainCanvas").enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("car2"));
	}

	[Fact]
	public void RewardedVideoGrantsTheCarOnlyWhenWatched ()
	{
		PlayerPrefs.SetInt ("Totalscore", 1000);
		Run ("click play", "click nextteam", "click bikeselect");
		Assert.Contains ("ad rewardedVideo Failed", Run ("click watchVideo"));
		Assert.Equal (0, PlayerPrefs.GetInt ("car1"));
		Assert.True (Get ("Buy").activeSelf);

		// Set only after the failed try, since each Show resets next to Failed.
		Advertisement.next = ShowResult.Finished;
		Run ("click bikeselect", "click watchVideo");
		Assert.Equal (1, PlayerPrefs.GetInt ("car1"));
		// The video grant still takes the 5000 price off the 1000 total, leaving -4000.
		Assert.Equal (-4000, PlayerPrefs.GetInt ("Totalscore"));
		Assert.False (Get ("Buy").activeSelf);
		Assert.True (Get ("PlayCar").activeSelf);
		Assert.True (Get<Canvas> ("MainCanvas").enabled);
	}

	[Fact]
	public void PlayLeadsToTheLevelsEscapeToTheMenuAndTheCarsTurn ()
	{
		Run ("click play", "wait 1");
		// 30 frames of 1/30 s turn Car0 by about 10 degrees about y.
		Assert.Equal (10, Get ("Car0").transform.eulerAngles.y, 0.5);
		Run ("key Escape");
		Assert.Equal ("mainmenu", Engine.SceneName);
		Run ("click Nopressed", "click play", "click playlevel");
		Assert.Equal ("LevelSelection", Engine.SceneName);
	}
}

using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
	[Fact]
	public void RewardedVideoGrantsTheCarOnlyWhenWatched ()
	{
		PlayerPrefs.SetInt ("Totalscore", 1000);
		Run ("click play", "click nextteam", "click bikeselect", "click watchVideo");
		Assert.Contains ("ad rewardedVideo Failed", output.ToString ());
		Assert.Equal (0, PlayerPrefs.GetInt ("car1"));
		Assert.True (Get ("Buy").activeSelf);

		Advertisement.next = ShowResult.Finished;
		Run ("click bikeselect", "click watchVideo");
		Assert.Equal (1, PlayerPrefs.GetInt ("car1"));
		Assert.Equal (-4000, PlayerPrefs.GetInt ("Totalscore"));
		Assert.False (Get ("Buy").activeSelf);
		Assert.True (Get ("PlayCar").activeSelf);
		Assert.True (Get<Canvas> ("MainCanvas").enabled);
	}
}

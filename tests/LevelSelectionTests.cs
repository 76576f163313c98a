/*
 * Walks from the menu to level selection and checks that the buttons unlock from saved star counts
 * and that choosing a level saves it and loads the driving level through Loading.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : GameTest
{
	[Fact]
	public void CompletingALevelUnlocksTheNext ()
	{
		Run ("click play", "click playlevel");
		Assert.True (Get<Button> ("Level1").enabled);
		Assert.False (Get<Button> ("Level2").enabled);
		// These steps finish level 1; the test expects 2 stars saved under Level1 and NextLevel to
		// lead back to level selection.
		Run ("click SelectLevel 1", "wait 1", "enter Trailer", "hit Trailer", "wait 1", "enter Endpark", "wait 4", "click NextLevel");
		Assert.Equal ("LevelSelection", Engine.SceneName);
		Assert.Equal (2, PlayerPrefs.GetInt ("Level1"));
		Assert.True (Get<Button> ("Level2").enabled);
		Assert.False (Get<Button> ("Level3").enabled);
	}

	[Fact]
	public void ChoosingALevelLeadsThroughLoadingToIt ()
	{
		// Stars saved for level 2 unlock the button of level 3 and no further one.
		PlayerPrefs.SetInt ("Level2", 3);
		Run ("click play", "click playlevel");
		Assert.Contains ("the button for SelectLevel 4 is hidden or locked", Run ("click SelectLevel 4"));
		Run ("click SelectLevel 3");
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.Equal ("Loading", Engine.SceneName);
		Run ("wait 0.1");
		Assert.Equal ("DD", Engine.SceneName);
		Assert.Equal (Get ("TruckPos7").transform.position, Get ("Truck0").transform.position);
		Assert.True (Get ("Trailer2").activeSelf);
		Assert.Equal (240, Get<Gameplay> ("Gameplay").MyTimer, 0.5);
	}
}

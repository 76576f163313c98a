using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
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
		Assert.Equal (0.88, fill.fillAmount, 0.01);
		Assert.Equal (Frozen, truck.constraints);
		Assert.False (Get ("DropOff").activeSelf);
		Run ("wait 0.2");
		Assert.Equal (0, fill.fillAmount);
		Assert.Equal (RigidbodyConstraints.None, truck.constraints);
		Assert.False (Get ("Trailer0").activeSelf);
		Assert.True (Get ("Truck1Trailer0").activeSelf);
		Assert.True (Get ("DropOff").activeSelf);
		Assert.False (Get ("ParkingPrompt").activeSelf);

		Run ("enter Trailer1");
		Assert.True (Get ("ParkingPrompt").activeSelf);
		Run ("wait 1");
		Assert.False (Get ("ParkingPrompt").activeSelf);
	}
}

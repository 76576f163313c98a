// Does Unity's part: registers the game's five scenes and, when one loads, creates its objects,
// adds the game's components and sets their public fields as the scene's Inspector would.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared with Program.Click: each scene builder fills buttons while creating its objects, and
/// Engine runs a builder only when Frame performs a pending load.
/// </summary>
public static class Scenes
{
	/// <summary>The loaded scene's buttons, by the press (METHOD or METHOD N) that their OnClick makes.</summary>
	public static readonly Dictionary<string, Button> buttons = new Dictionary<string, Button> ();

	/// <summary>Registers the scenes and loads "mainmenu", where the game starts.</summary>
	public static void Start ()
	{
		var scenes = new (string, Action)[] {
			("mainmenu", MainMenu), ("Inapp", Inapp), ("LevelSelection", LevelSelection),
			("Loading", () => new GameObject ("Loading").AddComponent<Loading> ()), ("DD", DD)
		};
		// Each builder is wrapped so that buttons is emptied first; otherwise the presses of the
		// scene just left would stay in the map for Click to consult.
		foreach (var (name, build) in scenes)
			Engine.AddScene (name, () => {
				buttons.Clear ();
				build ();
			});
		// LoadLevel only records the pending scene; the next Frame destroys any objects, runs the
		// menu's builder and then calls Start on its scripts.
		Application.LoadLevel ("mainmenu");
		Engine.Frame ();
	}

	static T Add<T> (string name) where T : Component, new () => new GameObject (name).AddComponent<T> ();

	/// <summary>name0, name1, ... at distinct positions along x, at depth z.</summary>
	static GameObject[] Row (string name, int count, float z) => Enumerable.Range (0, count).Select (i => {
		// Steps of 10 along x: Row ("Car", 3, 0) gives Car0 at (0, 0, 0), Car1 at (10, 0, 0) and
		// Car2 at (20, 0, 0).
		var g = new GameObject (name + i);
		g.transform.position = new Vector3 (i * 10, 0, z);
		return g;
	}).ToArray ();

	/// <summary>
	/// The key must be the exact text Click builds, METHOD or METHOD, a space and N; a later Wire
	/// with the same press replaces the entry.
	/// </summary>
	static Button Wire (string name, string press) => buttons [press] = Add<Button> (name);

	static GameObject Tagged (string name, string tag)
	{
		// With enter, Engine.Collide hands OnTriggerEnter the other object's Collider, which would
		// be null without this one.
		var g = new GameObject (name) { tag = tag };
		g.AddComponent<Collider> ();
		return g;
	}

	static GameObject Inactive (string name)
	{
		var g = new GameObject (name);
		g.SetActive (false);
		return g;
	}

	static void MainMenu ()
	{
		var menu = new GameObject ("MainMenu");
		menu.AddComponent<AudioSource> ().clip = new AudioClip ();
		var m = menu.AddComponent<mainmenu1> ();
		m.exitwind = Add<Canvas> ("ExitWindow");
		m.ratewind = Add<Canvas> ("RateWindow");
		m.playbtn = Wire ("Play", "play");
		m.morebtn = Wire ("More", "moregames");
		m.ratebtn = Wire ("Rate", "ratewind1");
		m.exitbtn = Wire ("Exit", "exit");
		m.volumeBtnon = Wire ("SoundOn", "triggerAudio");
		m.volumeBtnoff = Wire ("SoundOff", "triggerAudio1");
		// These are the sound buttons' own objects, so hiding one through these fields also makes
		// Click refuse triggerAudio or triggerAudio1.
		m.volumeBtnon1 = m.volumeBtnon.gameObject;
		m.volumeBtnoff1 = m.volumeBtnoff.gameObject;
		m.sound_touch = new AudioClip ();
	}

	static void Inapp ()
	{
		var garage = new GameObject ("Garage");
		garage.AddComponent<AudioSource> ().clip = new AudioClip ();
		var g = garage.AddComponent<inappurchase> ();
		g.Cars = Row ("Car", 3, 0);
		foreach (var car in g.Cars)
			car.AddComponent<Rotate> ();
		g.score = Add<Text> ("Score");
		g.carprice = Add<Text> ("CarPrice");
		g.maincanvas = Add<Canvas> ("MainCanvas");
		g.buycar = Add<Canvas> ("BuyCanvas");
		g.notEnoughscr = Add<Canvas> ("NotEnoughCanvas");
		g.buy = Wire ("Buy", "bikeselect");
		g.play = Wire ("PlayCar", "playlevel");
		g.sound_touch = new AudioClip ();
	}

	static void LevelSelection ()
	{
		var manager = new GameObject ("LevelSelection").AddComponent<LevelManger> ();
		// Level i gets the press "SelectLevel i", which Click turns into a call of SelectLevel
		// with i as its int argument.
		manager.levels = Enumerable.Range (1, 25).Select (i => Wire ("Level" + i, "SelectLevel " + i)).ToArray ();
	}

	/// <summary>The driving level. Gameplay starts before Parkingpos, SelectVehicles before the trucks' scripts.</summary>
	static void DD ()
	{
		// Frame calls Start in the order scripts were added to Engine.behaviours, so the order of
		// these creation lines fixes the start order named above.
		var game = new GameObject ("Gameplay");
		game.AddComponent<AudioSource> ().clip = new AudioClip ();
		var g = game.AddComponent<Gameplay> ();
		var positions = new GameObject ("Parkingpos").AddComponent<Parkingpos> ();
		var select = new GameObject ("SelectVehicles").AddComponent<SelectVehicles> ();

		g.trucks = Row ("Truck", 3, -40);
		g.trucks1 = g.trucks.Select (t => t.transform).ToArray ();
		g.trailer = Row ("Trailer", 7, 120);
		g.trailer1 = g.trailer.Select (t => t.transform).ToArray ();
		foreach (var trailer in g.trailer) {
			// The tag and Collider let "enter Trailer" and "hit Trailer" reach these; Program's
			// Collide takes the first active one, Trailer0 while it is active.
			trailer.tag = "Trailer";
			trailer.AddComponent<Collider> ();
		}
		g.Levelup = Inactive ("Levelup");
		g.Fail = Inactive ("Fail");
		g.Pause = Inactive ("Pause");
		g.txtscore = Add<Text> ("Score");
		g.timeMins = Add<Text> ("Time");
		g.successTotalScore = Add<Text> ("LevelupTotal");
		g.failTextTotalScore = Add<Text> ("FailTotal");
		g.MyTimer = 180;
		g.parking = new GameObject ("ParkingPrompt");
		g.fill = Add<Image> ("Fill");
		g.fill.fillAmount = 0;
		g.life = Add<Image> ("Life");
		g.stars = new GameObject ("Stars");
		g.sound_touch = new AudioClip ();
		g.parking1 = Tagged ("DropOff", "Endpark");
		g.starspos = Row ("StarPos", 3, 200).Select (s => s.transform).ToArray ();

		positions.truckpos = Row ("TruckPos", 24, 0);
		positions.pickpos = Row ("PickPos", 29, 40);
		positions.droppos = Row ("DropPos", 18, 80);

		select.truck = g.trucks;
		select.cam = new GameObject ("Camera");
		foreach (var truck in g.trucks) {
			truck.AddComponent<Rigidbody> ();
			truck.AddComponent<RCC_CarControllerV3> ();
			truck.AddComponent<Carcollision> ();
			// Each truck gets seven trailers of its own, named like Truck0Trailer0, parented so
			// that they are inactive in the hierarchy whenever their truck is.
			var hitched = Row (truck.name + "Trailer", 7, 0);
			foreach (var trailer in hitched)
				trailer.transform.parent = truck.transform;
			truck.AddComponent<TruckScript> ().truck_trailer = hitched;
		}
		// Targets for hit and enter with these tags, each with a Collider.
		Tagged ("HitchZone", "Trailer1");
		Tagged ("Boundary", "End");
		Tagged ("Enemy", "Enemy");
		Tagged ("TrafficCar", "TrafficCar");
	}
}

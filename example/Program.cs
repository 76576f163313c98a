// Does Unity's part for the game: starts it at the main menu, then passes the player's input,
// one command a line, until the input ends or the game quits. The game's own code computes
// every result.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		Scenes.Start ();
		for (string line; !Engine.quit && (line = Console.ReadLine ()) != null;)
			Command (line);
		PlayerPrefs.Save ();
	}

	public static void Command (string line)
	{
		Console.WriteLine ("> " + line);
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string name = words.ElementAtOrDefault (1), number = words.ElementAtOrDefault (2);
		switch (words.FirstOrDefault ()) {
		case null:
			break;
		case "click":
			Click (name, number);
			break;
		case "key":
			if (Enum.TryParse (name, out KeyCode key) && Enum.IsDefined (key))
				Engine.Press (key);
			else
				Console.WriteLine ("unknown key " + name);
			break;
		case "hit":
		case "enter":
			Collide (name, words [0] == "enter");
			break;
		case "wait":
			if (float.TryParse (name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				for (int i = (int) Math.Round (seconds / Engine.FrameTime); i > 0; i--)
					Engine.Frame ();
			else
				Console.WriteLine ("wait takes seconds, not " + name);
			break;
		case "show":
			Show (name);
			break;
		default:
			Console.WriteLine ("unknown command " + words [0]);
			break;
		}
	}

	/// <summary>A button press, unless the scene's button for it is hidden or locked: the public METHOD, with N if given, of the scene's script that has it; then one frame.</summary>
	static void Click (string method, string number)
	{
		string press = number == null ? method : method + " " + number;
		if (Scenes.buttons.TryGetValue (press ?? "", out var button) && !(button.enabled && button.gameObject.activeInHierarchy)) {
			Console.WriteLine ("the button for " + press + " is hidden or locked");
			return;
		}
		var args = number == null ? new object[0] : int.TryParse (number, out int n) ? new object[] { n } : null;
		foreach (var script in Engine.Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ()) {
			var m = script.GetType ().GetMethods (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
				.FirstOrDefault (m => m.Name == method && args != null && m.GetParameters ().Length == args.Length
					&& m.GetParameters ().All (p => p.ParameterType == typeof (int)));
			if (m != null) {
				m.Invoke (script, args);
				Engine.Frame ();
				return;
			}
		}
		Console.WriteLine ("no script here has " + method + (number == null ? "" : " " + number));
	}

	/// <summary>The driven truck (the active one with Carcollision) meets an active object tagged TAG; then one frame.</summary>
	static void Collide (string tag, bool trigger)
	{
		var truck = UnityEngine.Object.FindObjectOfType (typeof (Carcollision)) as Carcollision;
		var other = Engine.Objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		if (truck == null || other == null) {
			Console.WriteLine ("no truck or nothing tagged " + tag + " here");
			return;
		}
		Engine.Collide (truck.gameObject, other, trigger);
		Engine.Frame ();
	}

	static void Show (string name)
	{
		if (name == null) {
			Console.WriteLine (Engine.SceneName + ": " + string.Join (", ", Engine.Objects.Where (o => o.activeInHierarchy).Select (o => o.name)));
			return;
		}
		var g = Engine.Objects.FirstOrDefault (o => o.name == name);
		if (g == null) {
			Console.WriteLine ("no object " + name);
			return;
		}
		var parts = new List<string> { g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position + " turned " + g.transform.eulerAngles };
		foreach (var c in g.GetComponents<Component> ().Where (c => !(c is Transform)))
			parts.Add (c switch {
				Text t => "Text \"" + t.text + "\"",
				Image i => "Image " + i.fillAmount.ToString ("0.##", CultureInfo.InvariantCulture),
				Behaviour b => c.GetType ().Name + (b.enabled ? " on" : " off"),
				Rigidbody r => "Rigidbody " + r.constraints,
				_ => c.GetType ().Name
			});
		Console.WriteLine (string.Join ("; ", parts));
	}
}

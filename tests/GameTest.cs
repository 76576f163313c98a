using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts each test at the main menu with no saved keys, and passes input as example/ does.</summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		System.Console.SetOut (output);
		Scenes.Start ();
	}

	/// <summary>Passes the commands as example/ does; gives what they printed.</summary>
	protected string Run (params string[] commands)
	{
		output.GetStringBuilder ().Clear ();
		foreach (var command in commands)
			Program.Command (command);
		return output.ToString ();
	}

	protected const RigidbodyConstraints Frozen = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;

	/// <summary>From the menu, through the garage (with car 0 to 2, owned) and the level selection, into level.</summary>
	protected void Drive (int level, int car = 0)
	{
		PlayerPrefs.SetInt ("car" + car, 1);
		PlayerPrefs.SetInt ("Level" + (level - 1), 1);
		Run ("click play");
		for (int i = 0; i < car; i++)
			Run ("click nextteam");
		Run ("click playlevel", "click SelectLevel " + level, "wait 0.1");
	}

	protected static GameObject Get (string name) => Engine.Objects.Single (o => o.name == name);

	protected static T Get<T> (string name) => Get (name).GetComponent<T> ();
}

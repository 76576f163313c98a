/*
 * Checks AdHandler's queue: actions given to executeOnMainThread wait for the next frame's Update,
 * where all of them run in order, even one queued by a running action; after removeFromParent
 * nothing more runs, yet the object stays in the scene.
 */
using System.Collections.Generic;
using AudienceNetwork;
using UnityEngine;
using Xunit;

public class AdHandlerTests : GameTest
{
	[Fact]
	public void QueuedActionsRunAtTheNextUpdateUntilTheHandlerIsRemoved ()
	{
		var handler = new GameObject ("AdHandler").AddComponent<AdHandler> ();
		var ran = new List<int> ();
		handler.executeOnMainThread (() => {
			ran.Add (1);
			handler.executeOnMainThread (() => ran.Add (3));
		});
		handler.executeOnMainThread (() => ran.Add (2));
		Assert.Empty (ran);
		Engine.Frame ();
		Assert.Equal (new[] { 1, 2, 3 }, ran);
		handler.removeFromParent ();
		handler.executeOnMainThread (() => ran.Add (4));
		Engine.Frame ();
		Assert.Equal (3, ran.Count);
		Assert.NotNull (GameObject.Find ("AdHandler"));
	}
}

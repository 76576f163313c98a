// Stand-in for Unity Ads (the rewarded video service): no ad network is reached here, so it
// plays nothing, prints "ad PLACEMENT RESULT" and answers Failed at once. Only a test may set the
// next answer.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>The answer of the next Show, then Failed again; internal, for the tests alone.</summary>
		internal static ShowResult next = ShowResult.Failed;

		public static void Show (string placementId, ShowOptions options)
		{
			var result = next;
			next = ShowResult.Failed;
			Debug.Log ("ad " + placementId + " " + result);
			options.resultCallback (result);
		}
	}
}

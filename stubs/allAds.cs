// Stand-in for the game's ad layer (AdMob, Chartboost and Unity Ads interstitials): no ad network
// is reached here, each call prints "ad NAME". The store ids are placeholders.
using UnityEngine;

public static class allAds {

	public const string PACKAGE_NAME = "com.example.truckparking";
	public const string MORE_APPS_URL = "com.example.moregames";

	public static void adMobInt () { Debug.Log ("ad adMobInt"); }

	public static void adMobIntWithUnity () { Debug.Log ("ad adMobIntWithUnity"); }

	public static void chartboostAdsInter () { Debug.Log ("ad chartboostAdsInter"); }

	public static void unityAds () { Debug.Log ("ad unityAds"); }
}

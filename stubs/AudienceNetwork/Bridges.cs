// Stand-in for the Audience Network SDK's bridge interfaces and its Android side: no device or
// ad network is reached here; the settings bridge prints what it was handed.
using UnityEngine;

namespace AudienceNetwork
{
	internal interface IAdSettingsBridge
	{
		void addTestDevice (string deviceID);
		void setUrlPrefix (string urlPrefix);
	}

	internal class AdSettingsBridgeAndroid : AdSettingsBridge
	{
		public override void addTestDevice (string deviceID) => Debug.Log ("Audience Network test device " + deviceID);

		public override void setUrlPrefix (string urlPrefix) => Debug.Log ("Audience Network url prefix " + urlPrefix);
	}
}

namespace AudienceNetwork.Utility
{
	internal interface IAdUtilityBridge
	{
		double deviceWidth ();
		double deviceHeight ();
		double width ();
		double height ();
		double convert (double deviceSize);
		void prepare ();
	}

	/// <summary>Keeps the base's sizes.</summary>
	internal class AdUtilityBridgeAndroid : AdUtilityBridge
	{
	}
}

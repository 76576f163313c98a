using UnityEngine;

namespace AudienceNetwork
{
    /**
     * Shared settings class.
     */
    public class AdSettings
    {
        /**
         * Adds a testing environment hash for all Facebook Audience SDK calls.
         * @param deviceID The device ID.
         */
        public static void AddTestDevice(string deviceID)
        {
            // Goes to the bridge that was picked once, when the type was first initialised.
            AdSettingsBridge.Instance.addTestDevice(deviceID);
        }

        /**
         * Sets a URL prefix for all Facebook Audience SDK calls.
         * @param urlPrefix The URL prefix.
         */
        public static void SetUrlPrefix(string urlPrefix)
        {
            AdSettingsBridge.Instance.setUrlPrefix(urlPrefix);
        }
    }

    /**
     * AdSettings.
     */
    internal class AdSettingsBridge
        : IAdSettingsBridge
    {
        /**
         * AdSettings.
         */
        public static readonly IAdSettingsBridge Instance = createInstance();

        internal AdSettingsBridge()
        {
        }

        /// <summary>
        /// Every platform except the macOS editor gets the Android bridge. Only there is the
        /// do-nothing base used.
        /// </summary>
        private static IAdSettingsBridge createInstance()
        {
            if (Application.platform != RuntimePlatform.OSXEditor)
            {
                return new AdSettingsBridgeAndroid();
            }

            return new AdSettingsBridge();
        }

        /// <summary>
        /// Does nothing in the base class; platform bridges override it.
        /// </summary>
        public virtual void addTestDevice(string deviceID)
        {
        }

        public virtual void setUrlPrefix(string urlPrefix)
        {
        }
    }
}

/*
 * Exposes screen width, height, size conversion and preparation as static calls that forward to
 * one bridge chosen once, by platform, when the bridge type is first used. The base bridge returns
 * fixed values and is used only in the macOS editor; every other platform gets
 * AdUtilityBridgeAndroid.
 */
using UnityEngine;

namespace AudienceNetwork.Utility
{
    public class AdUtility
    {
        /**
         * Determines the screen width.
         * @return Screen width.
         */
        internal static double width()
        {
            return AdUtilityBridge.Instance.width();
        }

        /**
         * Determines the screen height.
         * @return Screen height.
         */
        internal static double height()
        {
            return AdUtilityBridge.Instance.height();
        }

        /**
         * Converts a device size to an SDK-specific size.
         * @param deviceSize The device size.
         * @return SDK-specific size.
         */
        internal static double convert(double deviceSize)
        {
            return AdUtilityBridge.Instance.convert(deviceSize);
        }

        /**
         * Prepares the AdUtility instance.
         */
        internal static void prepare()
        {
            AdUtilityBridge.Instance.prepare();
        }
    }

    /**
     * AdUtility.
     */
    internal class AdUtilityBridge
        : IAdUtilityBridge
    {
        /**
         * AdUtility.
         */
        public static readonly IAdUtilityBridge Instance = createInstance();

        internal AdUtilityBridge()
        {
        }

        private static IAdUtilityBridge createInstance()
        {
            // Any platform other than the macOS editor, including other editors, gets the Android
            // bridge.
            if (Application.platform != RuntimePlatform.OSXEditor)
            {
                return new AdUtilityBridgeAndroid();
            }

            return new AdUtilityBridge();
        }

        public virtual double deviceWidth()
        {
            return 2208;
        }

        public virtual double deviceHeight()
        {
            return 1242;
        }

        /// <summary>
        /// The fixed screen sizes are exactly half the fixed device sizes: 1104 of 2208 and 621 of
        /// 1242.
        /// </summary>
        public virtual double width()
        {
            return 1104;
        }

        public virtual double height()
        {
            return 621;
        }

        public virtual double convert(double deviceSize)
        {
            // Ignores deviceSize and returns 2.0, the same ratio as between the device and screen
            // sizes above.
            return 2.0;
        }

        /// <summary>
        /// Empty in the base bridge, so prepare() has no effect in the macOS editor.
        /// </summary>
        public virtual void prepare()
        {
        }
    }
}

// Stand-in for the admob ads plugin: keeps its banners by name and one interstitial, and shows an ad
// by printing one line.
using System;
using System.Collections.Generic;

namespace admob
{
    public enum AdSize { Banner, MediumRectangle }

    public enum AdPosition { TOP_LEFT, TOP_RIGHT }

    public class Admob
    {
        internal static Admob instance;
        readonly Dictionary<string, string> banners = new Dictionary<string, string>();
        bool interstitialReady;

        public static Admob Instance() => instance ??= new Admob();

        /// <summary>
        /// marginY is ignored here, while the plugin offsets the banner from its position by it.
        /// </summary>
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners[instanceName] = size + " at " + position;
            Console.WriteLine("AdMob banner " + instanceName + ": " + banners[instanceName]);
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName)) { Console.WriteLine("AdMob banner " + instanceName + " removed"); }
        }

        public void loadInterstitial() => interstitialReady = true;

        public bool isInterstitialReady() => interstitialReady;

        public void showInterstitial()
        {
            if (!interstitialReady) { return; }
            interstitialReady = false;
            Console.WriteLine("AdMob interstitial");
        }
    }
}

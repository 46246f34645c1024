// Stand-in for the Heyzap ads SDK: an interstitial is available once fetched, and showing uses it up.
using System;

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        internal static bool available;

        public static void fetch() => available = true;

        public static bool IsAvailable() => available;

        public static void show()
        {
            if (!available) { return; }
            available = false;
            Console.WriteLine("Heyzap interstitial");
        }
    }
}

// Stand-in for the StartApp ads SDK: an ad shows once loaded, and showing uses it up.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        internal static bool loaded;

        public static void loadAd() => loaded = true;

        public static void showAd()
        {
            if (!loaded) { return; }
            loaded = false;
            Console.WriteLine("StartApp ad");
        }
    }
}

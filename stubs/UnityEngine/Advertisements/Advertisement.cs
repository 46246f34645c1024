// Stand-in for Unity Ads: ready once initialized, as the engine does at start when its Ads service is
// on; every ad shown plays to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static bool initialized;

        public static void Initialize(string gameId) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show() => Show("video", null);

        public static void Show(string zoneId, ShowOptions options)
        {
            if (!initialized) { return; }
            Console.WriteLine("Unity Ads " + zoneId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

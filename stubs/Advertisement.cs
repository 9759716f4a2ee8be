// Stand-in for the Unity Ads service (UnityEngine.Advertisements), which cannot be reached here:
// initialised once asked to, every placement is ready once initialised, and showing an ad prints
// its placement and reports it finished.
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
        public static bool isInitialized;

        public static void Initialize(string gameId) { isInitialized = true; }

        public static bool IsReady(string placementId) { return isInitialized; }

        public static void Show(string placementId, ShowOptions options = null)
        {
            Console.WriteLine("Unity Ads: showing the " + placementId + " placement");
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

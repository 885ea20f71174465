// Stands in for the Unity engine's ad service: an ad is always ready, and showing one prints its
// placement.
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
        /// <summary>
        /// How the next ad with a callback ends: watched to the end unless the host sets Skipped or Failed.
        /// </summary>
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady() => true;

        public static void Show(string placementId) => Console.WriteLine("ad: " + placementId);

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("ad: " + placementId + ", " + result);
            showOptions.resultCallback?.Invoke(result);
        }
    }
}

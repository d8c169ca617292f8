// Stand-in for the Unity Ads service (no engine here): UnityEngine.Monetization; an ad "shows" at once and finishes.
using System;

namespace UnityEngine.Monetization
{
    public enum ShowResult
    {
        Finished,
    }

    public delegate void ShowAdFinishCallback(ShowResult finishState);

    public static class Monetization
    {
        static string initializedGameId;

        internal static void ResetForEngine() { initializedGameId = null; }

        /// <summary>
        /// Any placement reports ready once Initialize has run, unlike Unity Ads, which answers per
        /// placement only after that placement's content has loaded.
        /// </summary>
        public static void Initialize(string gameId, bool testMode) { initializedGameId = gameId; }

        public static bool IsReady(string placementId) => initializedGameId != null;

        public static PlacementContent GetPlacementContent(string placementId) => new ShowAdPlacementContent(placementId);
    }

    public class PlacementContent
    {
        internal PlacementContent(string placementId) { this.placementId = placementId; }

        public string placementId { get; }
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        internal ShowAdPlacementContent(string placementId) : base(placementId) { }

        public void Show(ShowAdFinishCallback cb)
        {
            Console.WriteLine("Ad shown: " + placementId);
            cb(ShowResult.Finished);
        }
    }
}

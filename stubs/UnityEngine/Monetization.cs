// Stand-in for the Unity Ads service (no engine here): UnityEngine.Monetization; an ad "shows" at once and finishes.
using System;

namespace UnityEngine.Monetization
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished,
    }

    public delegate void ShowAdFinishCallback(ShowResult finishState);

    public static class Monetization
    {
        static string initializedGameId;

        internal static void ResetForEngine() { initializedGameId = null; }

        public static void Initialize(string gameId, bool testMode) { initializedGameId = gameId ?? ""; }

        public static bool IsReady(string placementId) => initializedGameId != null;

        // Null before Initialize, as the service has no content then.
        public static PlacementContent GetPlacementContent(string placementId) =>
            initializedGameId == null ? null : new ShowAdPlacementContent(placementId);
    }

    public class PlacementContent
    {
        internal PlacementContent(string placementId) { this.placementId = placementId; }

        public string placementId { get; }
    }

    public class RewardablePlacementContent : PlacementContent
    {
        internal RewardablePlacementContent(string placementId) : base(placementId) { }
    }

    public class ShowAdPlacementContent : RewardablePlacementContent
    {
        internal ShowAdPlacementContent(string placementId) : base(placementId) { }

        public void Show(ShowAdFinishCallback cb)
        {
            Console.WriteLine("Ad shown: " + placementId);
            cb?.Invoke(ShowResult.Finished);
        }
    }
}

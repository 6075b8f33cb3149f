// Stand-in for the ad service and the app store: no ad is shown, nothing is sold unless a test says it is paid.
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
        public static bool IsReady(string placementId) { return true; }

        // Shows nothing and reports the ad as watched to the end.
        public static void Show(string placementId, ShowOptions options)
        {
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        static bool paid;

        // Calls onPaid only when the store says paid; by default it answers unpaid and calls nothing.
        public static void Buy(string productId, Action onPaid)
        {
            if (paid) onPaid();
        }

        // For a test's own call only.
        public static void SetPaid(bool value) { paid = value; }
    }
}

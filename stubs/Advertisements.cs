// Stand-in for Unity Ads (the ad service, not rebuilt). An ad plays for one frame, with isShowing
// true meanwhile, then answers Finished, or the answer that a test set.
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
        public static ShowResult answer = ShowResult.Finished;

        public static bool isInitialized { get; private set; }
        public static bool isShowing { get; private set; }

        public static void Initialize(string gameId) => isInitialized = true;

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            isShowing = true;
            Engine.Later(null, 0, () =>
            {
                isShowing = false;
                showOptions?.resultCallback?.Invoke(answer);
            });
        }

        internal static void Reset()
        {
            answer = ShowResult.Finished;
            isInitialized = isShowing = false;
        }
    }
}

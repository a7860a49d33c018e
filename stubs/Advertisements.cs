// Stand-in for the Unity Ads service, with no network: the host sets whether an ad is ready and how it ends.
using System;

namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions
{
    public Action<ShowResult> resultCallback;
}

public static class Advertisement
{
    public static bool ready = true;
    public static ShowResult result = ShowResult.Finished;

    public static bool IsReady(string placementId) => ready;

    public static void Show(string placementId, ShowOptions options) => options.resultCallback(result);
}

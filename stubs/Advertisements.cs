// Stand-in for the Unity Ads SDK: an ad is "shown" at once and reports the host-chosen result.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		// Host side: whether a placement is ready, and the result the next Show reports.
		public static bool Ready { get; set; } = true;
		public static ShowResult NextResult { get; set; } = ShowResult.Finished;

		public static bool IsReady(string placementId) { return Ready; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (showOptions.resultCallback != null)
				showOptions.resultCallback(NextResult);
		}
	}
}

// Stand-in for the TGSDK ad SDK: every call reports success at once through the callbacks.
using System;

namespace Together
{
	public static class TGSDK
	{
		public static Action<string> SDKInitFinishedCallback;
		public static Action<string> PreloadAdSuccessCallback;
		public static Action<string> PreloadAdFailedCallback;
		public static Action<string> CPAdLoadedCallback;
		public static Action<string> VideoAdLoadedCallback;
		public static Action<string> AdShowSuccessCallback;
		public static Action<string> AdShowFailedCallback;
		public static Action<string> AdCompleteCallback;
		public static Action<string> AdCloseCallback;
		public static Action<string> AdClickCallback;
		public static Action<string> AdRewardSuccessCallback;
		public static Action<string> AdRewardFailedCallback;

		// Host side: when true, a shown ad is skipped and reports AdRewardFailedCallback.
		public static bool SkipAd { get; set; }

		public static void SetDebugModel(bool debug) { }

		public static void Initialize(string appid) { Call(SDKInitFinishedCallback, ""); }

		public static void PreloadAd()
		{
			Call(PreloadAdSuccessCallback, "");
			Call(VideoAdLoadedCallback, "");
		}

		public static bool CouldShowAd(string scene) { return true; }

		/// <summary>
		/// Every callback fires at once inside ShowAd, in this order, while the real SDK reports
		/// them only as the ad actually plays and closes.
		/// </summary>
		public static void ShowAd(string scene)
		{
			Call(AdShowSuccessCallback, scene);
			Call(AdCompleteCallback, scene);
			Call(SkipAd ? AdRewardFailedCallback : AdRewardSuccessCallback, scene);
			Call(AdCloseCallback, scene);
		}

		public static int GetIntParameterFromAdScene(string scene, string key, int defaultValue) { return defaultValue; }
		public static float GetFloatParameterFromAdScene(string scene, string key, float defaultValue) { return defaultValue; }
		public static string GetStringParameterFromAdScene(string scene, string key, string defaultValue) { return defaultValue; }
		public static string GetCPImagePath(string scene) { return ""; }
		public static void ShowCPView(string scene) { }
		public static void ReportCPClose(string scene) { }
		public static void ShowTestView(string scene) { }

		static void Call(Action<string> callback, string msg)
		{
			if (callback != null)
				callback(msg);
		}

		// Called by Host.Reset.
		internal static void Reset()
		{
			SDKInitFinishedCallback = PreloadAdSuccessCallback = PreloadAdFailedCallback = CPAdLoadedCallback = null;
			VideoAdLoadedCallback = AdShowSuccessCallback = AdShowFailedCallback = AdCompleteCallback = null;
			AdCloseCallback = AdClickCallback = AdRewardSuccessCallback = AdRewardFailedCallback = null;
			SkipAd = false;
		}
	}
}

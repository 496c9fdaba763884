/*
 * Sets up the TGSDK ad library and shows an ad on request. Awake initializes the SDK, stores the
 * ad scene id in username, registers callbacks and preloads. Other code sets the static on flag,
 * and the next Update clears it and calls ShowAd. When the SDK reports a reward, GetReWard grants
 * gold or soul depending on Game.Ads_Get_GoldOrSoul.
 */
using UnityEngine;
using Together;
using System.Text.RegularExpressions;//调用正则

public class TGSDK_obj : MonoBehaviour {

	// Use this for initialization
	void Start () {
        UnityAdsExample.ToTap = true;
	}
    /// <summary>
    /// Polled each frame. It is cleared before ShowAd, so one request gives one show attempt.
    /// </summary>
    public static bool on = false;
	void Update () {
        if (on == true)
        {
            on = false;
            ShowAd();
        }
	}

    string username;
    void Awake() {

        TGSDK.SetDebugModel(true);
        // The finish handler is assigned before Initialize, so it is in place when the SDK
        // reports.
        TGSDK.SDKInitFinishedCallback = msg => {

            Log("TGSDK finished : " + msg);
        };

        TGSDK.Initialize("YOUR_TGSDK_APP_ID");


        // This id is the ad scene passed to ShowAd and ShowTestView.
        username = "YOUR_TGSDK_AD_SCENE_ID";
        Debug.Log("执行");
        PreloadAd();
    }

    public void Log(string message)
    {
    }

    public void PreloadAd()
    {
        Debug.Log("回调中");
        TGSDK.PreloadAdSuccessCallback = msg => {

            Log("PreloadAdSuccessCallback : " + msg);
            // The success message is split on commas. Each entry is treated as a scene name, and
            // its parameters are read with fallback defaults.
            string[] mResults = Regex.Split(msg, ",", RegexOptions.IgnoreCase);//正则表达式选择字符串
            foreach (string scene in mResults)
            {
                Log(string.Format("TGSDK Scene [{0}] Parameter [intParam] = {1}", scene, TGSDK.GetIntParameterFromAdScene(scene, "intParam", -44)));
                Log(string.Format("TGSDK Scene [{0}] Parameter [floatParam] = {1}", scene, TGSDK.GetFloatParameterFromAdScene(scene, "floatParam", -44.44f)));
                Log(string.Format("TGSDK Scene [{0}] Parameter [stringParam] = {1}", scene, TGSDK.GetStringParameterFromAdScene(scene, "stringParam", "NONE")));
                Log(string.Format("TGSDK Scene [{0}] Parameter [imageParam] = {1}", scene, TGSDK.GetStringParameterFromAdScene(scene, "imageParam", string.Empty)));
            }
        };

        TGSDK.PreloadAdFailedCallback = msg => {

            Log("PreloadAdFailedCallback : " + msg);
        };

        TGSDK.CPAdLoadedCallback = msg => {

            Log("CPAdLoadedCallback : " + msg);
        };

        TGSDK.VideoAdLoadedCallback = msg => {

            Log("VideoAdLoadedCallback : " + msg);
        };

        TGSDK.AdShowSuccessCallback = msg => {

            Log("AdShowSuccessCallback : " + msg);
        };

        TGSDK.AdShowFailedCallback = msg => {

            Log("AdShowFailedCallback : " + msg);
        };

        TGSDK.AdCompleteCallback = msg => {

            Log("AdCompleteCallback : " + msg);
        };

        TGSDK.AdCloseCallback = msg => {

            Log("AdCloseCallback : " + msg);
        };

        TGSDK.AdClickCallback = msg => {

            Log("AdClickCallback : " + msg);
        };
        // Only this callback grants anything; the other callbacks just pass text to Log.
        TGSDK.AdRewardSuccessCallback = msg => {//广告结束后回调

            Log("AdRewardSuccessCallback : " + msg);
            GetReWard();
        };

        TGSDK.AdRewardFailedCallback = msg => {

            Log("AdRewardFailedCallback : " + msg);
        };
    TGSDK.PreloadAd();
  }

    public void ShowAd()
    {
        string scene = username;
        // When GetCPImagePath returns a path, the CP view is shown and its close reported before
        // the ad itself is shown.
        if (TGSDK.CouldShowAd(scene))
        {
            string cpImagePath = TGSDK.GetCPImagePath(scene);
            if (cpImagePath != null)
            {
                Log("cpImagePath : " + cpImagePath);
                TGSDK.ShowCPView(scene);
                TGSDK.ReportCPClose(scene);
            }

            TGSDK.ShowAd(scene);
        }
        else
        {
            Log("Scene " + scene + " could not to show");
        }
        Debug.Log("请求中");
    }

    public void ShowTestView()
    {
        string scene = username;
        TGSDK.ShowTestView(scene);
    }

    void GetReWard()
    {
        // Values other than 0 and 1 grant nothing.
        switch(Game.Ads_Get_GoldOrSoul)
        {
            case 0:
                Game.AdsGetGold();
                break;
            case 1:
                Game.AdsGetSoul();
                break;
        }
    }
}

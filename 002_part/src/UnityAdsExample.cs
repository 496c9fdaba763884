/*
 * Serves reward-ad requests: other code sets the static on, and the next Update makes one attempt
 * and clears it. Temp_Ads alternates between two sources. Source A shows Unity Ads "rewardedVideo"
 * if it is ready and, when ToTap is set, moves the next request to source B. Source B hands off to
 * TGSDK_obj and resets Temp_Ads to A.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour
{
    private float timer;
    public static bool on = false;

    private bool GetAds_on;

    public static bool ToTap;

    private int Temp_Ads;

    void Update()
    {
        if (on)
        {
            if (Temp_Ads == 0)
            {
                on = false;
                UI_all.Panel_3JDK_Tip_on = true;
                UI_all.Panel_3JDK_Tip_Text = Game.Color_White + "尝试获取广告资源A";

                if (Advertisement.IsReady("rewardedVideo"))
                {
                    var options = new ShowOptions { resultCallback = HandleShowResult };
                    Advertisement.Show("rewardedVideo", options);
                    Debug.Log("出来");
                }
                if (ToTap)
                {
                    Temp_Ads = 1;


                }
            }
        }

        // The first block clears on, so B never runs in the same frame that Temp_Ads becomes 1; it
        // waits for the next request.
        if (on)
        {
            if (Temp_Ads == 1)
            {
                on = false;
                UI_all.Panel_3JDK_Tip_on = true;
                UI_all.Panel_3JDK_Tip_Text = Game.Color_White + "尝试获取广告资源B";
                TGSDK_obj.on = true;
                Temp_Ads = 0;
            }
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Only a finished ad pays out: 0 grants gold, 1 grants soul, and other values
                // grant nothing.
                switch (Game.Ads_Get_GoldOrSoul)
                {
                    case 0:
                        Game.AdsGetGold();
                        break;
                    case 1:
                        Game.AdsGetSoul();
                        break;
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
        on = false;
    }
}

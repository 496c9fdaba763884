using System;
using System.IO;
using Together;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests
{
	readonly UI_all ui;
	readonly UI_dk_Set_Store_button goldButton, soulButton;

	// The store tab of the settings panel with its two ad buttons, and source A's requester.
	public AdsTests()
	{
		Scene.Reset();
		ui = Scene.Make<UI_all>();
		goldButton = AdButton(1);
		soulButton = AdButton(2);
		Scene.Make<UnityAdsExample>();
		Host.Frame();
		UI_all.Panel_Set_on = true;
		UI_dk_Set.Set_TabID = 1;
		Game.GameReTurn_All();
		Host.Frame();
	}

	static UI_dk_Set_Store_button AdButton(int num)
	{
		UI_dk_Set_Store_button b = Scene.Make<UI_dk_Set_Store_button>();
		b.gameObject.AddComponent<UIButton>();
		b.Num = num;
		return b;
	}

	// What the game writes to its log (Debug.Log) while the action runs.
	static string Logged(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	[Fact]
	public void SourceAGrantsOnceFinishedAndNothingWhenSkippedOrFailed()
	{
		Host.Click(goldButton.gameObject);
		Host.Frames(3);
		Assert.Equal(10000, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("获得 10000金币", ui.Label_BRINOVO_Tip_Text.text);

		Advertisement.NextResult = ShowResult.Skipped;
		Host.Click(goldButton.gameObject);
		Assert.Contains("skipped", Logged(() => Host.Frames(3)));
		Advertisement.NextResult = ShowResult.Failed;
		Host.Click(goldButton.gameObject);
		Assert.Contains("failed", Logged(() => Host.Frames(3)));
		Assert.Equal(10000, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("[ffffff]尝试获取广告资源A", ui.Label_BRINOVO_Tip_Text.text);
	}

	[Fact]
	public void NextRequestGoesThroughTGSDKAndItsRewardCallbackGrants()
	{
		Scene.Make<TGSDK_obj>();
		Host.Frame();
		Host.Click(soulButton.gameObject);
		Host.Frames(3);
		Assert.Equal(1000, PlayerPrefs.GetInt("Soul"));

		// Source A has no ad now, so this reward can only come from TGSDK.
		Advertisement.Ready = false;
		Host.Click(soulButton.gameObject);
		Host.Frames(3);
		Assert.Equal(2000, PlayerPrefs.GetInt("Soul"));
		Assert.Equal("获得 1000灵魂", ui.Label_BRINOVO_Tip_Text.text);

		// Back to source A, whose ad is not ready; then B with the ad skipped: nothing either time.
		TGSDK.SkipAd = true;
		Host.Click(soulButton.gameObject);
		Host.Frames(3);
		Host.Click(soulButton.gameObject);
		Host.Frames(3);
		Assert.Equal(2000, PlayerPrefs.GetInt("Soul"));
	}

	[Fact]
	public void AdButtonsPickGoldOrSoulAndStayOffWithoutNetwork()
	{
		Assert.Equal("将获得 10000金币", goldButton.label_tip.text);
		Assert.Equal("将获得 1000灵魂", soulButton.label_tip.text);
		Assert.Equal("观看视频", soulButton.label_text.text);

		Host.Click(soulButton.gameObject);
		Host.Frames(3);
		Assert.Equal(1000, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));

		// Offline: a click before the buttons redraw requests nothing; after it they are off.
		Host.Reachability = NetworkReachability.NotReachable;
		Host.Click(goldButton.gameObject);
		Host.Frames(3);
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
		Assert.False(goldButton.GetComponent<UIButton>().isEnabled);
		Assert.Equal("未连接网络", goldButton.label_text.text);
		Assert.False(Host.Click(goldButton.gameObject));
	}
}

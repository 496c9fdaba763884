/*
 * Checks the camp's passive income and a few scene helpers. These cover offline earnings from a
 * saved last-visit clock, totem soul and world-tree fruit ticks, and sacrificing hero souls to the
 * tree. They also cover the camera shake, timed effect removal and the gold and soul counters. The
 * constructor resets the scene, makes UI_all and calls Game.GameReTurn_All before one frame, so
 * every test starts with the shared UI in place. LastVisit writes the clock as six saved integers,
 * and tests move it into the past or the future to decide whether earnings are due.
 */
using System;
using UnityEngine;
using Xunit;

public class IncomeTests
{
	/// <summary>
	/// The shared UI whose tip and counter labels the tests read.
	/// </summary>
	readonly UI_all ui;

	public IncomeTests()
	{
		Scene.Reset();
		ui = Scene.Make<UI_all>();
		Game.GameReTurn_All();
		Host.Frame();
	}

	// Saves the clock of the last visit, minutes before now (after now when negative).
	static void LastVisit(int minutesAgo)
	{
		// The time comes from local DateTime.Now, so month and year roll over naturally. For
		// example, 31 minutes before 00:10 is saved as 23:39 of the day before.
		DateTime t = DateTime.Now.AddMinutes(-minutesAgo);
		PlayerPrefs.SetInt("Save_year", t.Year);
		PlayerPrefs.SetInt("Save_mouth", t.Month);
		PlayerPrefs.SetInt("Save_day", t.Day);
		PlayerPrefs.SetInt("Save_hour", t.Hour);
		PlayerPrefs.SetInt("Save_min", t.Minute);
		PlayerPrefs.SetInt("Save_sec", t.Second);
	}

	static void Click(Component button)
	{
		// Asserts the click was accepted, then runs one frame so its result shows.
		Assert.True(Host.Click(button.gameObject));
		Host.Frame();
	}

	[Fact]
	public void OfflineEarningsArePaidOnLaunchAndOnReturn()
	{
		PlayerPrefs.SetString("Player_Name", "魔王");
		PlayerPrefs.SetInt("HeroSoul_1", 500);
		PlayerPrefs.SetInt("WorldTree_Lv", 2);
		Game_OffLineGet.OnApplicationFocus_timer = 0;
		// With HeroSoul_1 at 500 and the tree at level 2, a 31-minute absence pays 50 soul and 2
		// fruit on launch, reported in the tip.
		LastVisit(31);
		Scene.Make<UI_tab1>();
		Scene.Make<Game_OffLineGet>();
		Host.Frames(12);
		Assert.Equal(50, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(2, PlayerPrefs.GetInt("Items_WorldTreeFruit"));
		Assert.Contains("图腾炼取获得 " + Game.Color_Yellow + "50", ui.Label_BRINOVO_Tip_Text.text);

		UI_all.Panel_3JDK_Tip_on = false;
		LastVisit(31);
		// A focus return right after the launch payout pays nothing, so soul stays at 50.
		Host.Focus(false);
		Host.Focus(true);
		Host.Frames(12);
		Assert.Equal(50, PlayerPrefs.GetInt("Soul"));
		// After 500 more frames, the same 31-minute absence pays another 50.
		Host.Frames(500);
		Host.Focus(false);
		Host.Focus(true);
		Host.Frames(12);
		Assert.Equal(100, PlayerPrefs.GetInt("Soul"));

		// A month away, back on the same day of the month, pays the full 300 ticks.
		UI_all.Panel_3JDK_Tip_on = false;
		Host.Frames(500);
		// The minutes between now and the same date a month back, so the count follows the length
		// of the current month.
		LastVisit((int)(DateTime.Now - DateTime.Now.AddMonths(-1)).TotalMinutes);
		Host.Focus(false);
		Host.Focus(true);
		Host.Frames(320);
		// 300 ticks of 5 soul on top of the 100 already held gives 1600.
		Assert.Equal(100 + 300 * 5, PlayerPrefs.GetInt("Soul"));
	}

	[Fact]
	public void NoOfflineEarningsOnFirstRunOrWhenClockWentBack()
	{
		PlayerPrefs.SetString("Player_Name", "魔王");
		PlayerPrefs.SetInt("HeroSoul_1", 500);
		Scene.Make<UI_tab1>();
		Game_OffLineGet first = Scene.Make<Game_OffLineGet>();
		// With no saved clock yet, no tip panel appears at all.
		Host.Frames(12);
		Assert.False(ui.Panel_BRINOVO_Tip.gameObject.activeSelf);

		// The first instance is destroyed before another is made, so only one reacts to the next
		// clock.
		UnityEngine.Object.Destroy(first.gameObject);
		Host.Frame();
		// A last visit 31 minutes in the future means the clock went back, so the tip says nothing
		// was earned and soul stays 0.
		LastVisit(-31);
		Scene.Make<Game_OffLineGet>();
		Host.Frames(12);
		Assert.Contains("这次离开并未获得任何收益", ui.Label_BRINOVO_Tip_Text.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Soul"));
	}

	[Fact]
	public void TotemPaysSoulEachMinuteAndTreeFruitEachTenMinutes()
	{
		PlayerPrefs.SetInt("HeroSoul_1", 500);
		PlayerPrefs.SetInt("WorldTree_Lv", 2);
		UI_tab1 city = Scene.Make<UI_tab1>();
		// Host.Frame(1f) advances one second per frame, and after one second the totem label
		// counts 00:59 to the next 5 soul.
		Host.Frame(1f);
		Assert.Equal(Game.Color_White + "00:59 后获得 " + Game.Color_Yellow + "5" + Game.Color_White + "灵魂", city.label_Tuteng_value.text);
		Host.Frames(59, 1f);
		Assert.Equal(5, PlayerPrefs.GetInt("Soul"));
		// 600 seconds in all give ten payouts of 5, so 50 soul, and the tree at level 2 yields 2
		// fruit.
		Host.Frames(540, 1f);
		Assert.Equal(50, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(2, PlayerPrefs.GetInt("Items_WorldTreeFruit"));
	}

	[Fact]
	public void SacrificingHeroSoulsGrowsAndLevelsTheTree()
	{
		PlayerPrefs.SetInt("HeroSoul_1", 600);
		// Exp 999 reads as 99.9% progress, so one offering completes level 1 and resets progress
		// to 0.0%.
		PlayerPrefs.SetInt("WorldTree_Exp", 999);
		UI_tab1 city = Scene.Make<UI_tab1>();
		UI_tab1_button treeTab = Scene.Make<UI_tab1_button>();
		treeTab.Num = 2;
		UI_dk_Open open = Scene.Make<UI_dk_Open>();
		open.Open_Panel_ID = 18;
		UI_dk_WorldTree_button offer = Scene.Make<UI_dk_WorldTree_button>();
		offer.Num = 1;
		Host.Frame();
		Click(treeTab);
		Click(open);
		Assert.True(city.tab_2.gameObject.activeSelf);
		Assert.Equal("并未培植世界树", city.label_WorldTree_name.text);
		Assert.Equal("培植进度：99.9%", ui.label_WorldTreeTip.text);
		// The first offering costs 300 of the 600 hero souls, and the next costs 390.
		Assert.Equal("献祭 300", offer.label_text.text);

		Click(offer);
		Host.Frame();
		Assert.Equal(300, PlayerPrefs.GetInt("HeroSoul_1"));
		Assert.Equal("Lv.1 世界树", city.label_WorldTree_name.text);
		Assert.Equal("培植进度：0.0%", ui.label_WorldTreeTip.text);
		Assert.Equal("献祭 390", offer.label_text.text);

		// The 300 souls left cannot pay 390, so the click is refused with the red tip and the tree
		// panel stays closed.
		Click(offer);
		Assert.Equal(300, PlayerPrefs.GetInt("HeroSoul_1"));
		Assert.Equal(Game.Color_Red + "条件不足", ui.Label_BRINOVO_Tip_Text.text);
		Assert.False(ui.Panel_WorldTree.gameObject.activeSelf);
	}

	[Fact]
	public void CameraShakesForOneSecondThenSettles()
	{
		// The shake flags and timers are static, so they are cleared before the camera is made.
		ShakeCamera.Zhendong = ShakeCamera.Power_on = false;
		ShakeCamera.Zhendong_timer = ShakeCamera.Power_on_timer = 0;
		ShakeCamera cam = Scene.Make<ShakeCamera>();
		Host.Frame();
		ShakeCamera.Zhendong = ShakeCamera.Power_on = true;
		Host.Frame();
		// The rest position is (0,0,-10), and one frame into the shake the offset is nonzero and
		// below 1/12.
		Vector3 offset = cam.transform.localPosition - new Vector3(0, 0, -10);
		Assert.InRange(offset.magnitude, 1e-6f, 1 / 12f);
		Assert.True(cam.Power_di.activeSelf);
		// After 50 frames the camera is back at rest and Power_di is hidden.
		Host.Frames(50);
		Assert.True(cam.transform.localPosition == new Vector3(0, 0, -10));
		Assert.False(cam.Power_di.activeSelf);

		// In scene 9 the script leaves a moved camera where it is.
		Game.Scene_Num = 9;
		cam.transform.localPosition = new Vector3(2, 0, -10);
		Host.Frame();
		Assert.True(cam.transform.localPosition == new Vector3(2, 0, -10));
	}

	[Fact]
	public void DestroyTimerRemovesEffectAfterItsTime()
	{
		Game.Scene_Num = 2;
		DestroyTimer fx = Scene.Make<DestroyTimer>();
		fx.timer = 0.5f;
		// The 0.5 s effect is still alive after 20 frames and gone after 30. Unity's overloaded ==
		// reports a destroyed component as null.
		Host.Frames(20);
		Assert.True(fx != null);
		Host.Frames(10);
		Assert.True(fx == null);

		// In scene 0 the effect is removed on the first frame despite its 5 s timer.
		Game.Scene_Num = 0;
		DestroyTimer left = Scene.Make<DestroyTimer>();
		left.timer = 5;
		Host.Frame();
		Assert.True(left == null);
	}

	[Fact]
	public void DestroyAndAddSpawnsItsEffectWhenTimeIsUp()
	{
		Game.Scene_Num = 2;
		// The burst template sits under an inactive holder, and its clone must come out active at
		// the effect's position.
		GameObject holder = new GameObject("prefabs");
		holder.SetActive(false);
		GameObject burst = new GameObject("burst");
		burst.transform.SetParent(holder.transform);
		DestroyAndAdd fx = Scene.Make<DestroyAndAdd>();
		fx.Obj = burst;
		fx.timer = 0.3f;
		fx.transform.position = new Vector3(1, 2, 0);
		// The 0.3 s timer has not run out after 10 frames but has after 20, and the effect then
		// removes itself.
		Host.Frames(10);
		Assert.True(Host.Find("burst(Clone)") == null);
		Host.Frames(10);
		GameObject spawned = Host.Find("burst(Clone)");
		Assert.True(spawned.activeInHierarchy);
		Assert.True(spawned.transform.position == new Vector3(1, 2, 0));
		Assert.True(fx == null);
	}

	[Fact]
	public void GoldAndSoulCountersFollowTheSavedValues()
	{
		// GetGold and GetSoul change the saved values, and one frame later the counters show them.
		Game.GetGold(1234);
		Game.GetSoul(56);
		Host.Frame();
		Assert.Equal("1234", ui.label_Gold.text);
		Assert.Equal("56", ui.label_Soul.text);
	}
}

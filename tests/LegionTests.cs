/*
 * Covers the legion screen, the expedition tab, the war scene and the world map, each built from
 * components made with Scene.Make and driven by Host clicks and frames. Button adds a UIButton
 * before the optional setup runs, and Enabled reads it back. War builds a whole battlefield and
 * only then switches to scene 9. It puts templates under an inactive holder, builds unit prefabs
 * with Unit, adds both bases and wires UI_fire_War to them. Unit parents into the static prefabs
 * field that War sets, so it must run only after War has created that holder. Countries saves the
 * conquest state the world map tests start from.
 */
using System;
using UnityEngine;
using Xunit;

public class LegionTests
{
	public LegionTests()
	{
		Scene.Reset();
	}

	// An object with T and the UIButton its clicks go through.
	static T Button<T>(Action<T> set = null, Component parent = null) where T : Component, new()
	{
		// The UIButton is added inside the setup action, before set runs.
		return Scene.Make<T>(c => { c.gameObject.AddComponent<UIButton>(); if (set != null) set(c); }, parent);
	}

	/// <summary>
	/// Whether the component's UIButton currently accepts clicks.
	/// </summary>
	static bool Enabled(Component c) { return c.GetComponent<UIButton>().isEnabled; }

	// ---- the legion ----

	[Fact]
	public void LegionUnitIsShownAndLevelledUpWithGold()
	{
		// At level 3 the row shows hp 160 and atk 24. Raising to level 4 costs 25000 of the 30000
		// gold, leaving 5000, and hp becomes 180.
		PlayerPrefs.SetInt("SkeletonWarrior_Lv", 3);
		PlayerPrefs.SetInt("Gold", 30000);
		UI_all ui = Scene.Make<UI_all>();
		Scene.Make<Legion>();
		UI_dk_Legion_lan row = Scene.Make<UI_dk_Legion_lan>(c => c.Num = 1, ui.Panel_Legion);
		UI_dk_Legion_lan_button raise = Scene.Make<UI_dk_Legion_lan_button>(c => { c.Num = 1; c.Type = 1; }, ui.Panel_Legion);
		UI_dk_LegionLvUp_button lvUp = Button<UI_dk_LegionLvUp_button>(null, ui.Panel_LegionLvUp);
		// The test expects this opener to show the legion panel.
		UI_dk_Open open = Button<UI_dk_Open>(c => c.Open_Panel_ID = 11);
		Host.Frame();

		Host.Click(open.gameObject);
		Host.Frames(2);
		Assert.True(ui.Panel_Legion.gameObject.activeSelf);
		Assert.Equal("Lv.3 骷髅剑士", row.label_name.text);
		Assert.Equal("160", row.label_hp.text);
		Assert.Equal("24", row.label_atk.text);
		Assert.Equal("6s", row.label_time.text);
		Assert.Equal("5", row.label_soul.text);

		// A row button of Type 1 asks for gold, while Type 0 (next test) asks for soul.
		Host.Click(raise.gameObject);
		Host.Frames(3);
		Assert.True(ui.Panel_LegionLvUp.gameObject.activeSelf);
		Assert.Contains("骷髅剑士 强化", lvUp.Label_tip.text);
		Assert.Contains("30000" + Game.Color_White + "/25000 金币", lvUp.Label_tip.text);

		Host.Click(lvUp.gameObject);
		Host.Frames(2);
		Assert.Equal(5000, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(4, PlayerPrefs.GetInt("SkeletonWarrior_Lv"));
		Assert.False(ui.Panel_LegionLvUp.gameObject.activeSelf);
		Assert.EndsWith("强化成功", UI_say.label_text);
		Assert.Equal("Lv.4 骷髅剑士", row.label_name.text);
		Assert.Equal("180", row.label_hp.text);
	}

	[Fact]
	public void LegionUpgradeRefusedWhenShortOrAtTheTop()
	{
		// Level 100 is the top, so the gold upgrade reads as impossible. Soul 4999 is one short of
		// the 5000 star cost.
		PlayerPrefs.SetInt("SkeletonWarrior_Lv", 100);
		PlayerPrefs.SetInt("Soul", 4999);
		PlayerPrefs.SetInt("Gold", 999999);
		Scene.Make<Legion>();
		UI_dk_Legion_lan_button star = Scene.Make<UI_dk_Legion_lan_button>(c => { c.Num = 1; c.Type = 0; });
		UI_dk_Legion_lan_button raise = Scene.Make<UI_dk_Legion_lan_button>(c => { c.Num = 1; c.Type = 1; });
		UI_dk_LegionLvUp_button lvUp = Button<UI_dk_LegionLvUp_button>();

		Host.Click(star.gameObject);
		Host.Frames(2);
		Assert.Contains("4999" + Game.Color_White + "/5000 灵魂", lvUp.Label_tip.text);
		Host.Click(lvUp.gameObject);
		Assert.Equal("条件不足", UI_all.Panel_3JDK_Tip_Text);
		Assert.Equal(4999, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(0, Legion.SkeletonWarrior_SLv);

		Host.Click(raise.gameObject);
		Host.Frames(2);
		Assert.Equal(Game.Color_White + "无法提升", lvUp.Label_tip.text);
		// Cleared so the next assert sees a new refusal and not the one left by the soul attempt.
		UI_all.Panel_3JDK_Tip_Text = string.Empty;
		Host.Click(lvUp.gameObject);
		Assert.Equal("条件不足", UI_all.Panel_3JDK_Tip_Text);
		Assert.Equal(999999, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(100, Legion.SkeletonWarrior_Lv);
	}

	// ---- the expedition (tab 3) ----

	[Fact]
	public void ExpeditionPicksCountrySwitchesSoulModeAndLaunchSpendsStamina()
	{
		// Country 2's saved name shows once its map is picked.
		PlayerPrefs.SetString("Country_Name_2", "北境");
		PlayerPrefs.SetInt("Soul", 5000);
		Scene.Make<Game>();
		UI_tab3 tab = Scene.Make<UI_tab3>();
		UI_tab3_map_Button map1 = Button<UI_tab3_map_Button>(c => c.Num = 1);
		UI_tab3_map_Button map2 = Button<UI_tab3_map_Button>(c => c.Num = 2);
		UI_tab3_map_Pattern_Button soulOn = Scene.Make<UI_tab3_map_Pattern_Button>(c => { c.Num = 0; c.gameObject.AddComponent<TweenPosition>(); });
		UI_tab3_map_Pattern_Button soulOff = Scene.Make<UI_tab3_map_Pattern_Button>(c => { c.Num = 1; c.gameObject.AddComponent<TweenPosition>(); });
		UI_tab3_map_Fire_Button fire = Button<UI_tab3_map_Fire_Button>();
		// Tab 3 shows the expedition, and within 15 frames its labels show full stamina with no
		// timer, map 1 red and map 2 grey.
		UI_all.Bottom_Tab_ID = 3;
		Host.Frames(15);
		Assert.Equal("体力限制 3/3", tab.label_tili.text);
		Assert.Equal("恢复时间 --:--", tab.label_tiliTimer.text);
		Assert.Equal("UI_tab3_tip_WarRed", map1.sprite_tip.spriteName);
		Assert.Equal("UI_tab3_tip_Wargrey", map2.sprite_tip.spriteName);

		// The next country stays locked until the one before it is conquered.
		Host.Click(map2.gameObject);
		Host.Frame();
		Assert.Equal("北境", tab.label_mapName.text);
		Assert.False(Host.Click(fire.gameObject));

		// Soul mode needs 10000 soul; below that the tip explains it.
		Host.Click(map1.gameObject);
		Host.Click(soulOn.gameObject);
		Assert.False(Game.Souling);
		Assert.Contains("灵魂模式", UI_all.Panel_3JDK_Tip_Text);
		PlayerPrefs.SetInt("Soul", 20000);
		Host.Click(soulOn.gameObject);
		Host.Frames(15);
		Assert.True(Game.Souling);
		// Turning soul mode on tweens the two mode buttons in opposite directions.
		Assert.False(soulOn.GetComponent<TweenPosition>().Forward);
		Assert.True(soulOff.GetComponent<TweenPosition>().Forward);
		Host.Click(soulOff.gameObject);
		Assert.False(Game.Souling);

		// With soul mode off, the launch switches to scene 9 and spends one of 3 stamina. That
		// starts a recovery timer reading 19 minutes and some seconds.
		Assert.True(Host.Click(fire.gameObject));
		Assert.Equal(9, Game.Scene_Num);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("YZ_Tili"));
		Assert.Equal("体力限制 2/3", tab.label_tili.text);
		Assert.StartsWith("恢复时间 19:", tab.label_tiliTimer.text);

		// Each launch takes one point; with none left the war cannot start.
		Host.Click(fire.gameObject);
		Host.Click(fire.gameObject);
		// Back in scene 0 with stamina at 0, the tab refuses to fire.
		Game.Scene_Num = 0;
		Host.Frame();
		Assert.Equal(0, Game.YZ_Tili);
		Assert.False(Host.Click(fire.gameObject));
	}

	// ---- the war (scene 9) ----

	static GameObject prefabs;

	// A unit prefab of side tag ("Apc" or "Npc") whose melee hit object lands just in front of it.
	static GameObject Unit<T>(string tag, float dir) where T : Component, new()
	{
		// The hit object is tagged with its side plus "_Hit", carries a 0.3 square collider and
		// has its DestroyTimer field set to 0.5.
		GameObject hit = new GameObject("YZ_Hit_obj");
		hit.tag = tag + "_Hit";
		hit.transform.SetParent(prefabs.transform);
		hit.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
		YZ_Hit_obj h = hit.AddComponent<YZ_Hit_obj>();
		h.Type = tag;
		h.DestroyTimer = 0.5f;
		GameObject go = new GameObject(typeof(T).Name);
		go.tag = tag;
		go.transform.SetParent(prefabs.transform);
		go.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 1);
		GameObject dian = new GameObject("HitDian");
		dian.transform.SetParent(go.transform);
		// HitDian sits 0.4 in front along dir: +1 faces right for the legion at the left base, -1
		// faces left for the kingdom.
		dian.transform.localPosition = new Vector3(0.4f * dir, 0, 0);
		T c = go.AddComponent<T>();
		// T is generic, so its fields are set by reflection. Each unit type needs public fields
		// named Animator, YZ_Hit_obj and HitDian, or GetField returns null and SetValue throws.
		typeof(T).GetField("Animator").SetValue(c, go.AddComponent<Animator>());
		typeof(T).GetField("YZ_Hit_obj").SetValue(c, hit);
		typeof(T).GetField("HitDian").SetValue(c, dian);
		Scene.Wire(c);
		return go;
	}

	// The war scene: the two bases 5 apart, the spawn marks inside them, a legion of skeleton
	// warriors and a kingdom of guards.
	static UI_fire_War War()
	{
		prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		GameObject number = new GameObject("DamageValue");
		number.AddComponent<TextMesh>();
		number.transform.SetParent(prefabs.transform);
		Scene.Make<Game_DamageValue>(c => c.DamageValue_obj = number);
		Scene.Make<Game_Items>();
		Scene.Make<Legion>();
		Scene.Make<YZ_Legion_Npc>();
		Scene.Make<YZ_Base_Apc>(c => Base(c, "Apc", -2.5f));
		Scene.Make<YZ_Base_Npc>(c => Base(c, "Npc", 2.5f));
		GameObject warrior = Unit<YZ_Apc_SkeletonWarrior>("Apc", 1);
		GameObject guard = Unit<YZ_Npc_Guard>("Npc", -1);
		UI_fire_War war = Scene.Make<UI_fire_War>(c =>
		{
			c.Apc_obj_1 = warrior;
			// Every kingdom tier spawns the same guard template.
			c.Npc_Ordinary_obj = c.Npc_Elite_obj = c.Npc_Hero_obj = new GameObject[] { guard };
		});
		// Spawn marks at ±1.5 lie inside the bases at ±2.5.
		war.YZ_Tag_Apc.transform.position = new Vector3(-1.5f, 0, 0);
		war.YZ_Tag_Npc.transform.position = new Vector3(1.5f, 0, 0);
		// Map 1 is chosen and one setup frame runs before scene 9 starts the war.
		UI_tab3.Map_Num = 1;
		Host.Frame();
		Game.Scene_Num = 9;
		return war;
	}

	static int Items()
	{
		// Total of the ten saved item counts, used to check the war's random item rewards.
		int n = 0;
		foreach (string key in new[] { "Hp", "Mp", "ReLifeSoul", "EpicFragments", "Crystal", "SoulStone", "ArtifactUp", "WorldTreeFruit", "Exp1", "Exp2" })
			n += PlayerPrefs.GetInt("Items_" + key);
		return n;
	}

	static void Base(Component c, string tag, float x)
	{
		// A 1 wide, 3 tall base for the given side, centred at height 2.75.
		c.gameObject.tag = tag;
		c.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1, 3);
		c.transform.position = new Vector3(x, 2.75f, 0);
	}

	[Fact]
	public void WarSummonsPansAndIsWonWithRewards()
	{
		// Warriors at level 100 and star 5, which the test expects to win the war.
		PlayerPrefs.SetInt("SkeletonWarrior_Lv", 100);
		PlayerPrefs.SetInt("SkeletonWarrior_SLv", 5);
		UI_fire_War war = War();
		UI_fire_War_LegionButton summon = Button<UI_fire_War_LegionButton>(c => c.Num = 1);
		UI_fire_War_LegionButton left = Button<UI_fire_War_LegionButton>(c => c.Num = 6);
		Host.Frame();

		// Holding the Num 6 button for 5 frames pans the camera left to x = -0.5.
		Host.Press(left.gameObject, true);
		Host.Frames(5);
		Host.Press(left.gameObject, false);
		Host.Frames(5);
		Assert.Equal(-0.5f, war.MainCamera_obj.transform.position.x, 3);

		// A warrior costs 6 of the action value, which grows by one a second.
		Assert.False(Host.Click(summon.gameObject));
		Assert.True(Host.RunUntil(() => Host.Click(summon.gameObject), 400));
		Host.Frames(2);
		// After the summon, the action value reads 0 of 150, and the legion's troops match
		// SkeletonWarrior_Troops.
		Assert.Equal("0/150", war.label_ApcTime.text);
		Assert.Equal(Legion.SkeletonWarrior_Troops, UI_fire_War.Troops_Apc);
		Assert.Equal(4464, UI_fire_War.Base_Npc_hpMax);

		Assert.True(Host.RunUntil(() => UI_fire_War.Victory_on || UI_fire_War.Over_on, 5000));
		Host.Frame();
		Assert.True(UI_fire_War.Victory_on);
		Assert.Equal(0, YZ_Base_Npc.Hp);
		// Victory pays 16666 gold, 333 soul and 3 to 6 items. It marks country 1 conquered, raises
		// World_Max to 2 and returns to the camp within 150 frames.
		Assert.Equal(16666, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(333, PlayerPrefs.GetInt("Soul"));
		Assert.StartsWith(Game.Color_White + "获得奖励\n" + Game.Color_Yellow + "金币×16666\n" + Game.Color_Blue + "灵魂×333\n", UI_all.Panel_3JDK_Tip_Text);
		Assert.InRange(Items(), 3, 6);
		Assert.Equal(1, PlayerPrefs.GetInt("Country_Conquer_1"));
		Assert.Equal(2, Game.World_Max);
		Assert.True(Host.RunUntil(() => Game.Scene_Num == 0, 150));
	}

	[Fact]
	public void WarIsLostWhenTheKingdomTakesThePortal()
	{
		// With Country_Relife_1 at 500 and no summons, the test expects the kingdom to win. The
		// loss pays nothing, conquers nothing and still returns to the camp.
		PlayerPrefs.SetInt("Country_Relife_1", 500);
		War();
		Assert.True(Host.RunUntil(() => UI_fire_War.Victory_on || UI_fire_War.Over_on, 5000));
		Host.Frame();
		Assert.True(UI_fire_War.Over_on);
		Assert.EndsWith("你输了", UI_say.label_text);
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("Country_Conquer_1"));
		Assert.Equal(1, Game.World_Max);
		Assert.True(Host.RunUntil(() => Game.Scene_Num == 0, 150));
	}

	// ---- the world map (tab 5) ----

	// The countries as the game ships them (10 heroes each); countries 1 and 2 are conquered, so 3 is reached and 4 not.
	static void Countries()
	{
		Scene.Make<Game>();
		PlayerPrefs.SetInt("Country_Conquer_1", 1);
		PlayerPrefs.SetInt("Country_Conquer_2", 1);
		// Country 2 is conquered with no heroes left.
		PlayerPrefs.SetInt("Country_Hero_2", 0);
	}

	[Fact]
	public void WorldMapInspectsChoosesAndResetsCountries()
	{
		Countries();
		PlayerPrefs.SetInt("Soul", 5000);
		UI_all ui = Scene.Make<UI_all>();
		UI_dk_WorldTip tip = Scene.Make<UI_dk_WorldTip>(null, ui.Panel_WorldTip);
		UI_dk_WorldTip_button choose = Button<UI_dk_WorldTip_button>(null, ui.Panel_WorldTip);
		UI_dk_WorldTipRelife_button reset = Button<UI_dk_WorldTipRelife_button>(null, ui.Panel_WorldTipRelife);
		UI_tab5_Lan[] rows = new UI_tab5_Lan[5];
		UI_tab5_Lan_Button[] open = new UI_tab5_Lan_Button[5];
		for (int i = 1; i <= 4; i++)
		{
			// A copy of i, so each setup lambda keeps its own number.
			int n = i;
			rows[i] = Scene.Make<UI_tab5_Lan>(c => c.Num = n);
			open[i] = Scene.Make<UI_tab5_Lan_Button>(c => c.Num = n);
		}
		Host.Frame();
		UI_all.Bottom_Tab_ID = 5;
		Host.Frame();
		// Country 3 shows 10 heroes left, and country 2 shows as conquered.
		Assert.Equal(Game.Color_Grey + "剩余 " + Game.Color_Yellow + "10" + Game.Color_Grey + " 勇者", rows[3].label_hero.text);
		Assert.Equal(Game.Color_Yellow + "已征服", rows[2].label_hero.text);

		Host.Click(open[3].gameObject);
		Host.Frames(2);
		Assert.True(ui.Panel_WorldTip.gameObject.activeSelf);
		// Reachable country 3 is unconquered with a green choose button. Choosing it saves
		// World_Num 3 and disables the button.
		Assert.StartsWith(Game.Color_White + "国家：" + Game.Color_Yellow + "国家3", tip.label_tip.text);
		Assert.Contains("未征服", tip.label_tip.text);
		Assert.Equal(Game.Color_Green + "选择", choose.label_text.text);
		Host.Click(choose.gameObject);
		Host.Frames(2);
		Assert.Equal(3, Game.World_Num);
		Assert.Equal(3, PlayerPrefs.GetInt("World_Num"));
		Assert.Equal("迎战中", tip.label_user_tip.text);
		Assert.False(Enabled(choose));

		// Country 4 is not reached, so its label turns grey and the click is refused.
		Host.Click(open[4].gameObject);
		Host.Frames(2);
		Assert.Equal(Game.Color_Grey + "未达到", choose.label_text.text);
		Assert.False(Host.Click(choose.gameObject));

		// Conquered country 2 offers a reset that swaps to the reset panel. Paying 4000 of 5000
		// soul leaves 1000 and puts country 2 back at Lv.1 with 10 heroes.
		Host.Click(open[2].gameObject);
		Host.Frames(2);
		Assert.Contains("已征服", tip.label_tip.text);
		Assert.Equal(Game.Color_Yellow + "重置国家", choose.label_text.text);
		Host.Click(choose.gameObject);
		Host.Frames(2);
		Assert.False(ui.Panel_WorldTip.gameObject.activeSelf);
		Assert.True(ui.Panel_WorldTipRelife.gameObject.activeSelf);
		Assert.EndsWith("5000" + Game.Color_White + "/4000 灵魂", reset.label_tip.text);
		Host.Click(reset.gameObject);
		Host.Frames(60);
		Assert.Equal(1000, PlayerPrefs.GetInt("Soul"));
		Assert.Equal("重置国家成功 ", UI_all.Panel_3JDK_Tip_Text);
		Assert.False(ui.Panel_WorldTipRelife.gameObject.activeSelf);
		Assert.Equal(Game.Color_Yellow + "Lv.1 " + Game.Color_White + "国家2", rows[2].label_name.text);
		Assert.Equal(Game.Color_Grey + "剩余 " + Game.Color_Yellow + "10" + Game.Color_Grey + " 勇者", rows[2].label_hero.text);
	}

	[Fact]
	public void CountryResetRefusedWithoutSoul()
	{
		Countries();
		// One earlier reset raises the cost to 4800, where the previous test paid 4000 with none.
		// That is one above the 4799 soul held.
		PlayerPrefs.SetInt("Country_Relife_2", 1);
		PlayerPrefs.SetInt("Soul", 4799);
		UI_dk_WorldTipRelife_button reset = Button<UI_dk_WorldTipRelife_button>();
		// The reset panel is opened straight through UI_all's statics instead of the map.
		UI_all.WorldTip_ID = 2;
		UI_all.Panel_WorldTipRelife_on = true;
		Host.Frames(15);
		Assert.EndsWith("4799" + Game.Color_White + "/4800 灵魂", reset.label_tip.text);
		Host.Click(reset.gameObject);
		// The refusal keeps soul, the hero count and the reset count unchanged.
		Assert.Equal("缺少灵魂", UI_all.Panel_3JDK_Tip_Text);
		Assert.Equal(4799, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(0, PlayerPrefs.GetInt("Country_Hero_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Country_Relife_2"));
	}
}

/*
 * Drives the character screens end to end in a fresh scene per test: the party overview, the
 * single-character view with its tabs, skill and item rows, and the buttons that summon, star,
 * revive, reincarnate, send out and upgrade. Each test seeds PlayerPrefs and statics, builds only
 * the components it needs with Scene.Make, then clicks through Host and advances frames so
 * per-frame updates and timers run. Helpers keep a fixed order: a view must exist before Open
 * shows it, and a tab is clicked after Open so its rows fill from the chosen character.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CharacterTests
{
	/// <summary>
	/// Shared root UI; its panels are checked after Open to see which screen became active.
	/// </summary>
	readonly UI_all ui;

	public CharacterTests()
	{
		// Clears objects, statics and prefs so no test sees another's saved state.
		Scene.Reset();
		// The hero name is set both in prefs and on Player, so name labels read "魔王" whichever
		// source they use.
		PlayerPrefs.SetString("Player_Name", "魔王");
		Player.Name = "魔王";
		ui = Scene.Make<UI_all>();
		// One frame lets the root UI run its first update before any test acts.
		Host.Frame();
	}

	// The character view with its models, action buttons and eight skill and contract rows.
	static UI_dk_View_User MakeView()
	{
		// Animators are added because the view switches animation states on them (the guardian
		// test expects "Wait").
		UI_dk_View_User view = Scene.Make<UI_dk_View_User>();
		view.Player_AN.AddComponent<Animator>();
		foreach (GameObject an in view.Warrior_AN)
			an.AddComponent<Animator>();
		// Each action button gets a UI_dk_Open so tests can read the View_ID the view hands it.
		foreach (UIButton b in new[] { view.button_User0, view.button_User1, view.button_User2 })
			b.gameObject.AddComponent<UI_dk_Open>();
		// Eight rows per tab, parented under Tab_1 for skills and Tab_2 for contract skills.
		for (int i = 0; i < 8; i++)
		{
			view.View_Skill_obj[i] = MakeSkillRow(view.Tab_1).gameObject;
			view.View_ContractSkill_obj[i] = MakeSkillRow(view.Tab_2).gameObject;
		}
		return view;
	}

	static UI_View_Skill_obj MakeSkillRow(UIPanel tab)
	{
		UI_View_Skill_obj row = Scene.Make<UI_View_Skill_obj>();
		row.transform.SetParent(tab.transform);
		// The upgrade button sits under its row so each row carries its own button component.
		row.Button_Up.transform.SetParent(row.transform);
		Scene.Wire(row.Button_Up.gameObject.AddComponent<UI_View_Skill_obj_button>());
		return row;
	}

	/// <summary>
	/// Builds a throwaway opener with a panel and view id and clicks it; panel 1 shows the party
	/// overview, panel 2 the single-character view with view id 0 for the hero and 1 to 6 for
	/// guardians.
	/// </summary>
	static void Open(int panel, int viewId)
	{
		UI_dk_Open open = Scene.Make<UI_dk_Open>();
		open.Open_Panel_ID = panel;
		open.View_ID = viewId;
		Host.Click(open.gameObject);
		Host.Frame();
	}

	// Only the first row takes the forced redraw; the others wait for their 0.2 s timer.
	static void ClickTab(int num)
	{
		UI_dk_View_User_Tab tab = Scene.Make<UI_dk_View_User_Tab>();
		tab.Num = num;
		Host.Click(tab.gameObject);
		// At 50 frames per second (50 frames take the VIP timer down by about one second), 12
		// frames is about 0.24 s, past the 0.2 s row timer.
		Host.Frames(12);
	}

	static List<GameObject> Rows(UI_dk_View_User view)
	{
		// Only direct children of the item grid count, so the hidden template elsewhere is never
		// returned.
		return Host.Objects.FindAll(o => o.transform.parent == view.Grid_Tag_obj.transform);
	}

	static Player MakePlayer()
	{
		Player player = Scene.Make<Player>();
		// The name label needs a TextMesh, which the hero writes its "Lv.??? name" text into.
		player.Name_Text.AddComponent<TextMesh>();
		return player;
	}

	[Fact]
	public void PartyOverviewShowsHeroAndGuardians()
	{
		PlayerPrefs.SetInt("Warrior_P2_Lv", 7);
		PlayerPrefs.SetString("Warrior_P2_Name", "影");
		PlayerPrefs.SetInt("Warrior_P2_Hp", 50);
		PlayerPrefs.SetInt("Warrior_P2_HpMax", 200);
		UI_dk_View overview = Scene.Make<UI_dk_View>();
		UI_main_ViewTag_Button tag1 = Scene.Make<UI_main_ViewTag_Button>(), tag2 = Scene.Make<UI_main_ViewTag_Button>();
		tag1.Num = 1;
		tag2.Num = 2;
		Open(1, 0);
		Assert.True(ui.Panel_View.gameObject.activeSelf);
		// The hero shows "???" as level; P2 shows its saved level and name; P5 has nothing saved,
		// so it falls back to level 1 and an empty name.
		Assert.Equal("Lv.??? 魔王", overview.label_name[0].text);
		Assert.Equal("Lv.7 影", overview.label_name[2].text);
		Assert.Equal("Lv.1 ", overview.label_name[5].text);
		// The HP bar is Hp over HpMax: 50 / 200 = 0.25.
		Assert.Equal(0.25f, overview.Bar_Hp[2].barSize);
		Assert.Equal("UI_icon_w6", overview.icon_Apc[6].spriteName);

		// Selecting tag 2 makes its tip fully opaque and hides tag 1's tip.
		Host.Click(tag2.gameObject);
		Host.Frame();
		Assert.Equal(1f, tag2.on_tip.color.a);
		Assert.Equal(0f, tag1.on_tip.color.a);
	}

	[Fact]
	public void GuardianViewShowsWhatTheGuardianSaves()
	{
		PlayerPrefs.SetInt("Warrior_P3_Have", 1);
		PlayerPrefs.SetInt("Warrior_P3_Lv", 10);
		PlayerPrefs.SetInt("Warrior_P3_Slv", 1);
		PlayerPrefs.SetInt("Warrior_P3_Exp", 5);
		Scene.Make<Warrior_P3>();
		UI_dk_View_User view = MakeView();
		Open(2, 3);
		Assert.True(ui.Panel_View_User.gameObject.activeSelf);
		Assert.True(view.Warrior_AN[3].activeSelf);
		Assert.False(view.Player_AN.activeSelf);
		// Opening a guardian shows only that guardian's model, idling in the "Wait" state.
		Assert.Equal("Wait", view.Warrior_AN[3].GetComponent<Animator>().CurrentState);
		Assert.Equal("10", view.label_lv.text);
		Assert.Equal("中级恶魔", view.label_rank.text);
		// Exp is shown as current over the level's requirement; here 5 out of 30380 at level 10,
		// star 1.
		Assert.Equal("5/30380", view.label_exp.text);
		// Attack is whatever the guardian saved, and must be nonzero, so the guardian has already
		// computed its stats.
		Assert.Equal(PlayerPrefs.GetInt("Warrior_P3_Atk", 0).ToString(), view.label_atk.text);
		Assert.NotEqual("0", view.label_atk.text);
		Assert.Equal("强化", view.button_label1.text);
		Assert.Equal("出战", view.button_label2.text);
		Assert.Equal(3, view.button_User1.GetComponent<UI_dk_Open>().View_ID);

		UI_dk_View_User_Tab tab = Scene.Make<UI_dk_View_User_Tab>();
		tab.Num = 1;
		Host.Click(tab.gameObject);
		Host.Frames(12);
		Assert.True(view.Tab_1.gameObject.activeSelf);
		Assert.False(view.Tab_0.gameObject.activeSelf);
		// The selected tab label turns to the highlight colour (1, 0.8, 0).
		Assert.Equal(new Color(1f, 0.8f, 0), tab.label_text.color);
		// P3 fills seven skill rows: index 6 is shown and index 7 hidden.
		Assert.True(view.View_Skill_obj[6].activeSelf);
		Assert.False(view.View_Skill_obj[7].activeSelf);
		UI_View_Skill_obj row = view.View_Skill_obj[2].GetComponent<UI_View_Skill_obj>();
		Assert.Equal(PlayerPrefs.GetString("Warrior_P3_Skill_2_iconName", ""), row.Icon.spriteName);
		// Row names are prefixed by the skill's level, "1. " here.
		Assert.Equal("1. " + PlayerPrefs.GetString("Warrior_P3_Skill_2_name", ""), row.Label_name.text);
		Assert.NotEqual("", PlayerPrefs.GetString("Warrior_P3_Skill_2_name", ""));
		Assert.Equal(PlayerPrefs.GetString("Warrior_P3_Skill_2_tip", ""), row.Label_tip.text);

		// A summoned guardian has no saved level until its first level-up: it is level 1.
		PlayerPrefs.SetInt("Warrior_P5_Have", 1);
		PlayerPrefs.SetInt("Warrior_P5_Exp", 400);
		// Returns to tab 0 before switching character, so the next Open shows the stats tab.
		ClickTab(0);
		Open(2, 5);
		Assert.Equal("1", view.label_lv.text);
		// Level-1 requirement is 410, so 400 exp reads "400/410".
		Assert.Equal("400/410", view.label_exp.text);
	}

	[Fact]
	public void HeroSkillRowsShowWhatTheHeroWrites()
	{
		MakePlayer();
		UI_dk_View_User view = MakeView();
		Open(2, 0);
		Assert.True(view.Player_AN.activeSelf);
		Assert.Equal("传说恶魔", view.label_rank.text);
		Assert.Equal(Player.Atk.ToString(), view.label_atk.text);
		// For the hero, the first action button is disabled.
		Assert.False(view.button_User0.GetComponent<UIButton>().isEnabled);

		ClickTab(1);
		UI_View_Skill_obj row = view.View_Skill_obj[0].GetComponent<UI_View_Skill_obj>();
		Assert.Equal("icon_P0_S0", row.Icon.spriteName);
		Assert.Equal("1. 火柱", row.Label_name.text);
		Assert.Equal(Player.Skill_0_tip, row.Label_tip.text);
		// The tip text embeds the skill's attack value.
		Assert.Contains(Player.Sk_0_Attack.ToString(), row.Label_tip.text);
		// The hero uses fewer skill rows; row 4 stays hidden.
		Assert.False(view.View_Skill_obj[4].activeSelf);

		ClickTab(2);
		row = view.View_ContractSkill_obj[3].GetComponent<UI_View_Skill_obj>();
		Assert.Equal("icon_P0_CS3", row.Icon.spriteName);
		// Contract skills start at level 0, hence "0. ".
		Assert.Equal("0. 强者之声", row.Label_name.text);
		Assert.Equal(Player.ContractSkill_3_tip, row.Label_tip.text);
	}

	[Fact]
	public void ItemsTabListsExpBooksUntilUsedUp()
	{
		Scene.Make<Game_Items>();
		PlayerPrefs.SetInt("Items_Exp1", 3);
		UI_dk_View_User view = MakeView();
		// The row template lives under an inactive "prefabs" object outside the grid, so Rows
		// counts only copies the view makes from it.
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		UI_View_UserItems_lan template = Scene.Make<UI_View_UserItems_lan>();
		template.transform.SetParent(prefabs.transform);
		Scene.Wire(template.Button_Up.gameObject.AddComponent<UI_View_UserItems_lan_button>());
		view.View_UserItems_obj = template.gameObject;
		Open(2, 1);
		ClickTab(3);
		Assert.True(view.Tab_3.gameObject.activeSelf);
		// Exactly one item row: the three exp books, listed as button 8.
		UI_View_UserItems_lan row = Assert.Single(Rows(view)).GetComponent<UI_View_UserItems_lan>();
		Assert.Equal(8, row.Button_Num);
		Assert.Equal("Items_Exp1", row.Icon.spriteName);
		Assert.Equal("经验之书", row.Label_name.text);
		Assert.Equal(Game.Color_Blue + "拥有：3", row.Label_num.text);
		Assert.Equal(8, row.Button_Up.GetComponent<UI_View_UserItems_lan_button>().ID);

		// Using all three books empties the stock; GameReTurn_All raises every refresh flag and
		// two frames let the grid rebuild.
		Game_Items.GetItems("Items_Exp1", -3, false);
		Game.GameReTurn_All();
		Host.Frames(2);
		Assert.Empty(Rows(view));
		// Index 8 of the visibility string matches the item's button number and flips to "0" once
		// none are left.
		Assert.Equal("0", UI_dk_View_User.View_UserItems_on.Substring(8, 1));
	}

	// Clicks a button with a one-click latch and waits until it takes clicks again.
	static void ClickAndWait(GameObject go)
	{
		// The click must be accepted; the button then locks and the wait (up to 1000 steps) ends
		// when it takes clicks again.
		Assert.True(Host.Click(go));
		Host.Frame();
		Assert.True(Host.RunUntil(() => go.GetComponent<UIButton>().isEnabled, 1000));
	}

	[Fact]
	public void GuardianIsSummonedStarredRevivedAndReincarnatedForItsCost()
	{
		PlayerPrefs.SetInt("Warrior_P2_HpMax", 500);
		PlayerPrefs.SetInt("Warrior_P2_MpMax", 40);
		// 5000 soul exactly covers summoning P2, leaving 0.
		PlayerPrefs.SetInt("Soul", 5000);
		// Opens UI panel 3 before the view; the action button's checks run against that open UI.
		UI_all.Open_UI(3);
		Open(2, 2);
		UI_dk_View_User_button button = Scene.Make<UI_dk_View_User_button>();
		GameObject go = button.gameObject;
		go.AddComponent<UIButton>();
		Host.Frames(12);
		// The cost line shows owned soul in blue against the 5000 cost.
		Assert.EndsWith(Game.Color_Blue + 5000 + Game.Color_White + "/5000 灵魂", button.label_text.text);
		ClickAndWait(go);
		Assert.Equal(1, PlayerPrefs.GetInt("Warrior_P2_Have", 0));
		// A new summon starts at full HP and MP from the seeded maxima.
		Assert.Equal(500, PlayerPrefs.GetInt("Warrior_P2_Hp", 0));
		Assert.Equal(40, PlayerPrefs.GetInt("Warrior_P2_Mp", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("Soul", -1));
		Assert.False(UI_all.Panel_UserButton_on);
		// Once owned, the same button offers the first star for 10000 soul.
		Assert.EndsWith(Game.Color_Blue + 0 + Game.Color_White + "/10000 灵魂\n会大幅度提升所有属性", button.label_text.text);

		ClickAndWait(go);
		// With 0 soul the star fails, the level stays 0 and a "条件不足" tip is shown.
		Assert.Equal(0, PlayerPrefs.GetInt("Warrior_P2_Slv", 0));
		Assert.True(UI_all.Panel_BRINOVO_Tip_on);
		Assert.Equal("条件不足", UI_all.Panel_BRINOVO_Tip_Text);

		PlayerPrefs.SetInt("Soul", 10000);
		ClickAndWait(go);
		Assert.Equal(1, PlayerPrefs.GetInt("Warrior_P2_Slv", 0));
		// With 10000 soul the star is bought, leaving 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Soul", -1));

		// A dead guardian turns the button into revival, costing 1000 soul and restoring HP to
		// 500.
		PlayerPrefs.SetInt("Warrior_P2_Dead", 1);
		PlayerPrefs.SetInt("Warrior_P2_Hp", 0);
		PlayerPrefs.SetInt("Soul", 1000);
		ClickAndWait(go);
		Assert.Equal(0, PlayerPrefs.GetInt("Warrior_P2_Dead", 1));
		Assert.Equal(500, PlayerPrefs.GetInt("Warrior_P2_Hp", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("Soul", -1));

		// At level 100 the button reincarnates, paid with 100 ReLifeSoul items.
		PlayerPrefs.SetInt("Warrior_P2_Lv", 100);
		PlayerPrefs.SetInt("Warrior_P2_Exp", 77);
		PlayerPrefs.SetInt("Warrior_P2_Slv", 3);
		PlayerPrefs.SetInt("Items_ReLifeSoul", 100);
		// Cleared first so the assert proves this click raised the level-up notice.
		UI_all.Say_lvup_on = false;
		Host.Click(go);
		Assert.True(UI_all.Say_lvup_on);
		// Reincarnation resets level to 1 and exp to 0, counts one relife and keeps the star level
		// 3.
		Assert.Equal(1, PlayerPrefs.GetInt("Warrior_P2_Lv", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("Warrior_P2_Exp", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("Warrior_P2_Relife", 0));
		Assert.Equal(3, PlayerPrefs.GetInt("Warrior_P2_Slv", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("Items_ReLifeSoul", -1));
	}

	[Fact]
	public void GuardianIsSentOutAndRestedButNotWhenDead()
	{
		PlayerPrefs.SetInt("Warrior_P4_Have", 1);
		Open(2, 4);
		UI_dk_View_User_button_fire fire = Scene.Make<UI_dk_View_User_button_fire>();
		fire.gameObject.AddComponent<UIButton>();
		Host.Frame();
		ClickAndWait(fire.gameObject);
		// Sending out records P4 as the active guardian number.
		Assert.Equal(4, Game.WarriorNum);

		// With a guardian already out, the same button rests it and clears the flag.
		Game.Warrior_on = true;
		ClickAndWait(fire.gameObject);
		Assert.Equal(0, Game.WarriorNum);
		Assert.False(Game.Warrior_on);

		// A dead guardian cannot be sent out; the number stays 0.
		PlayerPrefs.SetInt("Warrior_P4_Dead", 1);
		Host.Click(fire.gameObject);
		Assert.Equal(0, Game.WarriorNum);
	}

	[Fact]
	public void SkillUpgradePaysAndStopsWhenShortOrAtTop()
	{
		Scene.Make<Game_Items>();
		MakePlayer();
		UI_dk_View_User view = MakeView();
		PlayerPrefs.SetInt("Items_Crystal", 100);
		PlayerPrefs.SetInt("Items_SoulStone", 5);
		PlayerPrefs.SetInt("Player_ContractSkill_1_lv", 100);
		Open(2, 0);
		ClickTab(1);
		UI_View_Skill_obj row = view.View_Skill_obj[0].GetComponent<UI_View_Skill_obj>();
		GameObject up = row.Button_Up.gameObject;
		// The first hero skill costs 90 crystals to raise.
		Assert.Equal("90技能水晶", up.GetComponent<UI_View_Skill_obj_button>().label_text.text);
		Host.Click(up);
		Assert.Equal("提升成功", UI_all.Panel_BRINOVO_Tip_Text);
		Host.Frames(60); // past the hero's once-a-second rebuild, which saves its levels
		Assert.Equal(2, PlayerPrefs.GetInt("Player_Skill_0_lv", 0));
		Assert.Equal(2, Player.Skill_0_lv);
		// 100 - 90 = 10 crystals left, and the row name now reads level 2.
		Assert.Equal(10, PlayerPrefs.GetInt("Items_Crystal", 0));
		Assert.Equal("2. 火柱", row.Label_name.text);

		Host.Click(up);
		// 10 crystals are short of the cost, so the second click only shows "缺少技能水晶".
		Assert.Equal("缺少技能水晶", UI_all.Panel_BRINOVO_Tip_Text);
		Host.Frames(60);
		Assert.Equal(2, PlayerPrefs.GetInt("Player_Skill_0_lv", 0));
		Assert.Equal(10, PlayerPrefs.GetInt("Items_Crystal", 0));

		ClickTab(2);
		Host.Click(view.View_ContractSkill_obj[0].GetComponent<UI_View_Skill_obj>().Button_Up.gameObject);
		Host.Frames(60);
		Assert.Equal(1, PlayerPrefs.GetInt("Player_ContractSkill_0_lv", 0));
		// Contract skill 0 goes from 0 to 1 and uses all 5 soul stones.
		Assert.Equal(0, PlayerPrefs.GetInt("Items_SoulStone", -1));
		UI_View_Skill_obj_button top = view.View_ContractSkill_obj[1].GetComponent<UI_View_Skill_obj>().Button_Up.GetComponent<UI_View_Skill_obj_button>();
		// Contract skill 1 was seeded at 100, which shows "满级" and the click is refused.
		Assert.Equal("满级", top.label_text.text);
		Assert.False(Host.Click(top.gameObject));
	}

	[Fact]
	public void ArenaSkillButtonTakesOnePickPerRound()
	{
		Game.Scene_Num = 8;
		CY_War.Apc_HitSkill = 0;
		UI_CY_Skill_button rock = Scene.Make<UI_CY_Skill_button>(), paper = Scene.Make<UI_CY_Skill_button>();
		rock.gameObject.AddComponent<UIButton>();
		paper.gameObject.AddComponent<UIButton>();
		rock.Num = 2;
		paper.Num = 3;
		Host.Click(rock.gameObject);
		Host.Frame();
		Assert.Equal(2, CY_War.Apc_HitSkill);
		// After one pick the buttons lock, so the second click is refused.
		Assert.False(Host.Click(paper.gameObject));

		// Releasing the lock is not enough: the round's pick of 2 is kept when the other button is
		// clicked.
		UI_fire_Cy.button_on = false;
		Host.Frame();
		Host.Click(paper.gameObject);
		Assert.Equal(2, CY_War.Apc_HitSkill);
	}

	[Fact]
	public void WarriorsAndHeroRebuildStatsFromLevelStarAndArtifacts()
	{
		// All six guardians at level 10, star 1, so their stats follow one formula.
		for (int n = 1; n <= 6; n++)
		{
			PlayerPrefs.SetInt("Warrior_P" + n + "_Lv", 10);
			PlayerPrefs.SetInt("Warrior_P" + n + "_Slv", 1);
		}
		PlayerPrefs.SetInt("Soul", 5000);
		Player player = MakePlayer();
		Scene.Make<Warrior_P1>(); Scene.Make<Warrior_P2>(); Scene.Make<Warrior_P3>();
		Scene.Make<Warrior_P4>(); Scene.Make<Warrior_P5>(); Scene.Make<Warrior_P6>();
		// One frame lets every character compute and save its stats.
		Host.Frame();
		int[] hpMax = new int[7], atk = new int[7];
		for (int n = 1; n <= 6; n++)
		{
			hpMax[n] = PlayerPrefs.GetInt("Warrior_P" + n + "_HpMax", 0);
			atk[n] = PlayerPrefs.GetInt("Warrior_P" + n + "_Atk", 0);
			Assert.True(atk[n] > 0, "P" + n);
			// Freshly computed guardians are saved at full HP.
			Assert.Equal(hpMax[n], PlayerPrefs.GetInt("Warrior_P" + n + "_Hp", 0));
			Assert.NotEqual("", PlayerPrefs.GetString("Warrior_P" + n + "_Power", ""));
		}
		// For P1: 82400 + 220 × 10 × 2 = 86800 HP and 25 + 9 × 10 × 2 = 205 attack.
		Assert.Equal(82400 + 220 * 10 * 2, hpMax[1]);
		Assert.Equal(25 + 9 * 10 * 2, atk[1]);
		// The hero's attack is 9999 × 1.1 + 5, truncated to int.
		Assert.Equal((int)(9999 * 1.1f + 5f), Player.Atk);
		Assert.Equal("Lv.??? 魔王", player.Name_Text.GetComponent<TextMesh>().text);

		// Artifact bonuses: +50 % HP, +100 % attack, and a flat +7 attack.
		Game_Artifact.Artifact_Hp = 0.5f;
		Game_Artifact.Artifact_Atk = 1f;
		Game_Artifact.Artifact_AtkUp = 7;
		Game.GameReTurn_All();
		Host.Frame();
		for (int n = 1; n <= 6; n++)
		{
			// HP becomes 1.5 times the earlier value, with a margin of 1 for rounding.
			Assert.InRange(PlayerPrefs.GetInt("Warrior_P" + n + "_HpMax", 0), hpMax[n] * 3 / 2 - 1, hpMax[n] * 3 / 2 + 1);
			// Attack doubles and gains the flat 7, allowing 6 to 8 for rounding.
			Assert.InRange(PlayerPrefs.GetInt("Warrior_P" + n + "_Atk", 0), atk[n] * 2 + 6, atk[n] * 2 + 8);
		}
		// The hero applies the same bonuses: 9999 × 1.1 × 2 + 5 + 7.
		Assert.Equal((int)(9999 * 1.1f * 2 + 5f + 7), Player.Atk);
	}

	[Fact]
	public void WarriorsLevelUpWhenExpIsFullUpToTheTop()
	{
		for (int n = 1; n <= 6; n++)
		{
			// 500 exp at level 1 is enough for one level; HP is set low to show the level-up heal.
			PlayerPrefs.SetInt("Warrior_P" + n + "_Exp", 500);
			PlayerPrefs.SetInt("Warrior_P" + n + "_Hp", 1);
		}
		PlayerPrefs.SetInt("Warrior_P6_Lv", 100);
		Scene.Make<Warrior_P1>(); Scene.Make<Warrior_P2>(); Scene.Make<Warrior_P3>();
		Scene.Make<Warrior_P4>(); Scene.Make<Warrior_P5>(); Scene.Make<Warrior_P6>();
		Host.Frames(20);
		for (int n = 1; n <= 5; n++)
		{
			Assert.Equal(2, PlayerPrefs.GetInt("Warrior_P" + n + "_Lv", 0));
			// 500 - 410 = 90 exp carries over into level 2.
			Assert.Equal(90, PlayerPrefs.GetInt("Warrior_P" + n + "_Exp", 0));
			// The level-up heal is kept.
			Assert.True(PlayerPrefs.GetInt("Warrior_P" + n + "_Hp") > PlayerPrefs.GetInt("Warrior_P" + n + "_HpMax") / 2);
		}
		// One level-up effect per levelled guardian: five, since P6 is excluded.
		Assert.Equal(5, Host.Objects.FindAll(o => o.name.StartsWith("Effect_lvup(Clone)")).Count);
		// P6 at level 100 is at the top, so neither level nor exp changes.
		Assert.Equal(100, PlayerPrefs.GetInt("Warrior_P6_Lv", 0));
		Assert.Equal(500, PlayerPrefs.GetInt("Warrior_P6_Exp", 0));
	}
}

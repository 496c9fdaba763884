using System;
using UnityEngine;
using Xunit;

public class CharacterTests : IDisposable
{
	readonly UI_all ui;

	public CharacterTests()
	{
		Host.Reset();
		Game.Scene_Num = 0;
		Game.WarriorNum = 0;
		Game.Warrior_on = false;
		UI_dk_View_User.View_UserItems_on = new string('0', 104);
		UI_fire_Cy.button_on = false;
		CY_War.on = false;
		Player.Name = "魔王";
		ui = Scene.Make<UI_all>();
		Host.Frame();
	}

	public void Dispose()
	{
		Game_Artifact.Artifact_Hp = Game_Artifact.Artifact_Atk = Game_Artifact.Artifact_AtkUp = 0;
	}

	// The character view with its models, action buttons and eight skill and contract rows.
	static UI_dk_View_User MakeView()
	{
		UI_dk_View_User view = Scene.Make<UI_dk_View_User>();
		view.Player_AN.AddComponent<Animator>();
		foreach (GameObject an in view.Warrior_AN)
			an.AddComponent<Animator>();
		foreach (UIButton b in new[] { view.button_User0, view.button_User1, view.button_User2 })
			b.gameObject.AddComponent<UI_dk_Open>();
		for (int i = 0; i < 8; i++)
		{
			view.View_Skill_obj[i] = MakeSkillRow().gameObject;
			view.View_ContractSkill_obj[i] = MakeSkillRow().gameObject;
		}
		return view;
	}

	static UI_View_Skill_obj MakeSkillRow()
	{
		UI_View_Skill_obj row = Scene.Make<UI_View_Skill_obj>();
		Scene.Wire(row.Button_Up.gameObject.AddComponent<UI_View_Skill_obj_button>());
		return row;
	}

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
		Host.Frames(11);
	}

	static System.Collections.Generic.List<GameObject> Rows(UI_dk_View_User view)
	{
		return Host.Objects.FindAll(o => o.transform.parent == view.Grid_Tag_obj.transform);
	}

	static Player MakePlayer()
	{
		Player player = Scene.Make<Player>();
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
		Assert.Equal("Lv.??? 魔王", overview.label_name[0].text);
		Assert.Equal("Lv.7 影", overview.label_name[2].text);
		Assert.Equal("Lv.1 ", overview.label_name[5].text);
		Assert.Equal(0.25f, overview.Bar_Hp[2].barSize);
		Assert.Equal("UI_icon_w6", overview.icon_Apc[6].spriteName);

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
		Assert.Equal("Wait", view.Warrior_AN[3].GetComponent<Animator>().CurrentState);
		Assert.Equal("10", view.label_lv.text);
		Assert.Equal("中级恶魔", view.label_rank.text);
		Assert.Equal("5/30380", view.label_exp.text);
		Assert.Equal(PlayerPrefs.GetInt("Warrior_P3_Atk", 0).ToString(), view.label_atk.text);
		Assert.NotEqual("0", view.label_atk.text);
		Assert.Equal("强化", view.button_label1.text);
		Assert.Equal("出战", view.button_label2.text);
		Assert.Equal(3, view.button_User1.GetComponent<UI_dk_Open>().View_ID);

		UI_dk_View_User_Tab tab = Scene.Make<UI_dk_View_User_Tab>();
		tab.Num = 1;
		Host.Click(tab.gameObject);
		Host.Frames(11);
		Assert.True(view.Tab_1.gameObject.activeSelf);
		Assert.False(view.Tab_0.gameObject.activeSelf);
		Assert.Equal(new Color(1f, 0.8f, 0), tab.label_text.color);
		Assert.True(view.View_Skill_obj[6].activeSelf);
		Assert.False(view.View_Skill_obj[7].activeSelf);
		UI_View_Skill_obj row = view.View_Skill_obj[2].GetComponent<UI_View_Skill_obj>();
		Assert.Equal(PlayerPrefs.GetString("Warrior_P3_Skill_2_iconName", ""), row.Icon.spriteName);
		Assert.Equal("1. " + PlayerPrefs.GetString("Warrior_P3_Skill_2_name", ""), row.Label_name.text);
		Assert.NotEqual("", PlayerPrefs.GetString("Warrior_P3_Skill_2_name", ""));
		Assert.Equal(PlayerPrefs.GetString("Warrior_P3_Skill_2_tip", ""), row.Label_tip.text);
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
		Assert.False(view.button_User0.GetComponent<UIButton>().isEnabled);

		ClickTab(1);
		UI_View_Skill_obj row = view.View_Skill_obj[0].GetComponent<UI_View_Skill_obj>();
		Assert.Equal("icon_P0_S0", row.Icon.spriteName);
		Assert.Equal("1. 火柱", row.Label_name.text);
		Assert.Equal(Player.Skill_0_tip, row.Label_tip.text);
		Assert.Contains(Player.Sk_0_Attack.ToString(), row.Label_tip.text);
		Assert.False(view.View_Skill_obj[4].activeSelf);

		ClickTab(2);
		row = view.View_ContractSkill_obj[3].GetComponent<UI_View_Skill_obj>();
		Assert.Equal("icon_P0_CS3", row.Icon.spriteName);
		Assert.Equal("0. 强者之声", row.Label_name.text);
		Assert.Equal(Player.ContractSkill_3_tip, row.Label_tip.text);
	}

	[Fact]
	public void ItemsTabListsExpBooksUntilUsedUp()
	{
		Scene.Make<Game_Items>();
		PlayerPrefs.SetInt("Items_Exp1", 3);
		UI_dk_View_User view = MakeView();
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		UI_View_UserItems_lan template = Scene.Make<UI_View_UserItems_lan>();
		template.transform.SetParent(prefabs.transform);
		Scene.Wire(template.Button_Up.gameObject.AddComponent<UI_View_UserItems_lan_button>());
		view.View_UserItems_obj = template.gameObject;
		Open(2, 1);
		ClickTab(3);
		Host.Frame();
		Assert.True(view.Tab_3.gameObject.activeSelf);
		UI_View_UserItems_lan row = Assert.Single(Rows(view)).GetComponent<UI_View_UserItems_lan>();
		Assert.Equal(8, row.Button_Num);
		Assert.Equal("Items_Exp1", row.Icon.spriteName);
		Assert.Equal("经验之书", row.Label_name.text);
		Assert.Equal(Game.Color_Blue + "拥有：3", row.Label_num.text);
		Assert.Equal(8, row.Button_Up.GetComponent<UI_View_UserItems_lan_button>().ID);

		Game_Items.GetItems("Items_Exp1", -3, false);
		Game.GameReTurn_All();
		Host.Frames(2);
		Assert.Empty(Rows(view));
		Assert.Equal("0", UI_dk_View_User.View_UserItems_on.Substring(8, 1));
	}
}

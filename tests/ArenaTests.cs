/*
 * Drives the arena duel through its UI and checks what a win and a loss leave in PlayerPrefs and
 * on the HUD. The constructor builds the game objects, tab 4 with its fire button, the arena and
 * its HUD, and skill buttons 1 to 3, then sets the prize fields and refreshes the game. Duel reads
 * the rival's pending skill each round and clicks the skill that beats it or loses to it, so the
 * outcome is set by the test and not by chance. The two tests share one entry rule: 1500 Soul
 * drops to 500, so entry costs 1000, and exactly 1000 is refused while 1001 is let in.
 */
using System;
using UnityEngine;
using Xunit;

public class ArenaTests
{
	readonly UI_tab4 tab;
	readonly UI_tab4_map_Fire_Button fire;
	readonly UI_fire_Cy hud;
	/// <summary>
	/// Four slots so that the index equals the button's Num, 1 to 3; slot 0 stays null.
	/// </summary>
	readonly UI_CY_Skill_button[] skills = new UI_CY_Skill_button[4];

	// The main screen's tab 4 and the arena (scene 8) with its three skill buttons; the prize is
	// three health potions.
	public ArenaTests()
	{
		Scene.Reset();
		GameObject number = new GameObject("DamageValue");
		number.AddComponent<TextMesh>();
		// The damage-number template, a GameObject with a TextMesh, is handed to Game_DamageValue
		// before the other game objects are made.
		Scene.Make<Game_DamageValue>(c => c.DamageValue_obj = number);
		Scene.Make<Game>();
		Scene.Make<Game_Items>();
		tab = Scene.Make<UI_tab4>();
		fire = Scene.Make<UI_tab4_map_Fire_Button>(c => c.gameObject.AddComponent<UIButton>());
		Scene.Make<CY_War>();
		hud = Scene.Make<UI_fire_Cy>();
		for (int i = 1; i <= 3; i++)
		{
			// A copy for each pass, because the loop variable i is one variable shared by all
			// passes and a lambda run later would see its last value.
			int n = i;
			skills[i] = Scene.Make<UI_CY_Skill_button>(c => { c.Num = n; c.gameObject.AddComponent<UIButton>(); });
		}
		Host.Frame();
		// Together these three give the prize the tests expect: 生命药水×3 on the tab and 3 Items_Hp
		// after a win.
		Game.CY_ItemsID = 0;
		Game.CY_ItemsTemp = 1;
		Game.CY_ItemsTemp_Rate = 3;
		UI_all.Bottom_Tab_ID = 4;
		Game.GameReTurn_All();
		Host.Frame();
	}

	// Plays rounds until the duel ends, each time picking the skill that beats (or loses to) the
	// rival's pending pick: 1 beats 2, 2 beats 3, 3 beats 1.
	void Duel(bool win)
	{
		while (CY_War.Hp_P1 > 0 && CY_War.Hp_P2 > 0)
		{
			// Button 1 turning on marks that the round takes input again; after 200 frames without
			// that the duel has stalled and the test fails.
			Assert.True(Host.RunUntil(() => skills[1].GetComponent<UIButton>().isEnabled, 200));
			int rival = CY_War.Apc_HitSkill_temp;
			// Example: rival 3 gives pick 2 to win (2 beats 3) and pick 1 to lose (3 beats 1).
			int pick = win ? (rival == 2 ? 1 : rival == 3 ? 2 : 3) : (rival == 1 ? 2 : rival == 2 ? 3 : 1);
			Assert.True(Host.Click(skills[pick].gameObject));
			Host.Frame();
		}
	}

	[Fact]
	public void ArenaDuelIsWonForThePrize()
	{
		PlayerPrefs.SetInt("Soul", 1500);
		Assert.StartsWith(Game.Color_White + "当前奖励：" + Game.Color_Yellow + "生命药水×3", tab.label_returnTimer.text);
		Assert.EndsWith("胜率：" + Game.Color_Yellow + "---", tab.label_view.text);

		// Frames run after Soul is set so the fire button can reflect it before the click.
		Host.Frames(60);
		Assert.True(Host.Click(fire.gameObject));
		Assert.Equal(8, Game.Scene_Num);
		// 1500 − 1000 = 500: the entry cost is taken at the click.
		Assert.Equal(500, PlayerPrefs.GetInt("Soul"));
		Host.Frame();
		Assert.Equal("Lv.??? " + CY_War.Npc_Name, hud.label_name_P2.text);
		Assert.False(string.IsNullOrEmpty(CY_War.Npc_Name));

		Duel(true);
		// Every round was won, so the player's HP is still the full 3 that the HUD label shows.
		Assert.Equal(3, CY_War.Hp_P1);
		Assert.Equal("3", hud.label_hit.text);
		Assert.Equal(0f, hud.bar_P2.barSize);
		Assert.Equal(1, Game.CY_Win);
		Assert.Equal(1, PlayerPrefs.GetInt("CY_Win"));
		Assert.Equal(3, PlayerPrefs.GetInt("Items_Hp"));
		Assert.Equal("获得 生命药水×3", UI_all.Panel_3JDK_Tip_Text);
		Assert.Equal("100.0%", hud.label_rate.text);

		// The return to scene 0 must come within 150 frames, 3 s at the 0.02 s step; after it the
		// rival's HP is back to 3 and the cooldown sits just under 1800 s, the range allowing for
		// the frames already run.
		Assert.True(Host.RunUntil(() => Game.Scene_Num == 0, 150));
		Host.Frame();
		Assert.Equal(3, CY_War.Hp_P2);
		Assert.InRange(Game.CY_ReTurn_Timer, 1790f, 1800f);
	}

	[Fact]
	public void ArenaRefusedWithoutSoulAndLostForNothing()
	{
		PlayerPrefs.SetInt("Soul", 1000);
		Host.Frames(60);
		Assert.False(Host.Click(fire.gameObject));
		Assert.Equal(0, Game.Scene_Num);

		PlayerPrefs.SetInt("Soul", 1001);
		Host.Frames(60);
		Assert.True(Host.Click(fire.gameObject));
		Host.Frame();
		Duel(false);
		Assert.Equal(0, CY_War.Hp_P1);
		Assert.Equal(1, Game.CY_Loser);
		Assert.Equal(1, PlayerPrefs.GetInt("CY_Loser"));
		Assert.Equal(0, Game.CY_Win);
		// A loss counts in CY_Loser but pays no potions.
		Assert.Equal(0, PlayerPrefs.GetInt("Items_Hp"));
		Assert.EndsWith("击败了你", UI_say.label_text);
	}
}

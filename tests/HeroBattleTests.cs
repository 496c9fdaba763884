/*
 * Drives the hero's battle scripts frame by frame through Scene and Host and checks what the
 * player sees: damage numbers, animation states, saved stats and HUD labels. The constructor
 * resets the scene, selects the hall (scene 1) and registers a Game and a Game_DamageValue before
 * any test builds its fighters. Every prefab hangs under one inactive holder, so the templates
 * themselves never act. The helpers tag and place the hero and enemies and give them 1x1 colliders
 * so hit objects can reach them. NextShown links the tests to the damage display. It reads fresh
 * number clones at one position and records each in the shared seen set, so later calls return
 * only newer numbers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The player hero's battle in the hall (scene 1), the battle HUD and leaving a battle.
public class HeroBattleTests
{
	/// <summary>
	/// Inactive parent of every template built by Prefab, which keeps the templates inactive in the
	/// hierarchy so only their clones take part.
	/// </summary>
	readonly GameObject prefabs;
	/// <summary>
	/// Damage number clones NextShown has already read. xUnit makes a new instance for each test,
	/// so the set spans only the calls within one test.
	/// </summary>
	readonly HashSet<GameObject> seen = new HashSet<GameObject>();

	public HeroBattleTests()
	{
		// Reset comes first, then scene 1 is set, so the hall is in effect before any component is
		// made.
		Scene.Reset();
		Game.Scene_Num = 1;
		prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		Scene.Make<Game>();
		// The number prefab needs a TextMesh because NextShown reads each clone's text.
		GameObject number = Prefab("DamageValue");
		number.AddComponent<TextMesh>();
		Scene.Make<Game_DamageValue>().DamageValue_obj = number;
	}

	GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(prefabs.transform);
		return go;
	}

	// The hit object prefab; without a collider its clones touch nothing.
	GameObject HitPrefab(bool collider)
	{
		GameObject go = Prefab("Hit_obj");
		go.AddComponent<Hit_obj>();
		if (collider)
			go.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
		return go;
	}

	/// <summary>
	/// Tags the fighter ("Player" or "Npc" here), places it and adds the 1x1 collider that hit
	/// objects overlap.
	/// </summary>
	static void Body(Component c, string tag, Vector3 position)
	{
		c.tag = tag;
		c.transform.position = position;
		c.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
	}

	/// <summary>
	/// The hero stands at the first hall spot, and his hit prefab has a collider so his strikes
	/// land.
	/// </summary>
	Player MakeHero()
	{
		Player hero = Scene.Make<Player>();
		hero.Name_Text.AddComponent<TextMesh>();
		hero.Hit_obj = HitPrefab(true);
		Body(hero, "Player", Game.FB_0_Player_1_Csys);
		return hero;
	}

	// An enemy as Npc_on spawns it into a slot.
	Npc_ordinary MakeEnemy(int slot, int id, Vector3 position, bool hits = true)
	{
		Npc_ordinary enemy = Scene.Make<Npc_ordinary>();
		enemy.Npc_ID = id;
		// The tests expect Tag1_Num and the HUD target tabs to follow this slot number.
		enemy.gameObject.AddComponent<Npc_HitID>().HitID = slot;
		enemy.Name_Text.AddComponent<TextMesh>();
		enemy.Hit_obj = HitPrefab(hits);
		Body(enemy, "Npc", position);
		return enemy;
	}

	static UIButton Button<T>(T c) where T : Component
	{
		// The UIButton is what Host.Click goes through, and its isEnabled is what the tests poll.
		return c.gameObject.AddComponent<UIButton>();
	}

	// Runs frames until new numbers pop up at that position; their texts.
	List<string> NextShown(Vector3 at, int maxFrames = 1000)
	{
		List<string> shown = new List<string>();
		// If nothing shows within maxFrames, RunUntil gives up and the returned list is empty.
		Host.RunUntil(() =>
		{
			// A clone counts only if it was never seen before and sits exactly at the given spot,
			// so numbers over another fighter or from an earlier call are skipped.
			foreach (GameObject o in Host.Objects)
				if (o.name == "DamageValue(Clone)" && seen.Add(o) && o.transform.position == at)
					shown.Add(o.GetComponent<TextMesh>().text);
			return shown.Count > 0;
		}, maxFrames);
		return shown;
	}

	[Fact]
	public void HeroStrikesTheTargetAndSkillOneCostsSoulsAndHitsHarder()
	{
		PlayerPrefs.SetInt("Soul", 100);
		// The huge hp buff keeps the target alive through every hit, so the hp arithmetic below
		// stays exact.
		Game.Halo_NpcBuff_HpUp = 10000000;
		Player hero = MakeHero();
		MakeEnemy(1, 1, Game.Npc_1_Csys);
		UI_fire_User_Skill_button skill = Scene.Make<UI_fire_User_Skill_button>();
		skill.Num = 1;
		UIButton button = Button(skill);

		// The first numbers over the slot 1 target come from the basic attack. They must lie
		// between half and twice Sk_0_Attack, and their sum must come off the target's hp exactly.
		long first = NextShown(Game.Npc_1_Csys).Select(long.Parse).Sum();
		Assert.Equal(1, Game.Tag1_Num);
		Assert.InRange(first, Player.Sk_0_Attack / 2, Player.Sk_0_Attack * 2);
		Assert.Equal(UI_fire.Fire_NpcTagHpMax_1 - first, UI_fire.Fire_NpcTagHp_1);

		// The skill button turns on only after some frames, and the click then takes Sk_1_Mp from
		// the saved 100 souls.
		Assert.True(Host.RunUntil(() => button.isEnabled, 200));
		Host.Click(skill.gameObject);
		Assert.Equal(100 - Player.Sk_1_Mp, PlayerPrefs.GetInt("Soul"));
		long hp = UI_fire.Fire_NpcTagHp_1;
		List<long> hits = NextShown(Game.Npc_1_Csys).Select(long.Parse).ToList();
		Assert.Equal("Hit2", hero.Player_AN.CurrentState);
		// The skill's biggest number lies above twice the basic attack and at most twice
		// Sk_1_Attack, which tells it apart from a basic hit.
		Assert.InRange(hits.Max(), 2 * Player.Sk_0_Attack + 1, 2 * Player.Sk_1_Attack);
		Assert.Equal(hp - hits.Sum(), UI_fire.Fire_NpcTagHp_1);
		// After use, the button stays off while the cooldown label shows text.
		Assert.False(button.isEnabled);
		Assert.NotEqual(string.Empty, skill.label_cd.text);
	}

	[Fact]
	public void HeroSitsInCampStandsInTheHallAndSavesClampedLevels()
	{
		// Scene 0 is the camp: the hero sits at Main_Player_Csys with his name hidden.
		Game.Scene_Num = 0;
		PlayerPrefs.SetString("Player_Name", "魔王");
		// A saved skill level of 150 is written back as 100 within the first frame.
		PlayerPrefs.SetInt("Player_Skill_1_lv", 150);
		Player hero = MakeHero();
		Host.Frame();
		Assert.Equal(Game.Main_Player_Csys, hero.transform.position);
		Assert.Equal("Sit", hero.Player_AN.CurrentState);
		Assert.False(hero.Name_Text.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("Player_Skill_1_lv"));

		Game.Scene_Num = 1;
		Host.Frames(60);
		Assert.Equal(Game.FB_0_Player_1_Csys, hero.transform.position);
		Assert.Equal("Wait", hero.Player_AN.CurrentState);
		// In the hall the name label shows "Lv.???" before the saved name.
		Assert.Equal("Lv.??? 魔王", hero.Name_Text.GetComponent<TextMesh>().text);
		Assert.True(hero.Name_Text.activeSelf);
		// Warrior_on moves the hero to the second hall spot on the next frame.
		Game.Warrior_on = true;
		Host.Frame();
		Assert.Equal(Game.FB_0_Player_2_Csys, hero.transform.position);

		// In scene 3 he is parked at null_Csys with his hp bar hidden.
		Game.Scene_Num = 3;
		Host.Frames(50);
		Assert.Equal(Game.null_Csys, hero.transform.position);
		Assert.False(hero.Hp_Bar_all.activeSelf);
	}

	[Fact]
	public void EnemyHitMakesTheHeroFlinchButNeverHurtsHim()
	{
		Game.Halo_NpcBuff_HpUp = 10000000;
		// The attack buff lifts Npc_Atk into 100000 to 200000, far above the hero's Def, so the
		// damage formula below is checked on large numbers.
		Game.Halo_NpcBuff_AtkUp = 100000;
		Player hero = MakeHero();
		MakeEnemy(1, 1, Game.Npc_1_Csys);
		List<string> shown;
		// Misses show Miss_text, so the loop keeps reading the next numbers over the hero until a
		// real hit appears.
		do
			shown = NextShown(Game.FB_0_Player_1_Csys);
		while (shown.Contains(Game.Miss_text));

		Assert.Equal(1, Game.Npc_HitType);
		Assert.InRange(Game.Npc_Atk, 100000, 200000);
		// Shown damage is half of attack minus Def, with attack doubled on a crit. For example,
		// Npc_Atk 150000 gives (150000 - Def) * 0.5 or (300000 - Def) * 0.5, cut to long.
		long normal = (long)((Game.Npc_Atk - Player.Def) * 0.5f), crit = (long)((Game.Npc_Atk * 2 - Player.Def) * 0.5f);
		Assert.Contains(long.Parse(shown[0]), new[] { normal, crit });
		Assert.Equal("BeHit", hero.Player_AN.CurrentState);
		Assert.Contains(Host.Objects, o => o.name == "Say_BeHit_obj(Clone)");
		// The hp bar scale stays at 1,1,1: the hit is shown but no hp is lost.
		Assert.Equal(new Vector3(1, 1, 1), hero.Hp_Bar.transform.localScale);
		// The stat refresh keeps the hit pose for its half second.
		Player.ReTurn = true;
		Host.Frame();
		Assert.Equal("BeHit", hero.Player_AN.CurrentState);
	}

	[Fact]
	public void HudShowsTheChosenTargetAndAPotionHealsTheFloorGuardian()
	{
		// The guardian lives in the camp and then enters its floor.
		Game.Scene_Num = 0;
		// The guardian is owned, and two hp potions are in stock.
		PlayerPrefs.SetInt("Warrior_P1_Have", 1);
		PlayerPrefs.SetInt("Items_Hp", 2);
		Warrior_P1 guard = Scene.Make<Warrior_P1>();
		guard.Name_Text.AddComponent<TextMesh>();
		guard.Hit_obj = HitPrefab(false);
		Host.Frame();
		Game.Scene_Num = 2;
		UI_fire hud = Scene.Make<UI_fire>();
		// Both enemies get hit prefabs without colliders, so nobody is hurt during the frames
		// below.
		MakeEnemy(1, 1, Game.Npc_1_Csys, false);
		MakeEnemy(3, 2, Game.Npc_3_Csys, false);
		UI_fire_NpcTagButton[] tabs = new UI_fire_NpcTagButton[6];
		for (int i = 1; i <= 5; i++)
		{
			tabs[i] = Scene.Make<UI_fire_NpcTagButton>();
			tabs[i].Num = i;
			Button(tabs[i]);
		}
		UI_fire_User_Skill_button potion = Scene.Make<UI_fire_User_Skill_button>();
		potion.Num = 4;
		Button(potion);
		Host.Frames(10);

		Assert.Equal(1, Game.Tag1_Num);
		// Slot 2 has no enemy, so its tab refuses the click, while tab 3's click switches the
		// target.
		Assert.False(Host.Click(tabs[2].gameObject));
		Assert.True(Host.Click(tabs[3].gameObject));
		Host.Frames(6);
		Assert.Equal(3, Game.Tag1_Num);
		Assert.True(tabs[3].top.gameObject.activeSelf);
		Assert.False(tabs[1].top.gameObject.activeSelf);
		Assert.StartsWith("Lv.", hud.Fire_NpcTagName_Label.text);
		Assert.EndsWith("古格斗家", hud.Fire_NpcTagName_Label.text);
		Assert.Equal(UI_fire.Fire_NpcTagHp_3.ToString(), hud.Fire_NpcTagHp_Label.text);

		// The guardian is set to half its max hp, and ReTurn makes it reread its stats. The potion
		// must then bring hp to at least max/2 + max/3, capped at max. For example, max 900 gives
		// at least 750.
		int max = PlayerPrefs.GetInt("Warrior_P1_HpMax");
		PlayerPrefs.SetInt("Warrior_P1_Hp", max / 2);
		Warrior_P1.ReTurn = true;
		Host.Frame();
		Assert.True(Host.RunUntil(() => potion.GetComponent<UIButton>().isEnabled, 100));
		Host.Click(potion.gameObject);
		// One of the two potions is spent.
		Assert.Equal(1, PlayerPrefs.GetInt("Items_Hp"));
		Host.Frames(100);
		int hp = PlayerPrefs.GetInt("Warrior_P1_Hp");
		Assert.InRange(hp, max / 2 + max / 3, max);
		Assert.Equal(hp + "/" + max, hud.label_UserHp.text);
	}

	[Fact]
	public void ExitPanelLeavesTheBattleForTheCamp()
	{
		UI_all ui = Scene.Make<UI_all>();
		Game.GameReTurn_All();
		Game.Halo_NpcBuff_HpUp = 10000000;
		Player hero = MakeHero();
		MakeEnemy(1, 1, Game.Npc_1_Csys);
		UI_dk_Open open = Scene.Make<UI_dk_Open>();
		// The test expects a click on this opener to show the exit panel.
		open.Open_Panel_ID = 9999;
		Button(open);
		UI_fire_ExitButton exit = Scene.Make<UI_fire_ExitButton>();
		// The exit button sits under the exit panel, and the test expects its clicks to fail while
		// that panel is hidden.
		exit.transform.SetParent(ui.Panel_BRINOVO_Exit.transform);
		// Waits up to 10 frames for the hero to pick the slot 1 target.
		Assert.True(Host.RunUntil(() => Game.Tag1_Num == 1, 10));
		Assert.False(Host.Click(exit.gameObject));

		Assert.True(Host.Click(open.gameObject));
		Host.Frame();
		Assert.True(ui.Panel_BRINOVO_Exit.gameObject.activeSelf);
		Assert.True(Host.Click(exit.gameObject));
		// Two frames after leaving, the game is back in camp. One ToNext_obj clone exists, the
		// enemy is gone and its slot freed, no target is chosen, the hero sits at the camp spot,
		// and the opener is off.
		Host.Frames(2);
		Assert.Equal(0, Game.Scene_Num);
		Assert.False(ui.Panel_BRINOVO_Exit.gameObject.activeSelf);
		Assert.Single(Host.Objects, o => o.name == "ToNext_obj(Clone)");
		Assert.Null(Host.Find("Npc_ordinary"));
		Assert.False(Game.Npc_1_Csys_on);
		Assert.Equal(0, Game.Tag1_Num);
		Assert.Equal(Game.Main_Player_Csys, hero.transform.position);
		Assert.Equal("Sit", hero.Player_AN.CurrentState);
		Assert.False(open.GetComponent<UIButton>().isEnabled);
	}
}

/*
 * Covers the floor battles from the attack button onward, checking HP, mana, rewards, spawns and
 * debuffs. Templates live under an inactive "prefabs" holder, so they are inactive in the
 * hierarchy until cloned. NpcPrefab fills an enemy class's public fields by reflection, SpawnPoint
 * places a spawner on a slot, and StartBattle adds the floor's guardian, clicks attack and waits
 * until the requested slots hold enemies. Results are read from PlayerPrefs keys, UI_fire statics
 * and the damage-number clones that Popups collects at a position, and are compared with values
 * worked out by LvSlv and Damage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The floor battles (scenes 2..7): the guardian Warrior_P1 on floor one against enemies from Npc_on.
public class BattleTests
{
	readonly GameObject prefabs;
	/// <summary>
	/// Set by StartBattle; null when the guardian's class is neither Warrior_P1 nor derived from
	/// it.
	/// </summary>
	Warrior_P1 warrior;

	public BattleTests()
	{
		Scene.Reset();
		prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		Scene.Make<Game>();
		// Clones of this template are named "DamageValue(Clone)", the name Popups looks for.
		Scene.Make<Game_DamageValue>(d => d.DamageValue_obj = Prefab("DamageValue", typeof(TextMesh)));
		Scene.Make<Game_Effect>();
	}

	GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(prefabs.transform);
		foreach (Type t in components)
			Scene.Add(go, t);
		return go;
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		foreach (Type t in components)
			Scene.Add(go, t);
		return go;
	}

	// The hit object prefab: a 1x1 box that overlaps a 1x1 body it is spawned on.
	GameObject HitPrefab()
	{
		return Prefab("Hit_obj", typeof(Hit_obj), typeof(BoxCollider2D));
	}

	// An enemy prefab of class T: a 1x1 body tagged Npc with its plates and hit object as children.
	GameObject NpcPrefab<T>(int id) where T : Component, new()
	{
		// The name "<class>_<id>" is what the hard-mode test cuts at an underscore to tell kinds
		// apart.
		GameObject go = Prefab(typeof(T).Name + "_" + id, typeof(BoxCollider2D), typeof(Npc_HitID));
		go.tag = "Npc";
		T npc = go.AddComponent<T>();
		// Fields are matched by name, so a class without one of these names is simply not given
		// it; each enemy gets its own hit template.
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			if (f.Name == "Npc_ID")
				f.SetValue(npc, id);
			else if (f.Name == "Npc_An")
				f.SetValue(npc, go.AddComponent<Animator>());
			else if (f.Name == "Slv_An")
				f.SetValue(npc, Child(go, "Slv", typeof(Animator)).GetComponent<Animator>());
			else if (f.Name == "Name_Text" || f.Name == "text_timer")
				f.SetValue(npc, Child(go, f.Name, typeof(TextMesh)));
			else if (f.Name == "Hit_obj")
				f.SetValue(npc, HitPrefab());
		}
		Scene.Wire(npc);
		return go;
	}

	static Vector3 Slot(int n)
	{
		// Index 0 is null_Csys, so slot numbers 1 to 5 index the array directly.
		return new[] { Game.null_Csys, Game.Npc_1_Csys, Game.Npc_2_Csys, Game.Npc_3_Csys, Game.Npc_4_Csys, Game.Npc_5_Csys }[n];
	}

	static bool Filled(int n)
	{
		// Index 0 is always false, matching Slot.
		return new[] { false, Game.Npc_1_Csys_on, Game.Npc_2_Csys_on, Game.Npc_3_Csys_on, Game.Npc_4_Csys_on, Game.Npc_5_Csys_on }[n];
	}

	// A spawn point on its slot position with the ordinary enemies of the given types (no
	// adventurers); in hard mode also the six elites, five heroes and the dragon.
	Npc_on SpawnPoint(int slot, params int[] types)
	{
		Npc_on on = Scene.Make<Npc_on>(o => {
			o.Csys_ID = slot;
			// One template per listed number, each with that Npc_ID; a repeated number still makes
			// separate templates.
			o.Npc_ordinary = types.Select(NpcPrefab<Npc_ordinary>).ToArray();
			// Empty arrays, so only the ordinary enemies can spawn outside hard mode.
			o.Npc_ordinaryAdventurer = o.Npc_elite = o.Npc_hero = new GameObject[0];
			// Game.Helling is read when the spawn point is built, so hard mode must be set before
			// SpawnPoint or StartBattle.
			if (Game.Helling)
			{
				// Elite IDs are 1 to 6.
				o.Npc_elite = Enumerable.Range(1, 6).Select(NpcPrefab<Npc_Elite>).ToArray();
				o.Npc_hero = new[] { NpcPrefab<Npc_Hero_1>(0), NpcPrefab<Npc_Hero_2>(0), NpcPrefab<Npc_Hero_3>(0),
					NpcPrefab<Npc_Hero_4>(0), NpcPrefab<Npc_Hero_5>(0), NpcPrefab<Npc_Hero_6>(0) };
				o.Npc_dragon = NpcPrefab<Npc_Hero_Dragon>(0);
			}
		});
		on.transform.position = Slot(slot);
		return on;
	}

	// The floor's guardian (Warrior_P1 on floor 2 ... P6 on floor 7) in the main scene, then the floor's
	// attack button clicked; runs until the enemies of slots 1..enemies have spawned.
	void StartBattle(int enemies = 1, int floor = 2)
	{
		// Floor f is guarded by Warrior_P(f − 1): floor 2 marks Warrior_P1_Have.
		PlayerPrefs.SetInt("Warrior_P" + (floor - 1) + "_Have", 1);
		GameObject go = new GameObject("Warrior");
		// Kept inactive while assembled; AddComponent defers Awake on an inactive object, so the
		// guardian wakes when it is activated below, after its fields are set.
		go.SetActive(false);
		go.tag = "Warrior";
		go.AddComponent<BoxCollider2D>();
		// The guardian class is looked up by name in the game's assembly, Warrior_P1 to
		// Warrior_P6.
		Component w = Scene.Add(go, typeof(Game).Assembly.GetType("Warrior_P" + (floor - 1)));
		w.GetType().GetField("Name_Text").SetValue(w, Child(go, "Name", typeof(TextMesh)));
		w.GetType().GetField("Hit_obj").SetValue(w, HitPrefab());
		Scene.Wire(w);
		go.SetActive(true);
		warrior = w as Warrior_P1;
		for (int n = 1; n <= enemies; n++)
			SpawnPoint(n, 1, 1, 1, 1, 1, 1);
		UI_tab2_map_Fire_Button fire = Scene.Make<UI_tab2_map_Fire_Button>();
		fire.gameObject.AddComponent<UIButton>();
		UI_tab2.Map_Num = floor;
		Host.Frames(11);
		Assert.True(Host.Click(fire.gameObject));
		Assert.Equal(floor, Game.Scene_Num);
		// Up to 200 frames for every slot from 1 to enemies to be filled.
		Assert.True(Host.RunUntil(() => Enumerable.Range(1, enemies).All(Filled), 200));
		Host.Frame();
	}

	static Npc_ordinary EnemyAt(Vector3 pos)
	{
		return Host.Objects.Select(o => o.GetComponent<Npc_ordinary>())
			.First(n => n != null && n.gameObject.activeInHierarchy && n.transform.position == pos);
	}

	// Level and rank as the enemy shows them: its name plate "Lv.N name" and its rank animation "Slv0..3".
	static (int lv, int slv) LvSlv(Npc_ordinary npc)
	{
		string plate = npc.Name_Text.GetComponent<TextMesh>().text;
		// Digits from index 3 up to the first space: "Lv.12 name" gives 12.
		int lv = int.Parse(plate.Substring(3, plate.IndexOf(' ') - 3));
		// The state's fourth character is the rank digit: "Slv2" gives 2 − 0 + 1 = rank 3, so Slv0
		// to Slv3 map to ranks 1 to 4.
		return (lv, npc.Slv_An.CurrentState[3] - '0' + 1);
	}

	// Damage of a type-2 hit of that value on a type-1 enemy (Mdef 1 per level and rank²): normal and crit.
	static (long normal, long crit) Damage(long value, int lv, int slv)
	{
		// Example: level 10, rank 2 gives 3 + 10 × 4 = 43.
		int mdef = 3 + lv * slv * slv;
		float lvDef = 1 - (50 * lv) / (50 * lv + Game.Lv_Def_Rate);
		// A crit doubles the value before the defence is taken off; the long cast truncates and
		// the result is at least 1. Example: value 1000 against 43 gives 957 × lvDef normal and
		// 1957 × lvDef crit.
		return (Math.Max(1, (long)((value - mdef) * lvDef)), Math.Max(1, (long)((value * 2 - mdef) * lvDef)));
	}

	// Runs frames while cond holds and returns the numbers that popped up at pos meanwhile.
	static List<TextMesh> Popups(Vector3 pos, Func<bool> cond, int maxFrames)
	{
		// Objects present before the loop are skipped. Reference comparison is used because
		// Object.Equals calls two destroyed objects equal, which would merge them in the set.
		HashSet<GameObject> seen = new HashSet<GameObject>(Host.Objects, ReferenceEqualityComparer.Instance);
		List<TextMesh> shown = new List<TextMesh>();
		// cond is checked before each frame, so the scan stops as soon as it is false.
		for (int i = 0; i < maxFrames && cond(); i++)
		{
			Host.Frame();
			foreach (GameObject o in Host.Objects)
				if (o.name == "DamageValue(Clone)" && o.transform.position == pos && seen.Add(o))
					shown.Add(o.GetComponent<TextMesh>());
		}
		return shown;
	}

	[Fact]
	public void PickingAFloorAndAttackingEntersItsBattleAndLocksIt()
	{
		UI_all.Bottom_Tab_ID = 2;
		PlayerPrefs.SetInt("Warrior_P1_Have", 1);
		UI_tab2 tab = Scene.Make<UI_tab2>();
		UI_tab2_map_Button[] maps = new UI_tab2_map_Button[3];
		for (int n = 1; n <= 3; n++)
		{
			int num = n;
			maps[n - 1] = Scene.Make<UI_tab2_map_Button>(b => { b.Num = num; b.gameObject.AddComponent<UIButton>(); });
		}
		UI_tab2_map_Fire_Button fire = Scene.Make<UI_tab2_map_Fire_Button>(b => b.gameObject.AddComponent<UIButton>());
		Host.Frames(11);
		// Floor one's guardian is owned and floor two's is not, hence green and grey.
		Assert.Equal("UI_tab3_tip_green", maps[1].sprite_tip.spriteName);
		Assert.Equal("UI_tab3_tip_grey", maps[2].sprite_tip.spriteName);

		// Floor two's guardian is not owned: its attack button stays off.
		Assert.True(Host.Click(maps[2].gameObject));
		Host.Frames(11);
		Assert.False(fire.GetComponent<UIButton>().isEnabled);
		Assert.False(Host.Click(fire.gameObject));

		Assert.True(Host.Click(maps[1].gameObject));
		Host.Frames(11);
		Assert.Equal(2, UI_tab2.Map_Num);
		// The selected floor's own button turns off.
		Assert.False(maps[1].GetComponent<UIButton>().isEnabled);
		Assert.Equal("永恒之地：一层", tab.label_mapName.text);
		Assert.True(Host.Click(fire.gameObject));
		Assert.Equal(2, Game.Scene_Num);
		Assert.True(Game.Scene_ToNext);
		Host.Frames(11);
		// Entering starts the floor's reset countdown, shown from 29:59.
		Assert.Equal("重置时间 29:59", tab.label_mapTimer.text);
		Assert.False(fire.GetComponent<UIButton>().isEnabled);
		// The floor just entered is greyed out.
		Assert.Equal("UI_tab3_tip_grey", maps[1].sprite_tip.spriteName);
	}

	[Fact]
	public void HardModeNeedsAnEpicFragmentAndSlidesTheButtons()
	{
		UI_tab2_map_Pattern_Button on = Scene.Make<UI_tab2_map_Pattern_Button>(b => { b.Num = 0; b.gameObject.AddComponent<TweenPosition>(); });
		UI_tab2_map_Pattern_Button off = Scene.Make<UI_tab2_map_Pattern_Button>(b => { b.Num = 1; b.gameObject.AddComponent<TweenPosition>(); });
		UI_all.Panel_3JDK_Tip_on = false;
		// With no epic fragment the click fails and only opens the tip panel.
		Host.Click(on.gameObject);
		Assert.False(Game.Helling);
		Assert.True(UI_all.Panel_3JDK_Tip_on);

		PlayerPrefs.SetInt("Items_EpicFragments", 1);
		Host.Click(on.gameObject);
		Host.Frames(11);
		Assert.True(Game.Helling);
		// Hard mode checks for a fragment but does not spend it.
		Assert.Equal(1, PlayerPrefs.GetInt("Items_EpicFragments"));
		// The two buttons' tweens swap direction on each switch.
		Assert.False(on.GetComponent<TweenPosition>().Forward);
		Assert.True(off.GetComponent<TweenPosition>().Forward);

		Host.Click(off.gameObject);
		Host.Frames(11);
		Assert.False(Game.Helling);
		Assert.True(on.GetComponent<TweenPosition>().Forward);
		Assert.False(off.GetComponent<TweenPosition>().Forward);
	}

	[Fact]
	public void EnemyOfTheCurrentWorldSpawnsInItsSlot()
	{
		Game.World_Num = 2;
		// Ten types offered; in world 2 the test expects IDs 6 to 10 and levels 11 to 20.
		SpawnPoint(3, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
		Game.Scene_Num = 2;
		// No enemy yet after 95 frames, one within 10 more: the spawn falls between 95 and 105
		// frames, about 1.9 to 2.1 s.
		Host.Frames(95);
		Assert.False(Game.Npc_3_Csys_on);
		Assert.True(Host.RunUntil(() => Game.Npc_3_Csys_on, 10));
		Host.Frame();
		Npc_ordinary npc = EnemyAt(Game.Npc_3_Csys);
		Assert.InRange(npc.Npc_ID, 6, 10);
		// The enemy's HitID is its slot number.
		Assert.Equal(3, npc.GetComponent<Npc_HitID>().HitID);
		Assert.InRange(LvSlv(npc).lv, 11, 20);
		Assert.Equal(npc.Name_Text.GetComponent<TextMesh>().text, UI_fire.Fire_NpcTagName_3);
		Assert.Equal(UI_fire.Fire_NpcTagHpMax_3, UI_fire.Fire_NpcTagHp_3);

		// One enemy per slot while it lives.
		Host.Frames(200);
		Assert.Single(Host.Objects, o => o.GetComponent<Npc_ordinary>() != null && o.activeInHierarchy);
	}

	[Fact]
	public void HardModeBringsElitesAndHeroesThatFight()
	{
		Game.Helling = true;
		// Raises the guardian's contract skill 3 level for this run.
		Player.ContractSkill_3_lv = 190;
		StartBattle(5);
		HashSet<string> kinds = new HashSet<string>();
		for (int i = 0; i < 1500; i++)
		{
			Host.Frame();
			foreach (GameObject o in Host.Objects)
				if (o.tag == "Npc" && o.activeInHierarchy)
					kinds.Add(o.name.Substring(0, o.name.IndexOf('_', 4)));
		}
		Assert.Contains("Npc_Elite", kinds);
		Assert.Contains(kinds, k => k.StartsWith("Npc_Hero"));
		Assert.All(new[] { UI_fire.Fire_NpcTagName_1, UI_fire.Fire_NpcTagName_2, UI_fire.Fire_NpcTagName_3,
			UI_fire.Fire_NpcTagName_4, UI_fire.Fire_NpcTagName_5 }, n => Assert.StartsWith("Lv.", n));
		// Below its maximum HP, so the enemies landed hits on the guardian.
		Assert.True(PlayerPrefs.GetInt("Warrior_P1_Hp") < PlayerPrefs.GetInt("Warrior_P1_HpMax"));
	}

	[Fact]
	public void WarriorAutoAttacksTheSelectedEnemyAndItsHpFallsByTheFormula()
	{
		// Huge enemy HP keeps the targets alive for the whole measurement.
		Game.Halo_NpcBuff_HpUp = 1000000;
		StartBattle(2);
		UI_fire_NpcTagButton tag2 = Scene.Make<UI_fire_NpcTagButton>(b => { b.Num = 2; b.gameObject.AddComponent<UIButton>(); });
		Host.Frame();
		Assert.True(Host.Click(tag2.gameObject));
		Assert.Equal(2, Game.Tag1_Num);
		(int lv, int slv) = LvSlv(EnemyAt(Game.Npc_2_Csys));
		// The auto attack's value: Matk × 1.1, truncated.
		long sk0 = (long)(PlayerPrefs.GetInt("Warrior_P1_Matk") * 1.1f);
		(long normal, long crit) = Damage(sk0, lv, slv);
		long hp1 = UI_fire.Fire_NpcTagHp_1, hp2 = UI_fire.Fire_NpcTagHp_2;

		List<TextMesh> shown = Popups(Game.Npc_2_Csys, () => true, 1500);
		long sum = 0;
		int misses = 0;
		foreach (TextMesh t in shown)
		{
			if (t.text == Game.Miss_text)
				misses++;
			else
			{
				long v = long.Parse(t.text);
				// Yellow numbers are crits.
				Assert.Equal(t.color.Equals(new Color(1, 1, 0)) ? crit : normal, v);
				sum += v;
			}
		}
		Assert.InRange(shown.Count, 10, 30);
		// At least one miss and at least one hit.
		Assert.InRange(misses, 1, shown.Count - 1);
		// The HP lost equals the shown numbers exactly, and enemy 1 is untouched, so only the
		// tagged enemy was attacked.
		Assert.Equal(hp2 - sum, UI_fire.Fire_NpcTagHp_2);
		Assert.Equal(hp1, UI_fire.Fire_NpcTagHp_1);
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	public void EveryFloorsGuardianAttacksAndCastsOnItsFloor(int floor)
	{
		Game.Halo_NpcBuff_HpUp = 1000000;
		StartBattle(1, floor);
		string key = "Warrior_P" + (floor - 1);
		UI_fire_User_Skill_button skill = Scene.Make<UI_fire_User_Skill_button>(b => { b.Num = 1; b.gameObject.AddComponent<UIButton>(); });
		Host.Frames(60);
		Assert.True(Host.Click(skill.gameObject));
		Host.Frames(50);
		// The default of −1 tells a missing key apart from 0.
		Assert.Equal(0, PlayerPrefs.GetInt(key + "_Skill_1_on", -1));
		int mpMax = PlayerPrefs.GetInt(key + "_MpMax");
		// Upper bound is the maximum minus the cost plus two thousandths of the maximum for
		// regeneration. Example: max 5000, cost 600 gives at most 4410.
		Assert.InRange(PlayerPrefs.GetInt(key + "_Mp"), 1, mpMax - PlayerPrefs.GetInt(key + "_Skill_1_Mp") + 2 * (mpMax / 1000));
		Assert.False(skill.GetComponent<UIButton>().isEnabled);
		// Both sides land hits: the enemy's HP falls and numbers pop up on the guardian.
		Assert.Contains(Popups(Game.FB_1_6_Warrior_Csys, () => true, 500), t => t.text != Game.Miss_text);
		Assert.True(UI_fire.Fire_NpcTagHp_1 < UI_fire.Fire_NpcTagHpMax_1);
	}

	[Fact]
	public void SkillButtonCastsPaysItsManaAndCoolsDown()
	{
		Game.Halo_NpcBuff_HpUp = 1000000;
		StartBattle();
		UI_fire_User_Skill_button skill = Scene.Make<UI_fire_User_Skill_button>(b => { b.Num = 1; b.gameObject.AddComponent<UIButton>(); });
		Host.Frames(60);
		int mp = PlayerPrefs.GetInt("Warrior_P1_Mp");
		int cost = PlayerPrefs.GetInt("Warrior_P1_Skill_1_Mp");
		Assert.Equal(mp, PlayerPrefs.GetInt("Warrior_P1_MpMax"));
		Assert.Equal(cost.ToString(), skill.label_mp.text);
		Assert.Equal("雷鸣术", skill.label_name.text);
		Assert.True(skill.GetComponent<UIButton>().isEnabled);

		Assert.True(Host.Click(skill.gameObject));
		// Skill 1's hit value: Matk × 1.76, truncated.
		long sk1 = (long)(PlayerPrefs.GetInt("Warrior_P1_Matk") * (1.6f + 0.16f));
		Assert.True(Host.RunUntil(() => Host.Objects.Any(o => o.name == "Hit_obj(Clone)" && o.GetComponent<Hit_obj>().Value == sk1
			&& o.transform.position == Game.Npc_1_Csys), 5));
		Host.Frames(50);
		Assert.False(skill.GetComponent<UIButton>().isEnabled);
		Assert.False(Host.Click(skill.gameObject));
		// After 50 frames, 1 s at 0.02 s each, the cooldown label still reads 4-something seconds.
		Assert.StartsWith("4.", skill.label_cd.text);
		// Paid, less the regeneration of about a second (a thousandth of the maximum per second).
		Assert.InRange(PlayerPrefs.GetInt("Warrior_P1_Mp"), mp - cost, mp - cost + 2 * (mp / 1000));

		// Comes back within 300 frames, that is 6 s, and the label clears.
		Assert.True(Host.RunUntil(() => skill.GetComponent<UIButton>().isEnabled, 300));
		Assert.Equal("", skill.label_cd.text);
	}

	[Fact]
	public void EnemyAttacksBackAndTheWarriorDiesAtZeroHp()
	{
		// Strong enemies with huge HP make sure the guardian dies first.
		Game.Halo_NpcBuff_HpUp = Game.Halo_NpcBuff_AtkUp = 1000000;
		StartBattle();
		Assert.Equal(Game.FB_1_6_Warrior_Csys, warrior.transform.position);
		Assert.True(PlayerPrefs.GetInt("Warrior_P1_Hp") > 0);

		List<TextMesh> shown = Popups(Game.FB_1_6_Warrior_Csys, () => PlayerPrefs.GetInt("Warrior_P1_Dead") == 0, 3000);
		Assert.Equal(1, PlayerPrefs.GetInt("Warrior_P1_Dead"));
		// The last number before death is a hit, not a miss.
		Assert.NotEqual(Game.Miss_text, shown.Last().text);
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Warrior_P1_Hp"));
		Assert.True(Game.Dead_on);
		Assert.Equal("Dead", warrior.Warrior_AN.CurrentState);

		// The enemies hold their attacks while the guardian lies dead.
		Assert.Empty(Popups(Game.FB_1_6_Warrior_Csys, () => true, 500));
	}

	[Fact]
	public void SlainEnemyPaysExpGoldSoulAndHeroSoul()
	{
		StartBattle();
		Npc_ordinary npc = EnemyAt(Game.Npc_1_Csys);
		(int lv, int slv) = LvSlv(npc);
		Assert.True(Host.RunUntil(() => PlayerPrefs.GetInt("Gold") > 0, 3000));
		Assert.False(Game.Npc_1_Csys_on);
		Assert.Equal("Dead", npc.Npc_An.CurrentState);
		// Example: level 12, rank 2 gives 10 + 6 × 24 = 154 exp, 5 + (int)9.6 = 14 gold, and 1 +
		// (int)0.24 = 1 soul.
		Assert.Equal(10 + 6 * lv * slv, PlayerPrefs.GetInt("Warrior_P1_Exp"));
		Assert.Equal(5 + (int)(4 * (lv / 10f) * slv), PlayerPrefs.GetInt("Gold"));
		Assert.Equal(1 + (int)(lv * slv / 100f), PlayerPrefs.GetInt("Soul"));
		Assert.Equal(1, PlayerPrefs.GetInt("HeroSoul_" + slv));
		Assert.Equal(9, PlayerPrefs.GetInt("Country_Hero_1"));

		// The body goes after 2 s and the next enemy comes to the freed slot.
		Host.Frames(101);
		Assert.True(npc == null);
		Assert.True(Game.Npc_1_Csys_on);
		Host.Frame();
		Assert.NotNull(EnemyAt(Game.Npc_1_Csys));
	}

	// Each guardian's on-hit debuff is the one its contract tooltip names: 4 drain, 5 armour break, 6 weapon break.
	[Theory]
	[InlineData(5, 4)]
	[InlineData(6, 5)]
	[InlineData(7, 6)]
	public void GuardiansOnHitDebuffIsTheirOwn(int floor, int buff)
	{
		// Contract skill 0 is set to level 100 before the battle, so the on-hit debuff shows up
		// within 500 frames.
		PlayerPrefs.SetInt("Warrior_P" + (floor - 1) + "_ContractSkill_0_lv", 100);
		Game.Halo_NpcBuff_HpUp = 1000000;
		StartBattle(1, floor);
		Assert.True(Host.RunUntil(() => Game.Warrior_Hit_buff != 0, 500));
		// The debuff number is floor − 1: floor 5 gives 4.
		Assert.Equal(buff, Game.Warrior_Hit_buff);
	}

	// Skill 2 of the fifth and sixth guardians hits two targets, as its tooltip says.
	[Theory]
	[InlineData(6)]
	[InlineData(7)]
	public void SkillTwoHitsTheSecondTargetToo(int floor)
	{
		Game.Halo_NpcBuff_HpUp = 1000000;
		StartBattle(2, floor);
		UI_fire_User_Skill_button skill = Scene.Make<UI_fire_User_Skill_button>(b => { b.Num = 2; b.gameObject.AddComponent<UIButton>(); });
		Host.Frames(60);
		Assert.True(Host.Click(skill.gameObject));
		// Read just after the click; the second target must differ from the first.
		Vector3 second = Game.Tag2_Csys;
		Assert.NotEqual(Game.Tag1_Csys, second);
		// Only a hit object with the guardian's hit tag counts, so the enemies' own hits cannot
		// satisfy this.
		Assert.True(Host.RunUntil(() => Host.Objects.Any(o => o.name == "Hit_obj(Clone)" && o.tag == Game.Warrior_HitTag
			&& o.transform.position == second), 100));
	}

	[Fact]
	public void FirstGuardiansSkillSixFollowsItsSiblings()
	{
		StartBattle();
		// Example: Matk 1000 and skill 3 level 5 give 1000 × (2.4 + 1.2) / 3 = 1200, and the tip
		// must show it in yellow followed by grey.
		long sk6 = (long)(PlayerPrefs.GetInt("Warrior_P1_Matk") * (2.4f + PlayerPrefs.GetInt("Warrior_P1_Skill_3_lv") * 0.24f) / 3);
		Assert.Contains(Game.Color_Yellow + sk6 + Game.Color_Grey, PlayerPrefs.GetString("Warrior_P1_Skill_6_tip"));
	}
}

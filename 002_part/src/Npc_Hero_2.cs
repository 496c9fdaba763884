/*
 * Runs one enemy hero unit in a battle. Start rolls its level and a star tier from the Game
 * ranges, then derives max Hp, rewards and a random first attack delay from fixed base stats. Each
 * LateUpdate recomputes attack and defense from those bases and global modifiers, handles death
 * and rewards, and publishes name and Hp to the UI_fire slot chosen by its Npc_HitID; while alive
 * it also runs the attack timer and the timed buff effects. OnTriggerEnter2D applies incoming
 * hits, buff hits and heals to Hp, which the next LateUpdate checks for death.
 */
using UnityEngine;

public class Npc_Hero_2 : MonoBehaviour
{
	/// <summary>
	/// Slot number 1 to 5, re-read from the Npc_HitID component every frame; it selects which
	/// Game.Npc_N_Csys_on flag and which UI_fire slot fields this unit writes, and other values
	/// fall to the empty default cases.
	/// </summary>
	int HitID;

	string Name;
	string Icon;

	public Animator Npc_An;
	public Animator Slv_An;

	public GameObject Name_Text;

	public GameObject Hp_Bar;

	public GameObject Hitdian1;
	public GameObject Hit_Fire_obj1;

	public GameObject Hitdian2;
	public GameObject Hit_Fire_obj2;

	public GameObject Hit_obj;

	int Effect_obj_ID;

	/// <summary>
	/// Dialogue lines built in Start: Say_4 is spoken on death, and Say_1 to Say_3 are picked at
	/// random when an attack starts.
	/// </summary>
	string Say_1 = string.Empty;
	string Say_2 = string.Empty;
	string Say_3 = string.Empty;
	string Say_4 = string.Empty;

	public GameObject Say_Hit_obj;
	public GameObject Say_BeHit_obj;

	int Lv;
	int Slv;
	/// <summary>
	/// Raw tier roll; Start maps it to Slv 1 to 4.
	/// </summary>
	int SLv_temp;

	long Hp;
	long Hp_Max;
	/// <summary>
	/// The _temp stat fields are base values per level; the real stats scale them by Lv * Slv *
	/// Slv, so a tier 4 unit has sixteen times the scaling of a tier 1 unit at the same level.
	/// </summary>
	int Hp_temp;

	long Atk;
	int Atk_temp;
	long Matk;
	int Matk_temp;

	int Def;
	int Def_temp;
	int Mdef;
	int Mdef_temp;

	bool Dead;
	public GameObject Effect_blood;

	int Exp;
	int Gold;
	int Soul;

	/// <summary>
	/// HitCD_temp counts up in seconds and an attack fires once it reaches HitCD.
	/// </summary>
	float HitCD_temp;
	float HitCD;

	int Skill_Type;
	int Hit_temp;
	int Skill_temp;

	Vector3 Tag_v3;

	int HitOrBuff;
	int Buff_temp;

	/// <summary>
	/// Stays true for 0.5 seconds after an attack starts, so incoming hits skip the BeHit animation
	/// during the attack animation.
	/// </summary>
	bool Hitting;
	float Hittimer;

	int Crit;
	int Hitrate;

	long BeHit_Num;

	/// <summary>
	/// Multiplier applied to every incoming player or warrior hit after defense is subtracted.
	/// </summary>
	float Lv_Def;

	int GetArtifact_Temp;
	int GetItems_Temp;

	/// <summary>
	/// buff_N_on flags are set by Warrior_Hit_buff triggers; timer1 tracks the 5 second duration
	/// and timer2 the 1 second tick, while buff_4 is a one-frame effect with no timers.
	/// </summary>
	bool buff_1_on;
	bool buff_2_on;
	bool buff_3_on;
	bool buff_4_on;
	bool buff_5_on;
	bool buff_6_on;

	float buff_1_timer1;
	float buff_2_timer1;
	float buff_3_timer1;
	float buff_5_timer1;
	float buff_6_timer1;

	float buff_1_timer2;
	float buff_2_timer2;
	float buff_3_timer2;
	float buff_5_timer2;
	float buff_6_timer2;

	/// <summary>
	/// Frozen_on blocks attacks; DefDown_on and AtkDown_on halve defense or attack through the
	/// _temp multipliers.
	/// </summary>
	bool Frozen_on;
	bool DefDown_on;
	float DefDown_temp;
	bool AtkDown_on;
	float AtkDown_temp;

	void Start()
	{
		// Integer Random.Range excludes its upper bound, so Lv lies from Npc_LvMin to Npc_LvMax -
		// 1, then is forced into 1 to 100.
		Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin, Game.Npc_LvMax), 1, 100);
		SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin, Game.Npc_SlvMax), 1, 100);

		Name = "圣殿大神官";
		Icon = "icon_GrandTheogonist";

		Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "已经到这个地步了吗";
		Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "难怪勇者们一直无法取胜";
		Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "第七阶，神圣恢复魔法！";
		Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "看来你不是这个世界该有的存在啊";

		Hp_temp = 2460;
		Atk_temp = 42;
		Matk_temp = 74;
		Def_temp = 36;
		Mdef_temp = 46;

		Hitrate = 100;
		Crit = 50;

		Skill_Type = 2;
		Effect_obj_ID = 5;

		HitCD = 6;

		// Tier bands: roll up to 67 gives 1, 68 to 87 gives 2, 88 to 97 gives 3, and 98 or more
		// gives 4.
		if (SLv_temp <= 67) { Slv = 1; }
		if (SLv_temp > 67 && SLv_temp <= 87) { Slv = 2; }
		if (SLv_temp > 87 && SLv_temp <= 97) { Slv = 3; }
		if (SLv_temp > 97) { Slv = 4; }

		// The tier sets the name color (white, blue, yellow, red) and the Slv animation state.
		switch (Slv)
		{
			case 1:
				Name_Text.GetComponent<TextMesh>().color = new Color(1, 1, 1);
				Slv_An.Play("Slv0");
				break;

			case 2:
				Name_Text.GetComponent<TextMesh>().color = new Color(0, 0.4f, 1);
				Slv_An.Play("Slv1");
				break;

			case 3:
				Name_Text.GetComponent<TextMesh>().color = new Color(1, 1, 0);
				Slv_An.Play("Slv2");
				break;

			case 4:
				Name_Text.GetComponent<TextMesh>().color = new Color(1, 0, 0);
				Slv_An.Play("Slv3");
				break;

			default:
				break;
		}

		Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;
		// Example with world power-up 1 and no halo or artifact modifiers: Lv 10, Slv 2 gives 200
		// + 2460 * 10 * 2 * 2 = 98600.
		Hp_Max = (long)Mathf.Clamp((long)(200 + Hp_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_HpUp - Game_Artifact.Artifact_NpcHpDown), 1, Game.ValueMax);

		Lv_Def = 1 - (50 * Lv) / (50 * Lv + Game.Lv_Def_Rate);

		// Starts at full health.
		Hp = Hp_Max;

		// Example with World_Num 0, Lv 10, Slv 2: Exp = 10 + 150 * 20 = 3010, Gold = 5 + 50 * 1 *
		// 2 = 105, Soul = 1 + (int)0.2 = 1.
		Exp = 10 + (150 + Game.World_Num * 3) * Lv * Slv;
		Gold = 5 + (int)((50 + Game.World_Num * 3) * (Lv / 10f) * Slv);
		Soul = 1 + (int)(Lv * Slv / 100f);

		// Float range of -6 to 6 seconds with HitCD 6, so the first attack comes 0 to 12 seconds
		// after spawning.
		HitCD_temp = Random.Range(HitCD * (-1000), HitCD * 1000) / 1000;

		Dead = false;
		Hitting = false;

		buff_1_on = false;
		buff_2_on = false;
		buff_3_on = false;
		buff_4_on = false;
		buff_5_on = false;
		buff_6_on = false;

		buff_1_timer1 = 0;
		buff_2_timer1 = 0;
		buff_3_timer1 = 0;
		buff_5_timer1 = 0;
		buff_6_timer1 = 0;

		Frozen_on = false;
		DefDown_on = false;
		AtkDown_on = false;
	}

	/// <summary>
	/// Clears this unit's Game.Npc_N_Csys_on flag for its slot and schedules the object's
	/// destruction after timer seconds.
	/// </summary>
	void Destroy_thisObj(int timer)
	{
		HitID = GetComponent<Npc_HitID>().HitID;

		switch (HitID)
		{
			case 1:
				Game.Npc_1_Csys_on = false;
				break;

			case 2:
				Game.Npc_2_Csys_on = false;
				break;

			case 3:
				Game.Npc_3_Csys_on = false;
				break;

			case 4:
				Game.Npc_4_Csys_on = false;
				break;

			case 5:
				Game.Npc_5_Csys_on = false;
				break;

			default:
				break;
		}

		Destroy(gameObject, timer);

	}

	void LateUpdate()
	{
		HitID = GetComponent<Npc_HitID>().HitID;

		// This caps Hp only at ValueMax; the heal and damage paths cap it at Hp_Max.
		Hp = (long)Mathf.Clamp(Hp, 0, Game.ValueMax);

		// Recomputed every frame, so changes to the world power-up, halo or artifact values apply
		// at once; AtkDown_temp and DefDown_temp are set at the end of the alive block, so a new
		// debuff takes effect on the following frame.
		Atk = (long)Mathf.Clamp((long)((15 + Atk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown) * AtkDown_temp), 1, Game.ValueMax);
		Matk = (long)Mathf.Clamp((long)((15 + Matk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown) * AtkDown_temp), 1, Game.ValueMax);

		Def = Mathf.Clamp((int)((3 + Def_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown) * DefDown_temp), 1, 999999999);
		Mdef = Mathf.Clamp((int)((3 + Mdef_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown) * DefDown_temp), 1, 999999999);

		// In scenes 0, 8 and 9 the unit is marked dead and removed at once, with no rewards,
		// because Dead is already true when the Hp check runs.
		if (Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9) { Dead = true; Destroy_thisObj(0); }

		// Dead guards the reward block so it runs once even though Hp stays at 0 on later frames.
		if (Hp <= 0 && Dead == false)
		{
			Dead = true;

			UI_say.Say(Say_4);

			Instantiate(Effect_blood, transform.position, Quaternion.identity);
			Npc_An.Play("Dead");
			Destroy(gameObject, 2);

			Game.GetExp(Exp);
			Game.GetGold(Gold);
			Game.GetSoul(Soul);

			// Passes the tier as the hero soul amount.
			Game.GetHeroSoul(Slv);

			// Integer range from 0 to 1000 + Rate/2, so the drop chance is 1 in (1000 + Rate/2),
			// for example 1 in 1000 when Rate is 0.
			GetArtifact_Temp = Random.Range(0, 1000 + Game_Artifact.Rate/2);
			if (GetArtifact_Temp == 0)
			{
				// Artifact id is a multiple of 10 from 0 to 170 plus World_Num clamped to 5 to 10;
				// for example roll 3 in world 7 gives 37.
				Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0, 18) * 10 + Mathf.Clamp(Game.World_Num, 5, 10), 1, 180));
			}

			// Also clears the slot flag so it is no longer marked active during the 2 second death
			// animation.
			Destroy_thisObj(2);

		}


		// Bar width is the Hp fraction, for example 49300 of 98600 gives half width.
		Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp / (float)Hp_Max, 0, 1), 1, 1);

		// Keeps this slot's target name, icon and Hp in UI_fire current every frame, including
		// after death with Hp 0.
		switch (HitID)
		{
			case 1:
				UI_fire.Fire_NpcTagName_1 = "Lv." + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_1 = Icon;
				UI_fire.Fire_NpcTagHp_1 = Hp;
				UI_fire.Fire_NpcTagHpMax_1 = Hp_Max;
				break;

			case 2:
				UI_fire.Fire_NpcTagName_2 = "Lv." + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_2 = Icon;
				UI_fire.Fire_NpcTagHp_2 = Hp;
				UI_fire.Fire_NpcTagHpMax_2 = Hp_Max;
				break;

			case 3:
				UI_fire.Fire_NpcTagName_3 = "Lv." + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_3 = Icon;
				UI_fire.Fire_NpcTagHp_3 = Hp;
				UI_fire.Fire_NpcTagHpMax_3 = Hp_Max;
				break;

			case 4:
				UI_fire.Fire_NpcTagName_4 = "Lv." + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_4 = Icon;
				UI_fire.Fire_NpcTagHp_4 = Hp;
				UI_fire.Fire_NpcTagHpMax_4 = Hp_Max;
				break;

			case 5:
				UI_fire.Fire_NpcTagName_5 = "Lv." + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_5 = Icon;
				UI_fire.Fire_NpcTagHp_5 = Hp;
				UI_fire.Fire_NpcTagHpMax_5 = Hp_Max;
				break;

			default:
				break;
		}

		if (Dead == false)
		{

			// Reasserted every frame while alive; only Destroy_thisObj clears it.
			switch (HitID)
			{
				case 1:
					Game.Npc_1_Csys_on = true;
					break;

				case 2:
					Game.Npc_2_Csys_on = true;
					break;

				case 3:
					Game.Npc_3_Csys_on = true;
					break;

				case 4:
					Game.Npc_4_Csys_on = true;
					break;

				case 5:
					Game.Npc_5_Csys_on = true;
					break;

				default:
					break;
			}

			// Attacks pause while the player is dead or this unit is frozen, but the timer keeps
			// counting, so the attack fires as soon as both end.
			HitCD_temp = HitCD_temp + Time.deltaTime;

			if (HitCD_temp >= HitCD && Game.Dead_on == false && Frozen_on == false)
			{
				Hitting = true;
				// Integer roll 0 to 999 / 1500 * 6 gives a 0 to about 4 second head start; roll
				// 750 gives 3, so the next attack comes 3 seconds later.
				HitCD_temp = Random.Range(0, 1000) / 1500f * HitCD;

				Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

				Buff_temp = Random.Range(0, 100);

				// Rolls 0 to 10 out of 0 to 99, an 11 percent chance to speak.
				if (Buff_temp <= 10)
				{
					// Rolls 0 to 3, so Say_3 takes both 2 and 3 and comes twice as often as each
					// of the others.
					switch (Random.Range(0, 4))
					{
						case 0:
							UI_say.Say(Say_1);
							break;

						case 1:
							UI_say.Say(Say_2);
							break;

						default:
							UI_say.Say(Say_3);
							break;
					}
				}

				// Hit and crit rates are published through Game globals for the receiving side to
				// read.
				Game.Npc_Hitrate_temp = Hitrate;
				Game.Npc_Crit_temp = Crit;

				switch (Game.Scene_Num)
				{
					case 1:
						if (Game.Warrior_on == false) { Tag_v3 = Game.FB_0_Player_1_Csys; }

						if (Game.Warrior_on == true)
						{
							if (Game.WarriorNum != 0) { Hit_temp = Random.Range(0, 2); } //ATK PLAYER OR WARRIORS
							if (Game.WarriorNum == 0) { Hit_temp = 1; } //ATK PLAYER

							if (Hit_temp <= 0) { Tag_v3 = Game.FB_0_Warrior_Csys; }

							if (Hit_temp != 0) { Tag_v3 = Game.FB_0_Player_2_Csys; }

						}

						break;

					default:
						Tag_v3 = Game.FB_1_6_Warrior_Csys;
						break;
				}

				// The Hit_obj prefab is changed in place before instantiating, so every copy made
				// this frame carries this tag, type, value and effect id.
				Hit_obj.tag = Game.Npc_buff_HpUp;
				Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;

				// Even odds between Hit1 at Matk and Hit2 at double Matk.
				Skill_temp = Random.Range(0, 2);

				switch (Skill_temp)
				{
					case 0:
						Npc_An.Play("Hit1");

						Hit_obj.GetComponent<Hit_obj>().Value = Matk;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;

						Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);

						// One copy goes to each of the five Npc_N_Csys positions.
						Instantiate(Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_5_Csys, Quaternion.identity);

						break;

					case 1:
						Npc_An.Play("Hit2");

						Hit_obj.GetComponent<Hit_obj>().Value = Matk * 2;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;

						Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);

						Instantiate(Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
						Instantiate(Hit_obj, Game.Npc_5_Csys, Quaternion.identity);

						break;

					default:
						break;
				}
			}

			#region 受到傷害  HitTimer Skill_Type  等等...

			if (Hitting)
			{
				// Ends the attack window 0.5 seconds after it began.
				Hittimer = Hittimer + Time.deltaTime;
				if (Hittimer >= 0.5) { Hitting = false; Hittimer = 0; }
			}
			#endregion



			#region buff effect
			// Freeze lasts 5 seconds from the latest buff hit, because each new hit resets timer1,
			// and it plays effect 1 every second.
			if (buff_1_on)
			{
				Frozen_on = true;
				buff_1_timer1 = buff_1_timer1 + Time.deltaTime;
				if (buff_1_timer1 >= 5) { buff_1_timer1 = 0; buff_1_on = false; Frozen_on = false; }

				buff_1_timer2 = buff_1_timer2 + Time.deltaTime;
				if (buff_1_timer2 >= 1) { buff_1_timer2 = 0; Game_Effect.Effect_on(1, transform.position); }
			}


			if (buff_2_on)
			{
				buff_2_timer1 = buff_2_timer1 + Time.deltaTime;
				if (buff_2_timer1 >= 5) { buff_2_timer1 = 0; buff_2_on = false; }

				buff_2_timer2 = buff_2_timer2 + Time.deltaTime;
				// Loses 2 percent of Hp_Max per second, for example 1972 per tick at 98600, for
				// about five ticks; the displayed number is the unrounded float.
				if (buff_2_timer2 >= 1) { Hp = (long)Mathf.Clamp(Hp - Hp_Max / 50f, 0, Hp_Max); Game_DamageValue.DamageValue_on(0, (Hp_Max / 50f).ToString(), transform.position); buff_2_timer2 = 0; Game_Effect.Effect_on(2, transform.position); }
			}

			if (buff_3_on)
			{
				buff_3_timer1 = buff_3_timer1 + Time.deltaTime;
				if (buff_3_timer1 >= 5) { buff_3_timer1 = 0; buff_3_on = false; }

				buff_3_timer2 = buff_3_timer2 + Time.deltaTime;
				// Same pattern at 2.5 percent per second, for example 2465 per tick at 98600.
				if (buff_3_timer2 >= 1) { Hp = (long)Mathf.Clamp(Hp - Hp_Max / 40f, 0, Hp_Max); Game_DamageValue.DamageValue_on(0, (Hp_Max / 40f).ToString(), transform.position); buff_3_timer2 = 0; Game_Effect.Effect_on(3, transform.position); }
			}

			// Plays its effect once and clears itself in the same frame.
			if (buff_4_on) { Game_Effect.Effect_on(4, transform.position); buff_4_on = false; }

			// Buffs 5 and 6 keep DefDown_on and AtkDown_on set for 5 seconds, with an effect each
			// second.
			if (buff_5_on) { DefDown_on = true; buff_5_timer1 = buff_5_timer1 + Time.deltaTime; if (buff_5_timer1 >= 5) { buff_5_timer1 = 0; buff_5_on = false; DefDown_on = false; } buff_5_timer2 = buff_5_timer2 + Time.deltaTime; if (buff_5_timer2 >= 1) { buff_5_timer2 = 0; Game_Effect.Effect_on(5, transform.position); } }
			if (buff_6_on) { AtkDown_on = true; buff_6_timer1 = buff_6_timer1 + Time.deltaTime; if (buff_6_timer1 >= 5) { buff_6_timer1 = 0; buff_6_on = false; AtkDown_on = false; } buff_6_timer2 = buff_6_timer2 + Time.deltaTime; if (buff_6_timer2 >= 1) { buff_6_timer2 = 0; Game_Effect.Effect_on(6, transform.position); } }

			// These multipliers feed the next frame's Def, Mdef, Atk and Matk, halving them while
			// the debuff is active.
			if (DefDown_on) { DefDown_temp = 0.5f; }
			if (DefDown_on == false) { DefDown_temp = 1f; }

			if (AtkDown_on) { AtkDown_temp = 0.5f; }
			if (AtkDown_on == false) { AtkDown_temp = 1f; }
			#endregion

		}

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		// Dead units ignore every trigger, so hits during the death animation do nothing.
		if (Dead == false)
		{

			#region 君主 受到攻击
			if (other.CompareTag("Player_Hit"))
			{
				// Hit lands when the 0 to 99 roll is at or below the hit rate, so 100 always hits
				// and 0 still hits on a roll of 0.
				Buff_temp = Random.Range(0, 100);

				switch (Game.Player_HitType)
				{
					case 1:
						if (Buff_temp <= Game.Player_Hitrate_temp)
						{
							Buff_temp = Random.Range(0, 100);
							// Crit doubles attack before subtracting defense; for example Atk
							// 1000, Def 200, Lv_Def 0.5 gives (2000 - 200) * 0.5 = 900 on a crit
							// and (1000 - 200) * 0.5 = 400 otherwise, with a floor of 1.
							if (Buff_temp <= Game.Player_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk*2 - Def)*Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position); }
							if (Buff_temp > Game.Player_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk - Def)*Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position); }
							if (Hitting == false) { Npc_An.Play("BeHit"); }
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else
						{
							// Type 2 text marks a miss; types 1 and 0 mark crit and normal damage.
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;

					case 2:
						if (Buff_temp <= Game.Player_Hitrate_temp)
						{
							Buff_temp = Random.Range(0, 100);
							// Magic hits use Player_Matk against Mdef with the same crit and floor
							// rules.
							if (Buff_temp <= Game.Player_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk*2 - Mdef)*Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position); }
							if (Buff_temp > Game.Player_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk-Mdef) * Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position); }
							if (Hitting == false) { Npc_An.Play("BeHit"); }
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else
						{
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;

					default:
						break;
				}

			}
			#endregion



			#region 戰士 受到攻擊
			// Warrior hits mirror the player path but read the Warrior_ globals.
			if (other.CompareTag("Warrior_Hit"))
			{
				Buff_temp = Random.Range(0, 100);

				switch (Game.Warrior_HitType)
				{
					case 1:
						if (Buff_temp <= Game.Warrior_Hitrate_temp)
						{
							Buff_temp = Random.Range(0, 100);
							if (Buff_temp <= Game.Warrior_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk*2 - Def)*Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position); }
							if (Buff_temp > Game.Warrior_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk - Def)*Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position); }
							if (Hitting == false) { Npc_An.Play("BeHit"); }
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else
						{
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;

					case 2:
						if (Buff_temp <= Game.Warrior_Hitrate_temp)
						{
							Buff_temp = Random.Range(0, 100);
							if (Buff_temp <= Game.Warrior_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk*2 - Mdef)*Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position); }
							if (Buff_temp > Game.Warrior_Crit_temp) { BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk - Mdef)*Lv_Def), 1, Game.ValueMax); Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max); Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position); }
							if (Hitting == false) { Npc_An.Play("BeHit"); }
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else
						{
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;

					default:
						break;
				}

			}
			#endregion



			#region 戰士 受到buff攻擊
			if (other.CompareTag("Warrior_Hit_buff"))
			{
				// The buff kind comes from the shared Game.Warrior_Hit_buff value when the trigger
				// lands, and each case restarts that buff's 5 second duration.
				switch (Game.Warrior_Hit_buff)
				{
					case 1:
						buff_1_on = true;
						buff_1_timer1 = 0;
						break;

					case 2:
						buff_2_on = true;
						buff_2_timer1 = 0;
						break;

					case 3:
						buff_3_on = true;
						buff_3_timer1 = 0;
						break;

					case 4:
						buff_4_on = true;
						break;

					case 5:
						buff_5_on = true;
						buff_5_timer1 = 0;
						break;

					case 6:
						buff_6_on = true;
						buff_6_timer1 = 0;
						break;

					default:
						break;
				}
			}
			#endregion



			if (other.CompareTag("Npc_HpUp"))
			{
				Buff_temp = Random.Range(0, 1000);
				// Heal is Npc_HpUp percent of 1 scaled by 0.7 to 1.699; for example Npc_HpUp 10000
				// with roll 300 heals 100, capped at Hp_Max.
				Hp = (long)Mathf.Clamp(Hp + Mathf.Clamp((int)(Game.Npc_HpUp / 100f * (0.700f + Buff_temp / 1000f)), 1, 999999999), 0, Hp_Max);

				// Recomputed with the same roll, so the shown number matches the heal before the
				// Hp_Max cap.
				Game_DamageValue.DamageValue_on(3, Mathf.Clamp((int)(Game.Npc_HpUp / 100f * (0.700f + Buff_temp / 1000f)), 1, 999999999).ToString(), transform.position);
			}

		}

	}
}

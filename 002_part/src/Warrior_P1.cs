/*
 * Runs one party member in a Unity scene. It keeps the character's level, stats, skills and status
 * in PlayerPrefs under keys that start with Warrior_P1_. It rebuilds the derived stats and the
 * display text whenever the static ReTurn flag is raised. In combat scenes it fights by spawning
 * configured Hit_obj clones at target positions held in Game statics. LateUpdate polls experience
 * and does the rebuild, FixedUpdate runs the per-scene behaviour, attacks, regeneration and status
 * timers, and OnTriggerEnter2D applies incoming damage and debuffs. Other scripts drive it through
 * ReTurn and through PlayerPrefs flags that this component reads and then clears.
 */
using UnityEngine;

public class Warrior_P1 : MonoBehaviour
{
	/// <summary>
	/// Accumulates frame time so the experience check and the HP bar update run about every 0.1 s
	/// rather than every frame.
	/// </summary>
	float ReTurnCD;
	/// <summary>
	/// Static, so every instance shares it and any script can set it to force a full rebuild on the
	/// next LateUpdate. Start sets it, so each new instance rebuilds once even if nothing else
	/// asks.
	/// </summary>
	public static bool ReTurn = true;
	int Lv = 1;
	int Slv;
	/// <summary>
	/// Experience needed for the next level, recomputed from Lv on each 0.1 s poll.
	/// </summary>
	int NextExp;
	string Name;
	string Rank;
	string icon_Name;
	public GameObject Name_Text;
	public GameObject Hp_Bar;
	public GameObject Hp_Bar_all;
	/// <summary>
	/// Have and Dead are read as 0/1 flags from PlayerPrefs. Have == 1 means the character is
	/// owned, and Dead == 1 means it has fallen. Behaviour for other values is not handled.
	/// </summary>
	int Have;
	int Dead;
	public Animator Warrior_AN;
	public Animator Slv_Effect_AN;
	public GameObject Effect_lvup;
	
	int Hp;
	int HpMax;
	int Mp;
	int MpMax;
	int Atk;
	int Matk;
	int Def;
	int Mdef;
	float HitCd;
	float HitCd_temp;
	float HpMp_UpCd;
	int Skill_Type;
	int Crit;
	int Hitrate;
	int BeHit_Num;
	/// <summary>
	/// Multiplier applied to every incoming hit, derived from Lv and Game.Lv_Def_Rate during the
	/// rebuild.
	/// </summary>
	float Lv_Def;
	
	int Skill_0_lv;
	int Skill_1_lv;
	int Skill_2_lv;
	int Skill_3_lv;
	int Skill_4_lv;
	int Skill_5_lv;
	int Skill_6_lv;
	/// <summary>
	/// Per-use damage values for the seven skills. They are stored as long but clamped to
	/// Game.ValueMax when computed.
	/// </summary>
	long Sk_0_Attack;
	long Sk_1_Attack;
	long Sk_2_Attack;
	long Sk_3_Attack;
	long Sk_4_Attack;
	long Sk_5_Attack;
	long Sk_6_Attack;
	float Sk_0_Cd;
	float Sk_1_Cd;
	float Sk_2_Cd;
	float Sk_3_Cd;
	float Sk_4_Cd;
	float Sk_5_Cd;
	float Sk_6_Cd;
	int Sk_1_Mp;
	int Sk_2_Mp;
	int Sk_3_Mp;
	int Sk_4_Mp;
	int Sk_5_Mp;
	int Sk_6_Mp;
	string Skill_0_name = "落雷";
	string Skill_1_name = "雷鸣术";
	string Skill_2_name = "雷鸣连击";
	string Skill_3_name = "怒雷";
	string Skill_4_name = "高阶怒雷";
	string Skill_5_name = "腥红之电击";
	string Skill_6_name = "光耀之雷击";
	string Skill_0_tip;
	string Skill_1_tip;
	string Skill_2_tip;
	string Skill_3_tip;
	string Skill_4_tip;
	string Skill_5_tip;
	string Skill_6_tip;
	string Skill_0_iconName = "icon_P1_S0";
	string Skill_1_iconName = "icon_P1_S1";
	string Skill_2_iconName = "icon_P1_S2";
	string Skill_3_iconName = "icon_P1_S3";
	string Skill_4_iconName = "icon_P1_S4";
	string Skill_5_iconName = "icon_P1_S5";
	string Skill_6_iconName = "icon_P1_S6";
	
	int ContractSkill_0_lv;
	int ContractSkill_1_lv;
	int ContractSkill_2_lv;
	int ContractSkill_3_lv;
	int ContractSkill_4_lv;
	int ContractSkill_5_lv;
	int ContractSkill_6_lv;
	string ContractSkill_0_tip;
	string ContractSkill_1_tip;
	string ContractSkill_2_tip;
	string ContractSkill_3_tip;
	string ContractSkill_4_tip;
	string ContractSkill_5_tip;
	string ContractSkill_6_tip;
	string ContractSkill_0_name = "特性强化";
	string ContractSkill_1_name = "生命强化";
	string ContractSkill_2_name = "法力强化";
	string ContractSkill_3_name = "物理攻击强化";
	string ContractSkill_4_name = "魔法攻击强化";
	string ContractSkill_5_name = "物理防御强化";
	string ContractSkill_6_name = "魔法防御强化";
	string ContractSkill_0_iconName = "icon_P1_CS0";
	string ContractSkill_1_iconName = "icon_P1-6_CS1";
	string ContractSkill_2_iconName = "icon_P1-6_CS2";
	string ContractSkill_3_iconName = "icon_P1-6_CS3";
	string ContractSkill_4_iconName = "icon_P1-6_CS4";
	string ContractSkill_5_iconName = "icon_P1-6_CS5";
	string ContractSkill_6_iconName = "icon_P1-6_CS6";
	
	/// <summary>
	/// One-shot requests for skills 1–6. They are raised from PlayerPrefs keys in scene 2 and are
	/// consumed only while a first target exists (Game.Tag1_Num != 0).
	/// </summary>
	bool Skill_1_on;
	bool Skill_2_on;
	bool Skill_3_on;
	bool Skill_4_on;
	bool Skill_5_on;
	/// <summary>
	/// Skills 5 and 6 hit in several pulses. hitOn keeps the pulse loop running, hitCd spaces the
	/// pulses 0.2 s apart, and hitTimer ends the loop after 0.6 s.
	/// </summary>
	bool Sk_5_hitOn;
	float Sk_5_hitCd;
	float Sk_5_hitTimer;
	bool Skill_6_on;
	bool Sk_6_hitOn;
	float Sk_6_hitCd;
	float Sk_6_hitTimer;
	
	/// <summary>
	/// Powered-up state. State_on mirrors the Warrior_P1_State_on key, State_timer limits it to 60
	/// s, and State_an_on makes the start effect and line play only once per activation.
	/// </summary>
	bool State_on;
	float State_timer;
	bool State_an_on;
	
	/// <summary>
	/// Hitting is raised by an attack and cleared after 0.5 s. While it is set, idle and hurt
	/// animations are not played over the attack.
	/// </summary>
	bool Hitting;
	float Hitting_timer;
	public GameObject HitDian;
	public GameObject HitDian_state;
	public GameObject Hit_Fire;
	public GameObject Hit_Fire_state;
	public GameObject Effect_State_obj;
	public GameObject Hit_Effect_012;
	public GameObject Hit_Effect_3;
	public GameObject Hit_Effect_4;
	public GameObject Hit_Effect_5;
	public GameObject Hit_Effect_6;
	public GameObject Hit_obj;
	public GameObject Hit_buff_obj;
	/// <summary>
	/// Value written to Game.Warrior_Hit_buff each time a debuff object is spawned on a target.
	/// </summary>
	int Hit_buff_num = 1;
	int Hit_buff_temp;
	public GameObject Say_Hit_obj;
	public GameObject Say_BeHit_obj;
	
	/// <summary>
	/// Loaded from and saved back to PlayerPrefs during each rebuild. Nothing else in this
	/// component reads or changes it.
	/// </summary>
	int WarriorGaE;
	/// <summary>
	/// Seconds the PowerLv bonus has been active. It is saved every fixed step so the 1800 s limit
	/// carries over between sessions.
	/// </summary>
	float WarriorPowerUp_Timer;
	int PowerLv;
	float PowerUp;
	/// <summary>
	/// Relife is clamped to 0–5, and each step adds 30% to all six stats through Relife_up.
	/// </summary>
	int Relife;
	float Relife_up;
	
	bool BeHitting;
	float BeHit_timer;
	
	bool Say_Start_on;
	string Say_Sk0;
	string Say_Sk1;
	string Say_Sk2;
	string Say_Sk3;
	string Say_Sk4;
	string Say_Sk5;
	string Say_Sk6;
	string Say_SkState;
	string Say_0;
	string Say_1;
	string Say_2;
	string Say_3;
	string Say_4;
	string Say_5;
	/// <summary>
	/// Indexed with values 1–5 by the idle chatter in scene 0, so the array needs at least six
	/// entries.
	/// </summary>
	public GameObject[] Say_obj;
	string Say_Be1;
	string Say_Be2;
	string Say_Be3;
	float Say_timer;
	
	/// <summary>
	/// Six debuff slots set by OnTriggerEnter2D. timer1 counts the 5 s duration and timer2 paces a
	/// visual effect once per second.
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
	float buff_4_timer1;
	float buff_5_timer1;
	float buff_6_timer1;
	float buff_1_timer2;
	float buff_2_timer2;
	float buff_3_timer2;
	float buff_4_timer2;
	float buff_5_timer2;
	float buff_6_timer2;
	/// <summary>
	/// Set while debuff 1 is active. In scene 1 it stops auto attacks; in scene 2 it is only
	/// published to PlayerPrefs.
	/// </summary>
	bool Frozen_on;
	
	/// <summary>
	/// The DefDown and AtkDown flags follow debuffs 5 and 6. The _temp multipliers (0.5 or 1) feed
	/// the Def/Mdef and Atk/Matk formulas in the rebuild.
	/// </summary>
	bool DefDown_on;
	float DefDown_temp = 1;
	bool AtkDown_on;
	float AtkDown_temp = 1;
	/// <summary>
	/// Combined rating saved as a string under Warrior_P1_Power.
	/// </summary>
	long Power;
	/// <summary>
	/// The negative start value delays the first idle line by up to 30 extra seconds. Random.Range
	/// with ints returns -30 to -1.
	/// </summary>
	void Start()
	{
		Say_timer = Random.Range (-30, 0);
		Skill_1_on = false;
		Skill_2_on = false;
		Skill_3_on = false;
		Skill_4_on = false;
		Skill_5_on = false;
		Skill_6_on = false;
		State_on = false;
		State_timer = 0f;
		ReTurn = true;
	}

	/// <summary>
	/// Runs in two stages: a throttled level-up and HP-bar pass, then the full rebuild when ReTurn
	/// is set. A level-up sets ReTurn, so the new stats are built in the same call.
	/// </summary>
	void LateUpdate()
	{
		if ((ReTurnCD += Time.deltaTime) >= 0.1f) {
			ReTurnCD = 0f;
			
			// Lv is re-read from PlayerPrefs each poll, so at most one level is gained per 0.1 s
			// tick even when the stored experience covers several. Example: Lv 1 needs
			// 30*(1+1)+350 = 410 and Lv 2 needs 30*(8+1)+350 = 620.
			Lv = PlayerPrefs.GetInt ("Warrior_P1_Lv", 1);
			NextExp = 30 * (Lv * Lv * Lv + 1) + 350;
			if(PlayerPrefs.GetInt("Warrior_P1_Exp", 0) >= NextExp && Lv < 100)
			{
				// Hp and Mp are refilled to the maxima from the last rebuild. The rebuild that
				// follows then recomputes HpMax and MpMax for the new level, and it clamps Hp and
				// Mp to them.
				UI_all.Say_lvup_on = true;
				Hp = HpMax;
				Mp = MpMax;
				PlayerPrefs.SetInt("Warrior_P1_Hp", Hp);
				PlayerPrefs.SetInt("Warrior_P1_Mp", Mp);
				Instantiate(Effect_lvup, transform.position, Quaternion.identity);
				// The leftover experience carries over. Example: 500 stored at Lv 1 leaves 90
				// toward the 620 needed at Lv 2.
				PlayerPrefs.SetInt("Warrior_P1_Exp", PlayerPrefs.GetInt("Warrior_P1_Exp", 0) - NextExp);
				PlayerPrefs.SetInt("Warrior_P1_Lv", PlayerPrefs.GetInt("Warrior_P1_Lv", 1) + 1);
				ReTurn = true;
				UI_say.Say(Game.Color_Blue + Name + " 等级提升");
			}
			
			// Adding 0.01 to both sides avoids a division by zero when HpMax is still 0 before the
			// first rebuild; with Hp and HpMax both 0 the bar shows as full. The clamp keeps the
			// scale within 0–1.
			Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((Hp + 0.01f) / (HpMax + 0.01f), 0, 1), 1, 1);
		}
		if(ReTurn)
		{
			// Cleared first, so anything in the rebuild that sets ReTurn again causes one more
			// rebuild next frame instead of a loop.
			ReTurn = false;
			icon_Name = "icon_Warrior_P1";
			// A missing or empty stored name is replaced with a default and saved, so the name
			// read next is never empty.
			if(PlayerPrefs.GetString("Warrior_P1_Name", string.Empty) == string.Empty)
			{
				PlayerPrefs.SetString("Warrior_P1_Name", "恶魔女仆");
			}
			Name = PlayerPrefs.GetString("Warrior_P1_Name", string.Empty);
			Have = PlayerPrefs.GetInt("Warrior_P1_Have", 0);
			Lv = PlayerPrefs.GetInt("Warrior_P1_Lv", 1);
			Slv = PlayerPrefs.GetInt("Warrior_P1_Slv", 0);
			// The huge default means a character with no saved Hp starts at full health once the
			// clamp to HpMax below is applied.
			Hp = PlayerPrefs.GetInt("Warrior_P1_Hp", 999999999);
			Mp = PlayerPrefs.GetInt("Warrior_P1_Mp", 999999999);
			Dead = PlayerPrefs.GetInt("Warrior_P1_Dead", 0);
			Skill_0_lv = PlayerPrefs.GetInt("Warrior_P1_Skill_0_lv", 1);
			Skill_1_lv = PlayerPrefs.GetInt("Warrior_P1_Skill_1_lv", 1);
			Skill_2_lv = PlayerPrefs.GetInt("Warrior_P1_Skill_2_lv", 1);
			Skill_3_lv = PlayerPrefs.GetInt("Warrior_P1_Skill_3_lv", 1);
			Skill_4_lv = PlayerPrefs.GetInt("Warrior_P1_Skill_4_lv", 1);
			Skill_5_lv = PlayerPrefs.GetInt("Warrior_P1_Skill_5_lv", 1);
			Skill_6_lv = PlayerPrefs.GetInt("Warrior_P1_Skill_6_lv", 1);
			ContractSkill_0_lv = PlayerPrefs.GetInt("Warrior_P1_ContractSkill_0_lv", 0);
			ContractSkill_1_lv = PlayerPrefs.GetInt("Warrior_P1_ContractSkill_1_lv", 0);
			ContractSkill_2_lv = PlayerPrefs.GetInt("Warrior_P1_ContractSkill_2_lv", 0);
			ContractSkill_3_lv = PlayerPrefs.GetInt("Warrior_P1_ContractSkill_3_lv", 0);
			ContractSkill_4_lv = PlayerPrefs.GetInt("Warrior_P1_ContractSkill_4_lv", 0);
			ContractSkill_5_lv = PlayerPrefs.GetInt("Warrior_P1_ContractSkill_5_lv", 0);
			ContractSkill_6_lv = PlayerPrefs.GetInt("Warrior_P1_ContractSkill_6_lv", 0);
			WarriorGaE = PlayerPrefs.GetInt("Warrior_P1_WarriorGaE", 0);
			WarriorPowerUp_Timer = PlayerPrefs.GetFloat("Warrior_P1_WarriorPowerUp_Timer", 0f);
			PowerLv = PlayerPrefs.GetInt("Warrior_P1_PowerLv", 0);
			Relife = PlayerPrefs.GetInt("Warrior_P1_Relife", 0);

			// Stored values are clamped to their legal ranges before use: level 1–100, star level
			// 0–3, skill levels 1–100, contract levels 0–100.
			Lv = Mathf.Clamp(Lv, 1, 100);
			Slv = Mathf.Clamp(Slv, 0, 3);
			Skill_0_lv = Mathf.Clamp(Skill_0_lv, 1, 100);
			Skill_1_lv = Mathf.Clamp(Skill_1_lv, 1, 100);
			Skill_2_lv = Mathf.Clamp(Skill_2_lv, 1, 100);
			Skill_3_lv = Mathf.Clamp(Skill_3_lv, 1, 100);
			Skill_4_lv = Mathf.Clamp(Skill_4_lv, 1, 100);
			Skill_5_lv = Mathf.Clamp(Skill_5_lv, 1, 100);
			Skill_6_lv = Mathf.Clamp(Skill_6_lv, 1, 100);
			ContractSkill_0_lv = Mathf.Clamp(ContractSkill_0_lv, 0, 100);
			ContractSkill_1_lv = Mathf.Clamp(ContractSkill_1_lv, 0, 100);
			ContractSkill_2_lv = Mathf.Clamp(ContractSkill_2_lv, 0, 100);
			ContractSkill_3_lv = Mathf.Clamp(ContractSkill_3_lv, 0, 100);
			ContractSkill_4_lv = Mathf.Clamp(ContractSkill_4_lv, 0, 100);
			ContractSkill_5_lv = Mathf.Clamp(ContractSkill_5_lv, 0, 100);
			ContractSkill_6_lv = Mathf.Clamp(ContractSkill_6_lv, 0, 100);

			Relife = Mathf.Clamp(Relife, 0, 5);
			// Example: Relife 2 gives Relife_up 0.6 (+60%). PowerLv 1 gives PowerUp 0.2 (+20%).
			// PowerLv itself is not clamped.
			Relife_up = 0.3f * Relife;
			PowerUp = 0.2f * PowerLv;
			
			// All six stats use the same pattern. A base grows with Lv times (1 + Slv²), and the
			// result is multiplied by relife, global, artifact, power-up and contract bonuses,
			// plus a flat artifact bonus. It is cut to an int and clamped to 0–999999999. Example
			// with no bonuses at Lv 1, Slv 0: 82400 + 220 = 82620.
			HpMax = Mathf.Clamp((int)((82400 + 220 * Lv * (1 + Slv * Slv))
			                                      * (1 + Relife_up) 
			                                      * (1 + Game.HpMax_all) 
			                                      * (1 + Game_Artifact.Artifact_Hp) 
			                                      * (1 + PowerUp) 
			                                      * (1 + ContractSkill_1_lv * 0.02f) 
			                                      + Game_Artifact.Artifact_HpUp), 0, 999999999);
			
			// Same scheme as HpMax, with contract skill 2 adding 2% per level. Example with no
			// bonuses at Lv 10, Slv 1: 3200 + 32*10*2 = 3840.
			MpMax = Mathf.Clamp((int)((3200 + 32 * Lv * (1 + Slv * Slv))
			                                 * (1 + Relife_up) 
			                                 * (1 + Game.MpMax_all) 
			                                 * (1 + Game_Artifact.Artifact_Mp) 
			                                 * (1 + PowerUp) 
			                                 * (1 + ContractSkill_2_lv * 0.02f) 
			                                 + Game_Artifact.Artifact_MpUp), 0, 999999999);
			
			// AtkDown_temp and DefDown_temp are 0.5 or 1 and are set in FixedUpdate. A change in
			// either one sets ReTurn, so they take effect on the next rebuild.
			Atk = Mathf.Clamp((int)((25 + 9 * Lv * (1 + Slv * Slv))
			                               * (1 + Relife_up) 
			                               * (1 + Game.Atk_all) 
			                               * (1 + Game_Artifact.Artifact_Atk) 
			                               * (1 + PowerUp) 
			                               * (1 + ContractSkill_3_lv * 0.02f) 
			                               * AtkDown_temp
			                               + Game_Artifact.Artifact_AtkUp), 0, 999999999);
			
			// Matk is the stat every skill damage value below is built from.
			Matk = Mathf.Clamp((int)((130 + 25 * Lv * (1 + Slv * Slv))
			                                 * (1 + Relife_up) 
			                                 * (1 + Game.Matk_all)
			                                 * (1 + Game_Artifact.Artifact_Matk) 
			                                 * (1 + PowerUp) 
			                                 * (1 + ContractSkill_4_lv * 0.02f)
			                                 * AtkDown_temp
			                                 + Game_Artifact.Artifact_MatkUp), 0, 999999999);
			
			Def = Mathf.Clamp((int)((4 + 6 * Lv * (1 + Slv * Slv))
			                               * (1 + Relife_up) 
			                               * (1 + Game.Def_all) 
			                               * (1 + Game_Artifact.Artifact_Def) 
			                               * (1 + PowerUp) 
			                               * (1 + ContractSkill_5_lv * 0.02f)
			                               * DefDown_temp
			                               + Game_Artifact.Artifact_DefUp), 0, 999999999);
			
			Mdef = Mathf.Clamp((int)((8 + 12 * Lv * (1 + Slv * Slv))
			                                 * (1 + Relife_up) 
			                                 * (1 + Game.Mdef_all) 
			                                 * (1 + Game_Artifact.Artifact_Mdef) 
			                                 * (1 + PowerUp) 
			                                 * (1 + ContractSkill_6_lv * 0.02f)
			                                 * DefDown_temp
			                                 + Game_Artifact.Artifact_MdefUp), 0, 999999999);
			
			// Multiplies incoming damage in OnTriggerEnter2D. It shrinks toward 0 as Lv grows
			// compared with Game.Lv_Def_Rate.
			Lv_Def = (1 - 50 * Lv / (50 * Lv + Game.Lv_Def_Rate));
			
			// Example: HpMax 82620, MpMax 3232, Atk 34, Matk 155, Def 10, Mdef 20 give 8262 +
			// 323.2 + 17 + 77.5 + 5 + 10, truncated to 8694.
			Power = Mathf.Clamp((int)(HpMax / 10.0f + MpMax / 10.0f + Atk / 2.0f + Matk / 2.0f + Def / 2.0f + Mdef / 2.0f), 0, 999999999);
			
			// These clamps apply a new HpMax/MpMax to the stored Hp/Mp. A lowered maximum cuts the
			// current value, and a raised one leaves it as it is.
			Hp = Mathf.Clamp(Hp, 0, HpMax);
			Mp = Mathf.Clamp(Mp, 0, MpMax);
			
			// The auto attack fires once HitCd_temp reaches 3 s. After each shot it is re-seeded
			// to a random head start, so the gap varies.
			HitCd = 3.0f;
			Hitrate = 80;
			Crit = (int)Game.Crit_all;
			// Skills 4–6 take their scaling from the levels of skills 1–3. Skills 5 and 6 divide
			// by 3 because each cast strikes in several 0.2 s pulses. Example: Matk 1000 at
			// Skill_1_lv 10 gives skill 1 1000*(1.6+1.6) = 3200.
			Sk_0_Attack = (long)Mathf.Clamp((Matk * (1 + Skill_0_lv * 0.1f)), 0, Game.ValueMax);
			Sk_1_Attack = (long)Mathf.Clamp((Matk * (1.6f + Skill_1_lv * 0.16f)), 0, Game.ValueMax);
			Sk_2_Attack = (long)Mathf.Clamp((Matk * (2.0f + Skill_2_lv * 0.20f)), 0, Game.ValueMax);
			Sk_3_Attack = (long)Mathf.Clamp((Matk * (2.8f + Skill_3_lv * 0.28f)), 0, Game.ValueMax);
			Sk_4_Attack = (long)Mathf.Clamp((Matk * (0.8f + Skill_1_lv * 0.08f)), 0, Game.ValueMax);
			Sk_5_Attack = (long)Mathf.Clamp((Matk * (1.5f + Skill_2_lv * 0.15f) / 3), 0, Game.ValueMax);
			Sk_6_Attack = (long)Mathf.Clamp((Matk * (2.4f + Skill_3_lv * 0.24f) / 3), 0, Game.ValueMax);
			
			// Each level cuts 1% of the base cooldown and Game.CDhit_all cuts a further
			// percentage, floored at 0.1 s. Example: base 6 s, level 20, CDhit_all 10 gives 6 -
			// 6*0.3 = 4.2 s.
			Sk_0_Cd = Mathf.Clamp(3.0f - 3.0f * ((Skill_0_lv * 0.01f) + (Game.CDhit_all / 100f)), 0.1f, 3);
			Sk_1_Cd = Mathf.Clamp(6.0f - 6.0f * ((Skill_1_lv * 0.01f) + (Game.CDhit_all / 100f)), 0.1f, 6);
			Sk_2_Cd = Mathf.Clamp(9.0f - 9.0f * ((Skill_2_lv * 0.01f) + (Game.CDhit_all / 100f)), 0.1f, 9);
			Sk_3_Cd = Mathf.Clamp(14.0f - 14.0f * ((Skill_3_lv * 0.01f) + (Game.CDhit_all / 100f)), 0.1f, 14);
			Sk_4_Cd = Mathf.Clamp(9.0f - 9.0f * ((Skill_1_lv * 0.01f) + (Game.CDhit_all / 100f)), 0.1f, 9);
			Sk_5_Cd = Mathf.Clamp(12.0f - 12.0f * ((Skill_2_lv * 0.01f) + (Game.CDhit_all / 100f)), 0.1f, 12);
			Sk_6_Cd = Mathf.Clamp(18.0f - 18.0f * ((Skill_3_lv * 0.01f) + (Game.CDhit_all / 100f)), 0.1f, 18);
			
			// Mana costs grow 10% of base per level. Example: skill 1 at level 10 costs 80*2 =
			// 160. The costs are only saved here; spending them is not done in this component.
			Sk_1_Mp = (int)(80 * (1 + 0.1f * Skill_1_lv));
			Sk_2_Mp = (int)(120 * (1 + 0.1f * Skill_2_lv));
			Sk_3_Mp = (int)(150 * (1 + 0.1f * Skill_3_lv));
			Sk_4_Mp = (int)(90 * (1 + 0.1f * Skill_1_lv));
			Sk_5_Mp = (int)(130 * (1 + 0.1f * Skill_2_lv));
			Sk_6_Mp = (int)(200 * (1 + 0.1f * Skill_3_lv));
			
			// The numbers in the tips are the damage values just computed, so the tips must be
			// built after the Sk_N_Attack lines.
			Skill_0_tip = (Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_0_Attack + Game.Color_Grey + " 魔法攻击力伤害");
			Skill_1_tip = (Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_1_Attack + Game.Color_Grey + " 魔法攻击力伤害");
			Skill_2_tip = (Game.Color_Grey + "对两个目标造成 " + Game.Color_Yellow + Sk_2_Attack + Game.Color_Grey + " 魔法攻击力伤害");
			Skill_3_tip = (Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_3_Attack + Game.Color_Grey + " 魔法攻击力伤害");
			Skill_4_tip = (Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_4_Attack + Game.Color_Grey + " 魔法攻击力伤害");
			Skill_5_tip = (Game.Color_Grey + "对全体目标持续造成每击 " + Game.Color_Yellow + Sk_5_Attack + Game.Color_Grey + " 魔法攻击力伤害");
			Skill_6_tip = (Game.Color_Grey + "对全体目标持续造成每击 " + Game.Color_Yellow + Sk_6_Attack + Game.Color_Grey + " 魔法攻击力伤害");
			
			// The contract 0 percentage equals its level, which matches the debuff roll used on
			// every hit.
			ContractSkill_0_tip = (Game.Color_Grey + "提高 " + Game.Color_Green + (ContractSkill_0_lv * 0.01f * 100f).ToString("0") + "%" + Game.Color_Grey + " 几率攻击造成麻痹效果");
			ContractSkill_1_tip = (Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_1_lv * 0.02f * 100f).ToString("0") + "%" + Game.Color_Grey + " 生命");
			ContractSkill_2_tip = (Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_2_lv * 0.02f * 100f).ToString("0") + "%" + Game.Color_Grey + " 法力");
			ContractSkill_3_tip = (Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_3_lv * 0.02f * 100f).ToString("0") + "%" + Game.Color_Grey + " 物攻");
			ContractSkill_4_tip = (Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_4_lv * 0.02f * 100f).ToString("0") + "%" + Game.Color_Grey + " 魔攻");
			ContractSkill_5_tip = (Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_5_lv * 0.02f * 100f).ToString("0") + "%" + Game.Color_Grey + " 物防");
			ContractSkill_6_tip = (Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_6_lv * 0.02f * 100f).ToString("0") + "%" + Game.Color_Grey + " 魔防");
			
			PlayerPrefs.SetInt("Warrior_P1_Hp", Hp);
			PlayerPrefs.SetInt("Warrior_P1_Mp", Mp);
			PlayerPrefs.SetInt("Warrior_P1_Skill_0_lv", Skill_0_lv);
			PlayerPrefs.SetInt("Warrior_P1_Skill_1_lv", Skill_1_lv);
			PlayerPrefs.SetInt("Warrior_P1_Skill_2_lv", Skill_2_lv);
			PlayerPrefs.SetInt("Warrior_P1_Skill_3_lv", Skill_3_lv);
			// Skills 4–6 always carry the levels of skills 1–3, so any separately stored level for
			// them is overwritten before saving.
			Skill_4_lv = Skill_1_lv;
			Skill_5_lv = Skill_2_lv;
			Skill_6_lv = Skill_3_lv;
			PlayerPrefs.SetInt("Warrior_P1_Skill_4_lv", Skill_4_lv);
			PlayerPrefs.SetInt("Warrior_P1_Skill_5_lv", Skill_5_lv);
			PlayerPrefs.SetInt("Warrior_P1_Skill_6_lv", Skill_6_lv);
			
			// Costs and cooldowns of skills 1–6, along with the stats, names, icons and tips
			// below, are saved to PlayerPrefs, apparently for other scripts to read.
			PlayerPrefs.SetInt("Warrior_P1_Skill_1_Mp", Sk_1_Mp);
			PlayerPrefs.SetInt("Warrior_P1_Skill_2_Mp", Sk_2_Mp);
			PlayerPrefs.SetInt("Warrior_P1_Skill_3_Mp", Sk_3_Mp);
			PlayerPrefs.SetInt("Warrior_P1_Skill_4_Mp", Sk_4_Mp);
			PlayerPrefs.SetInt("Warrior_P1_Skill_5_Mp", Sk_5_Mp);
			PlayerPrefs.SetInt("Warrior_P1_Skill_6_Mp", Sk_6_Mp);
			
			PlayerPrefs.SetFloat("Warrior_P1_Skill_1_Cd", Sk_1_Cd);
			PlayerPrefs.SetFloat("Warrior_P1_Skill_2_Cd", Sk_2_Cd);
			PlayerPrefs.SetFloat("Warrior_P1_Skill_3_Cd", Sk_3_Cd);
			PlayerPrefs.SetFloat("Warrior_P1_Skill_4_Cd", Sk_4_Cd);
			PlayerPrefs.SetFloat("Warrior_P1_Skill_5_Cd", Sk_5_Cd);
			PlayerPrefs.SetFloat("Warrior_P1_Skill_6_Cd", Sk_6_Cd);
			
			PlayerPrefs.SetInt("Warrior_P1_ContractSkill_0_lv", ContractSkill_0_lv);
			PlayerPrefs.SetInt("Warrior_P1_ContractSkill_1_lv", ContractSkill_1_lv);
			PlayerPrefs.SetInt("Warrior_P1_ContractSkill_2_lv", ContractSkill_2_lv);
			PlayerPrefs.SetInt("Warrior_P1_ContractSkill_3_lv", ContractSkill_3_lv);
			PlayerPrefs.SetInt("Warrior_P1_ContractSkill_4_lv", ContractSkill_4_lv);
			PlayerPrefs.SetInt("Warrior_P1_ContractSkill_5_lv", ContractSkill_5_lv);
			PlayerPrefs.SetInt("Warrior_P1_ContractSkill_6_lv", ContractSkill_6_lv);
			
			PlayerPrefs.SetInt("Warrior_P1_WarriorGaE", WarriorGaE);
			PlayerPrefs.SetFloat("Warrior_P1_WarriorPowerUp_Timer", WarriorPowerUp_Timer);
			PlayerPrefs.SetInt("Warrior_P1_PowerLv", PowerLv);
			PlayerPrefs.SetInt("Warrior_P1_Relife", Relife);
			
			PlayerPrefs.SetInt("Warrior_P1_HpMax", HpMax);
			PlayerPrefs.SetInt("Warrior_P1_MpMax", MpMax);
			PlayerPrefs.SetInt("Warrior_P1_Atk", Atk);
			PlayerPrefs.SetInt("Warrior_P1_Matk", Matk);
			PlayerPrefs.SetInt("Warrior_P1_Def", Def);
			PlayerPrefs.SetInt("Warrior_P1_Mdef", Mdef);
			PlayerPrefs.SetString("Warrior_P1_Power", Power.ToString());
			
			PlayerPrefs.SetString("Warrior_P1_Skill_0_iconName", Skill_0_iconName);
			PlayerPrefs.SetString("Warrior_P1_Skill_1_iconName", Skill_1_iconName);
			PlayerPrefs.SetString("Warrior_P1_Skill_2_iconName", Skill_2_iconName);
			PlayerPrefs.SetString("Warrior_P1_Skill_3_iconName", Skill_3_iconName);
			PlayerPrefs.SetString("Warrior_P1_Skill_4_iconName", Skill_4_iconName);
			PlayerPrefs.SetString("Warrior_P1_Skill_5_iconName", Skill_5_iconName);
			PlayerPrefs.SetString("Warrior_P1_Skill_6_iconName", Skill_6_iconName);
			
			PlayerPrefs.SetString("Warrior_P1_Skill_0_name", Skill_0_name);
			PlayerPrefs.SetString("Warrior_P1_Skill_1_name", Skill_1_name);
			PlayerPrefs.SetString("Warrior_P1_Skill_2_name", Skill_2_name);
			PlayerPrefs.SetString("Warrior_P1_Skill_3_name", Skill_3_name);
			PlayerPrefs.SetString("Warrior_P1_Skill_4_name", Skill_4_name);
			PlayerPrefs.SetString("Warrior_P1_Skill_5_name", Skill_5_name);
			PlayerPrefs.SetString("Warrior_P1_Skill_6_name", Skill_6_name);
			
			PlayerPrefs.SetString("Warrior_P1_Skill_0_tip", Skill_0_tip);
			PlayerPrefs.SetString("Warrior_P1_Skill_1_tip", Skill_1_tip);
			PlayerPrefs.SetString("Warrior_P1_Skill_2_tip", Skill_2_tip);
			PlayerPrefs.SetString("Warrior_P1_Skill_3_tip", Skill_3_tip);
			PlayerPrefs.SetString("Warrior_P1_Skill_4_tip", Skill_4_tip);
			PlayerPrefs.SetString("Warrior_P1_Skill_5_tip", Skill_5_tip);
			PlayerPrefs.SetString("Warrior_P1_Skill_6_tip", Skill_6_tip);
			
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_0_iconName", ContractSkill_0_iconName);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_1_iconName", ContractSkill_1_iconName);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_2_iconName", ContractSkill_2_iconName);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_3_iconName", ContractSkill_3_iconName);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_4_iconName", ContractSkill_4_iconName);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_5_iconName", ContractSkill_5_iconName);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_6_iconName", ContractSkill_6_iconName);
			
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_0_name", ContractSkill_0_name);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_1_name", ContractSkill_1_name);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_2_name", ContractSkill_2_name);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_3_name", ContractSkill_3_name);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_4_name", ContractSkill_4_name);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_5_name", ContractSkill_5_name);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_6_name", ContractSkill_6_name);
			
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_0_tip", ContractSkill_0_tip);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_1_tip", ContractSkill_1_tip);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_2_tip", ContractSkill_2_tip);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_3_tip", ContractSkill_3_tip);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_4_tip", ContractSkill_4_tip);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_5_tip", ContractSkill_5_tip);
			PlayerPrefs.SetString("Warrior_P1_ContractSkill_6_tip", ContractSkill_6_tip);
			
			// The lines are rebuilt on each rebuild, so a changed character name or Player.Name
			// shows up the next time ReTurn is raised.
			Say_0 = Game.Color_White + Name + "：" + Game.Color_Grey + Player.Name + "主人，你回来啦";
			Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + Player.Name + "主人，今天心情好吗？";
			Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + Player.Name + "主人，要不我们去外面世界看看吧";
			Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "被雷电击中是什么感觉呢？";
			Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + Player.Name + "主人，怎么总是不说话呢";
			Say_5 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊……好郁闷啊";
			Say_Sk0 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_0_name + "！";
			Say_Sk1 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_1_name + "！";
			Say_Sk2 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_2_name + "！";
			Say_Sk3 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_3_name + "！";
			Say_Sk4 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_4_name + "！";
			Say_Sk5 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_5_name + "！";
			Say_Sk6 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_6_name + "！";
			Say_SkState = Game.Color_White + Name + "：" + Game.Color_Red + "凝聚吧！让雷电贯穿一切！";
			
			Say_Be1 = Game.Color_White + Name + "：" + Game.Color_Grey + "哎呀！";
			Say_Be2 = Game.Color_White + Name + "：" + Game.Color_Grey + "痛 痛 痛..";
			Say_Be3 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊...";
			
			// Say_Start_on keeps the greeting to once per component lifetime, however many
			// rebuilds follow.
			if(Have == 1 && Dead == 0 && Say_Start_on == false)
			{
				Say_Start_on = true;
				UI_say.Say(Say_0);
			}
			
			// && binds tighter than ||, so this reads as (scene 1 and this character selected) or
			// scene 2.
			if(Game.Scene_Num == 1 && Game.WarriorNum == 1 || Game.Scene_Num == 2)
			{
				Name_Text.SetActive(true);
				Hp_Bar_all.SetActive(true);
				
				// Slv is already clamped to 0–3, so the state name is Slv0 to Slv3 and each value
				// has a name colour.
				Slv_Effect_AN.Play("Slv" + Slv);
				switch(Slv)
				{
					case 0: Name_Text.GetComponent<TextMesh>().color = new Color(1, 1, 1);
						break;
					case 1: Name_Text.GetComponent<TextMesh>().color = new Color(0, 0.4f, 1);
						break;
					case 2: Name_Text.GetComponent<TextMesh>().color = new Color(1, 1, 0);
						break;
					case 3: Name_Text.GetComponent<TextMesh>().color = new Color(1, 0, 0);
						break;
				}
				
				Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;
			}
			else
			{
				Name_Text.SetActive(false);
				Hp_Bar_all.SetActive(false);
				
				Slv_Effect_AN.Play("Slv0");
			}
			
			switch(Game.Scene_Num)
			{
				case 0:
					// Scene 0 poses the character at its fixed spot. An unowned or dead character
					// lies down, and a dead one is cleared from Game.WarriorNum if it was selected
					// there.
					transform.position = Game.Main_Warrior_P1_Csys;
					if(Have == 0)
					{
						Warrior_AN.Play("Down");
					}
					if(Have == 1)
					{
						if(Dead == 0)
						{
							Warrior_AN.Play("Stand");
						}
						if(Dead == 1)
						{
							Warrior_AN.Play("Down");
						
							if(Game.WarriorNum == 1)
							{
								Game.WarriorNum = 0;
							}
						}
					
						// Resetting the attack timer here makes the first auto attack in a later
						// combat scene wait a full HitCd.
						HitCd_temp = 0f;
					}
					break;
				case 1:
					if(Game.WarriorNum != 1)
					{
						// In scene 1 an unselected character is parked at Game.null_Csys.
						transform.position = Game.null_Csys;
					}
					
					if(Game.WarriorNum == 1)
					{
						// The idle pose is not forced while an attack or hurt animation is in its
						// 0.5 s window.
						if(Dead == 0 && Hitting == false && BeHitting == false)
						{
							Warrior_AN.Play("Wait");
						}
						transform.position = Game.FB_0_Warrior_Csys;
					}
					break;
				case 2:
					if(Dead == 0 && Hitting == false && BeHitting == false)
					{
						if(State_on == false)
						{
							Warrior_AN.Play("Wait");
						}
						if(State_on == true)
						{
							Warrior_AN.Play("State_Wait");
						}
					}
					transform.position = Game.FB_1_6_Warrior_Csys;
					break;
				default:
					transform.position = Game.null_Csys;
					break;
			}
		}
	}
	
	/// <summary>
	/// Per-scene behaviour first, then shared timers. The shared timers are the attack and hurt
	/// lockouts, 1 s regeneration, power-up expiry and debuff timers, and they run in every scene.
	/// </summary>
	void FixedUpdate()
	{
		switch(Game.Scene_Num)
		{
			case 0:
				// Entering scene 0 always ends the powered-up state and clears its key.
				State_on = false;
				State_timer = 0f;
				PlayerPrefs.SetInt("Warrior_P1_State_on", 0);

				if(Have == 1 && Dead == 0)
				{
					// The threshold scales with Time.timeScale. After each line the timer restarts
					// between -10 and -1, so lines come roughly every 31–40 s at normal speed.
					if((Say_timer += Time.deltaTime) >= 30 * Time.timeScale)
					{
						Say_timer = Random.Range(-10, 0);
						// Random.Range(1, 6) yields 1–5, and the same number picks both the text
						// and the Say_obj entry.
						int Num = Random.Range(1, 6);
						switch(Num)
						{
							case 1: UI_say.Say(Say_1);
								break;
							case 2: UI_say.Say(Say_2);
								break;
							case 3: UI_say.Say(Say_3);
								break;
							case 4: UI_say.Say(Say_4);
								break;
							case 5: UI_say.Say(Say_5);
								break;
						}
						Instantiate(Say_obj[Num], transform.position, Quaternion.identity);
					}
				}
				break;
			case 1:
				if(Game.WarriorNum == 1)
				{
					if(Dead == 0)
					{
						// Each fixed step re-asserts that this character is the active fighter.
						Game.Warrior_on = true;
						Game.WarriorNum = 1;
					
						if(Game.Tag1_Num != 0)
						{
							// HitCd_temp only advances while a target exists. When no target
							// exists, the timer freezes instead of building up a free attack.
							if((HitCd_temp += Time.deltaTime) >= HitCd)
							{
								if(Hitting == false)
								{
									if(Frozen_on == false)
									{
										// Re-seeding gives a head start of 0 to about 2 s toward
										// the next shot. Example: a roll of 750 gives 750/1500*3 =
										// 1.5 s, so the next attack comes 1.5 s later.
										HitCd_temp = Random.Range(0, 1000) / 1500f * HitCd;
										Warrior_AN.Play("Hit");
										Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
										Hitting = true;
									
										// Values 0–3 pass, a 4% chance of shouting the skill name.
										int Speak = Random.Range(0, 100);
										if(Speak <= 3)
										{
											UI_say.Say(Say_Sk0);
										}
									
										Game.Warrior_Hitrate_temp = Hitrate;
										Game.Warrior_Crit_temp = Crit;
										
										// The prefab is configured before each Instantiate so that
										// the clone carries this skill's tag, type, damage and
										// effect id. Hit rate and crit are handed over through
										// Game statics.
										Hit_obj.tag = Game.Warrior_HitTag;
										Hit_obj.GetComponent<Hit_obj>().Type = 2;
										Hit_obj.GetComponent<Hit_obj>().Value = Sk_0_Attack;
										Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;
										Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
										
										Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
										Instantiate(Hit_Effect_012, Game.Tag1_Csys, Quaternion.identity);
										
										// A roll of 0–99 succeeds when it is at least 100 minus
										// the contract 0 level, so the chance is that level in
										// percent. Level 0 never triggers, level 10 passes on
										// 90–99, and level 100 always triggers.
										if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
										{
											Game.Warrior_Hit_buff = Hit_buff_num;
									
											Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
											Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
										}
									}
								}
							}
						}
					}
					
					// Death is detected here rather than in OnTriggerEnter2D, which only clamps Hp
					// to 0.
					if(Hp <= 0 && Dead == 0)
					{
						Game.Warrior_on = false;
						
						Dead = 1;
						PlayerPrefs.SetInt("Warrior_P1_Dead", 1);
						UI_say.Say(Game.Color_Red + Name + " 已阵亡");
						Warrior_AN.Play("Dead");
						Hp = 0;
						Mp = 0;
						PlayerPrefs.SetInt("Warrior_P1_Hp", Hp);
						PlayerPrefs.SetInt("Warrior_P1_Mp", Mp);
						// The rebuild that follows switches the scene 1 pose logic to the dead
						// branch.
						ReTurn = true;
					}
				}
				break;
			case 2:
				// The powered-up state is driven by the Warrior_P1_State_on key each step, so
				// another script can start it or end it early. Values other than 0 and 1 leave
				// State_on unchanged.
				switch(PlayerPrefs.GetInt("Warrior_P1_State_on", 0))
				{
					case 0:
						State_on = false;
						break;
					case 1:
						State_on = true;
						break;
				}
				
				// The attack lockout and freeze flags are published as 0/1 keys for other scripts.
				if(Hitting == true)
				{
					PlayerPrefs.SetInt("Warrior_P1_Hitting", 1);
				}
				if(Hitting == false)
				{
					PlayerPrefs.SetInt("Warrior_P1_Hitting", 0);
				}
				
				if(Frozen_on == true)
				{
					PlayerPrefs.SetInt("Warrior_P1_Frozen_on", 1);
				}
				if(Frozen_on == false)
				{
					PlayerPrefs.SetInt("Warrior_P1_Frozen_on", 0);
				}
				
				// Each skill key is read and reset to 0 in the same step, so every request is
				// taken once. Requests made while dead are still taken, but they stay unused in
				// the flag.
				if(PlayerPrefs.GetInt("Warrior_P1_Skill_1_on", 0) == 1)
				{
					Skill_1_on = true;
					PlayerPrefs.SetInt("Warrior_P1_Skill_1_on", 0);
				}
				
				if(PlayerPrefs.GetInt("Warrior_P1_Skill_2_on", 0) == 1)
				{
					Skill_2_on = true;
					PlayerPrefs.SetInt("Warrior_P1_Skill_2_on", 0);
				}

				if(PlayerPrefs.GetInt("Warrior_P1_Skill_3_on", 0) == 1)
				{
					Skill_3_on = true;
					PlayerPrefs.SetInt("Warrior_P1_Skill_3_on", 0);
				}
				
				if(PlayerPrefs.GetInt("Warrior_P1_Skill_4_on", 0) == 1)
				{
					Skill_4_on = true;
					PlayerPrefs.SetInt("Warrior_P1_Skill_4_on", 0);
				}

				if(PlayerPrefs.GetInt("Warrior_P1_Skill_5_on", 0) == 1)
				{
					Skill_5_on = true;
					PlayerPrefs.SetInt("Warrior_P1_Skill_5_on", 0);
				}
				
				if(PlayerPrefs.GetInt("Warrior_P1_Skill_6_on", 0) == 1)
				{
					Skill_6_on = true;
					PlayerPrefs.SetInt("Warrior_P1_Skill_6_on", 0);
				}
				
				if(Dead == 0)
				{
					Game.Warrior_Hitrate_temp = Hitrate;
					Game.Warrior_Crit_temp = Crit;
					
					if(Game.Tag1_Num != 0)
					{
						if((HitCd_temp += Time.deltaTime) >= HitCd)
						{
							if(Hitting == false)
							{
								// Unlike scene 1, Frozen_on does not block this auto attack and
								// Hitting is not set by it. The powered-up state changes only the
								// animation and muzzle effect.
								HitCd_temp = Random.Range(0, 1000) / 1500f * HitCd;
								if(State_on == false)
								{
									Warrior_AN.Play("Hit");
									Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
								}
								if(State_on == true)
								{
									Warrior_AN.Play("State_Hit");
									Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
								}
								Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
							
								int Speak = Random.Range(0, 100);
								if(Speak <= 3)
								{
									UI_say.Say(Say_Sk0);
								}
							
								Game.Warrior_Hitrate_temp = Hitrate;
								Game.Warrior_Crit_temp = Crit;
							
								Hit_obj.tag = Game.Warrior_HitTag;
								Hit_obj.GetComponent<Hit_obj>().Type = 2;
								Hit_obj.GetComponent<Hit_obj>().Value = Sk_0_Attack;
								Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;
								Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
								Instantiate(Hit_Effect_012, Game.Tag1_Csys, Quaternion.identity);
								
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
							
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
								}
							}
						}
					
						// Queued skills fire only while a first target exists. Several requests
						// raised in one step all fire in the same step, in order 1 to 6.
						if(Skill_1_on == true)
						{
							Warrior_AN.Play("Hit");
							UI_say.Say(Say_Sk1);
							Skill_1_on = false;
							Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
							Hitting = true;
						
							Game.Warrior_Hitrate_temp = Hitrate;
							Game.Warrior_Crit_temp = Crit;
							
							Hit_obj.tag = Game.Warrior_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type = 2;
							Hit_obj.GetComponent<Hit_obj>().Value = Sk_1_Attack;
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;
							Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
							Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
							Instantiate(Hit_Effect_012, Game.Tag1_Csys, Quaternion.identity);
							
							if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
							{
								Game.Warrior_Hit_buff = Hit_buff_num;
								
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
							}
						}
					
						if(Skill_2_on == true)
						{
							Warrior_AN.Play("Hit");
							UI_say.Say(Say_Sk2);
							Skill_2_on = false;
							Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
							Hitting = true;
						
							Game.Warrior_Hitrate_temp = Hitrate;
							Game.Warrior_Crit_temp = Crit;
							
							Hit_obj.tag = Game.Warrior_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type = 2;
							Hit_obj.GetComponent<Hit_obj>().Value = Sk_2_Attack;
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;
							Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
							Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
							Instantiate(Hit_Effect_012, Game.Tag1_Csys, Quaternion.identity);
							
							if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
							{
								Game.Warrior_Hit_buff = Hit_buff_num;
								
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
							}
							
							// Skill 2 reuses the Hit_obj already set to Sk_2_Attack for a second
							// target, and rolls the debuff chance separately for it.
							if(Game.Tag2_Num != 0)
							{
								Instantiate(Hit_obj, Game.Tag2_Csys, Quaternion.identity);
								Instantiate(Hit_Effect_012, Game.Tag2_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Tag2_Csys, Quaternion.identity);
								}
							}
						}
					
						if(Skill_3_on == true)
						{
							Warrior_AN.Play("Hit");
							UI_say.Say(Say_Sk3);
							Skill_3_on = false;
							Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
							Hitting = true;
						
							Game.Warrior_Hitrate_temp = Hitrate;
							Game.Warrior_Crit_temp = Crit;
							
							Hit_obj.tag = Game.Warrior_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type = 2;
							Hit_obj.GetComponent<Hit_obj>().Value = Sk_3_Attack;
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;
							Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
							Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
							Instantiate(Hit_Effect_3, Game.Tag1_Csys, Quaternion.identity);
							if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
							{
								Game.Warrior_Hit_buff = Hit_buff_num;
								
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
							}
						}
						
						if(Skill_4_on == true)
						{
							// Skills 4–6 play the powered-up attack animation whether or not
							// State_on is set.
							Warrior_AN.Play("State_Hit");
							UI_say.Say(Say_Sk4);
							Skill_4_on = false;
							Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
							Hitting = true;
						
							Game.Warrior_Hitrate_temp = Hitrate;
							Game.Warrior_Crit_temp = Crit;
							
							Hit_obj.tag = Game.Warrior_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type = 2;
							Hit_obj.GetComponent<Hit_obj>().Value = Sk_4_Attack;
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;
							Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
							Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
							Instantiate(Hit_Effect_4, Game.Tag1_Csys, Quaternion.identity);
							
							if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
							{
								Game.Warrior_Hit_buff = Hit_buff_num;
								
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
							}
						}
						
						if(Skill_5_on == true)
						{
							Warrior_AN.Play("State_Hit");
							UI_say.Say(Say_Sk5);
							Skill_5_on = false;
							Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
							Hitting = true;

							Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
							Instantiate(Hit_Effect_5, Hit_Effect_5.transform.position, Quaternion.identity);
							// Skills 5 and 6 spawn nothing at targets here. They start the pulse
							// loops below, which hit every flagged Npc slot.
							Sk_5_hitOn = true;
							ShakeCamera.Zhendong = true;
						}

						if(Skill_6_on == true)
						{
							Warrior_AN.Play("State_Hit");
							UI_say.Say(Say_Sk6);
							Skill_6_on = false;
							Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
							Hitting = true;
							
							Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
							Instantiate(Hit_Effect_6, Hit_Effect_5.transform.position, Quaternion.identity);
							Sk_6_hitOn = true;
							ShakeCamera.Zhendong = true;
						}
					}
					
					// The pulse loop runs even when no target is currently tagged. Pulses come
					// every 0.2 s and the loop stops once 0.6 s have passed, which gives about
					// three pulses of Sk_5_Attack.
					if(Sk_5_hitOn == true)
					{
						if((Sk_5_hitCd += Time.deltaTime) >= 0.2f)
						{
							Sk_5_hitCd = 0f;
							
							Hit_obj.tag = Game.Warrior_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type = 2;
							Hit_obj.GetComponent<Hit_obj>().Value = Sk_5_Attack;
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 3;
							
							// Each of the five Npc slots is hit only while its _on flag is true,
							// and each hit rolls its own debuff chance.
							if(Game.Npc_1_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_1_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_2_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_2_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_3_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_3_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_4_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_4_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_5_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_5_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_5_Csys, Quaternion.identity);
								}
							}
						}
						
						// Ending resets both counters, so a new cast starts a fresh sequence of
						// pulses.
						if((Sk_5_hitTimer += Time.deltaTime) >= 0.6f)
						{
							Sk_5_hitCd = 0f;
							Sk_5_hitTimer = 0f;
							Sk_5_hitOn = false;
						}
					}

					// Same pulse scheme as skill 5, using Sk_6_Attack.
					if(Sk_6_hitOn == true)
					{
						if((Sk_6_hitCd += Time.deltaTime) >= 0.2f)
						{
							Sk_6_hitCd = 0f;
							
							Hit_obj.tag = Game.Warrior_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type = 2;
							Hit_obj.GetComponent<Hit_obj>().Value = Sk_6_Attack;
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 3;
							
							if(Game.Npc_1_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_1_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_2_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_2_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_3_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_3_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_4_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_4_Csys, Quaternion.identity);
								}
							}
							if(Game.Npc_5_Csys_on == true)
							{
								Instantiate(Hit_obj, Game.Npc_5_Csys, Quaternion.identity);
								if((Hit_buff_temp = Random.Range(0, 100)) >= (100 - ContractSkill_0_lv))
								{
									Game.Warrior_Hit_buff = Hit_buff_num;
								
									Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
									Instantiate(Hit_buff_obj, Game.Npc_5_Csys, Quaternion.identity);
								}
							}
						}
						
						if((Sk_6_hitTimer += Time.deltaTime) >= 0.6f)
						{
							Sk_6_hitCd = 0f;
							Sk_6_hitTimer = 0f;
							Sk_6_hitOn = false;
						}
					}
					
					if(State_on == true)
					{
						// State_an_on stops the start effect and the line from repeating each step
						// while the state lasts.
						if(State_an_on == false)
						{
							State_an_on = true;
							Instantiate(Effect_State_obj, transform.position, Quaternion.identity);
							UI_say.Say(Say_SkState);
							
							if(Hitting == false)
							{
								Warrior_AN.Play("State_Wait");
							}
						}
						
						// After 60 s the state ends. Clearing the key is needed, because otherwise
						// the read at the top of case 2 would turn it back on.
						if((State_timer += Time.deltaTime) >= 60)
						{
							if(Hitting == false)
							{
								Warrior_AN.Play("Wait");
							}
							State_timer = 0f;
							State_on = false;
							State_an_on = false;
							PlayerPrefs.SetInt("Warrior_P1_State_on", 0);
						}
					}
				}
				
				// Unlike scene 1, this sets Game.Dead_on and also clears the powered-up key.
				if(Hp <= 0 && Dead == 0)
				{
					Dead = 1;
					PlayerPrefs.SetInt("Warrior_P1_Dead", 1);
					UI_say.Say(Game.Color_Red + Name + " 已阵亡");
					Warrior_AN.Play("Dead");
					Hp = 0;
					Mp = 0;
					PlayerPrefs.SetInt("Warrior_P1_Hp", Hp);
					PlayerPrefs.SetInt("Warrior_P1_Mp", Mp);

					Game.Dead_on = true;
					ReTurn = true;
					PlayerPrefs.SetInt("Warrior_P1_State_on", 0);
				}
				break;
		}
		
		// Both lockouts last 0.5 s from when they are raised. Raising one again while active does
		// not restart its timer.
		if(Hitting == true)
		{
			if((Hitting_timer += Time.deltaTime) >= 0.5)
			{
				Hitting_timer = 0;
				Hitting = false;
			}
		}

		if(BeHitting == true)
		{
			if((BeHit_timer += Time.deltaTime) >= 0.5)
			{
				BeHit_timer = 0;
				BeHitting = false;
			}
		}

		// Once a second, while owned and alive, 0.1% of each maximum is regained, using integer
		// division. Example: HpMax 82620 gives 82 Hp. The counter is only reset inside the branch,
		// so after a revival the first regeneration comes at once.
		if((HpMp_UpCd += Time.deltaTime) >= 1f)
		{
			if(Dead == 0 && Have == 1)
			{
				Hp = Mathf.Clamp(Hp + HpMax / 1000, 0, HpMax);
				Mp = Mathf.Clamp(Mp + MpMax / 1000, 0, MpMax);
			
				HpMp_UpCd = 0f;
			
				PlayerPrefs.SetInt("Warrior_P1_Hp", Hp);
				PlayerPrefs.SetInt("Warrior_P1_Mp", Mp);
			}
		}
		
		if(PowerLv != 0)
		{
			// The power-up bonus lasts 1800 s of fixed time. It then drops to 0 and ReTurn
			// rebuilds the stats without it.
			if((WarriorPowerUp_Timer += Time.deltaTime) >= 1800f)
			{
				WarriorPowerUp_Timer = 0;
				PowerLv = 0;
				PlayerPrefs.SetInt("Warrior_P1_PowerLv", 0);
				ReTurn = true;
			}
			PlayerPrefs.SetFloat("Warrior_P1_WarriorPowerUp_Timer", WarriorPowerUp_Timer);
		}
		
		//异常状态
		if(buff_1_on == true)
		{
			// Debuff 1 freezes for its whole 5 s. A new hit resets timer1 and so restarts the
			// duration.
			Frozen_on = true;
			
			if((buff_1_timer1 += Time.deltaTime) >= 5)
			{
				buff_1_timer1 = 0;
				buff_1_on = false;
				Frozen_on = false;
			}
			// timer2 is never reset on reapplication, so the effect keeps its own 1 s rhythm.
			if((buff_1_timer2 += Time.deltaTime) >= 1)
			{
				buff_1_timer2 = 0;
				Game_Effect.Effect_on(1, transform.position);
			}
		}
		if(buff_2_on == true)
		{
			if((buff_2_timer1 += Time.deltaTime) >= 5)
			{
				buff_2_timer1 = 0;
				buff_2_on = false;
			}
			if((buff_2_timer2 += Time.deltaTime) >= 1)
			{
				buff_2_timer2 = 0;
				Game_Effect.Effect_on(2, transform.position);
			}
		}
		if(buff_3_on == true)
		{
			if((buff_3_timer1 += Time.deltaTime) >= 5)
			{
				buff_3_timer1 = 0;
				buff_3_on = false;
			}
			if((buff_3_timer2 += Time.deltaTime) >= 1)
			{
				buff_3_timer2 = 0;
				Game_Effect.Effect_on(3, transform.position);
			}
		}
		if(buff_4_on == true)
		{
			if((buff_4_timer1 += Time.deltaTime) >= 5)
			{
				buff_4_timer1 = 0;
				buff_4_on = false;
			}
			if((buff_4_timer2 += Time.deltaTime) >= 1)
			{
				buff_4_timer2 = 0;
				Game_Effect.Effect_on(4, transform.position);
			}
		}
		if(buff_5_on == true)
		{
			// Debuffs 5 and 6 act only through the multipliers below; debuffs 2–4 here only show
			// their effect.
			DefDown_on = true;
			
			if((buff_5_timer1 += Time.deltaTime) >= 5)
			{
				buff_5_timer1 = 0;
				buff_5_on = false;
				DefDown_on = false;
			}
			if((buff_5_timer2 += Time.deltaTime) >= 1)
			{
				buff_5_timer2 = 0;
				Game_Effect.Effect_on(5, transform.position);
			}
		}
		if(buff_6_on == true)
		{
			AtkDown_on = true;
			
			if((buff_6_timer1 += Time.deltaTime) >= 5)
			{
				buff_6_timer1 = 0;
				buff_6_on = false;
				AtkDown_on = false;
			}
			if((buff_6_timer2 += Time.deltaTime) >= 1)
			{
				buff_6_timer2 = 0;
				Game_Effect.Effect_on(6, transform.position);
			}
		}
		
		// The old multipliers are kept so that ReTurn is raised only when one actually changes,
		// not on every step of a debuff.
		float DefDown_prev = DefDown_temp;
		float AtkDown_prev = AtkDown_temp;
		if(DefDown_on == true)
		{
			DefDown_temp = 0.5f;
		}
		if(DefDown_on == false)
		{
			DefDown_temp = 1f;
		}
		
		if(AtkDown_on == true)
		{
			AtkDown_temp = 0.5f;
		}
		if(AtkDown_on == false)
		{
			AtkDown_temp = 1f;
		}
		if(DefDown_temp != DefDown_prev || AtkDown_temp != AtkDown_prev)
		{
			ReTurn = true;
		}
	}
	
	/// <summary>
	/// Called only when a landed hit does not interrupt an attack. It raises the hurt lockout and
	/// spawns the hurt marker.
	/// </summary>
	void Say_Behit()
	{
		BeHitting = true;
		Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
		
		int Say_behit = Random.Range(0, 100);
		// 5% of hits speak. Of those, rolls 0 and 1 pick the first two lines at 20% each, and
		// rolls 2–4 pick the third at 60%.
		if(Say_behit < 5)
		{
			switch(Random.Range(0, 5))
			{
				case 0:UI_say.Say(Say_Be1);
					break;
				case 1:UI_say.Say(Say_Be2);
					break;
				default:UI_say.Say(Say_Be3);
					break;
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)  //2D碰撞
    {
        if(other.tag == "Npc_Hit")
		{
			// Hits on a dead character are ignored, and Hp is not saved for them.
			if(Dead == 0)
			{
				// A roll of 0–99 at or below Game.Npc_Hitrate_temp lands. A value of 79 means 80
				// of 100 rolls land.
				int Hitrate_temp = Random.Range(0, 100);
				
				// Type 1 is set against Def and type 2 against Mdef. Other types do no damage but
				// still save Hp below.
				switch(Game.Npc_HitType)
				{
					case 1:
						if(Hitrate_temp <= Game.Npc_Hitrate_temp)
						{
							int Crit_temp = Random.Range(0, 100);
							
							if(Crit_temp <= Game.Npc_Crit_temp)
							{
								// A critical hit doubles the attacker's stat before defence is
								// subtracted, and the result is scaled by Lv_Def with a floor of 1
								// damage. Example: Npc_Atk 1000, Def 300, Lv_Def 0.8 gives 1360 on
								// a crit and 560 otherwise.
								BeHit_Num = Mathf.Clamp((int)((Game.Npc_Atk * 2 - Def) * Lv_Def), 1, 999999999);
								// Hp is clamped at 0 here; FixedUpdate notices the 0 and handles
								// death.
								Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
								Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
							}
							if(Crit_temp > Game.Npc_Crit_temp)
							{
								BeHit_Num = Mathf.Clamp((int)((Game.Npc_Atk - Def) * Lv_Def), 1, 999999999);
								Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
								Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
							}
							
							// While attacking, a hit still does damage but plays no hurt animation
							// or line.
							if(Hitting == false)
							{
								if(State_on == false)
								{
									Warrior_AN.Play("BeHit");
								}
								if(State_on == true)
								{
									Warrior_AN.Play("State_BeHit");
								}
								
								Say_Behit();
							}
						}
						else
						{
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;
					case 2:
						if(Hitrate_temp <= Game.Npc_Hitrate_temp)
						{
							int Crit_temp = Random.Range(0, 100);
							
							if(Crit_temp <= Game.Npc_Crit_temp)
							{
								BeHit_Num = Mathf.Clamp((int)((Game.Npc_Matk * 2 - Mdef) * Lv_Def), 1, 999999999);
								Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
								Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
							}
							if(Crit_temp > Game.Npc_Crit_temp)
							{
								BeHit_Num = Mathf.Clamp((int)((Game.Npc_Matk - Mdef) * Lv_Def), 1, 999999999);
								Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
								Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
							}
							
							if(Hitting == false)
							{
								if(State_on == false)
								{
									Warrior_AN.Play("BeHit");
								}
								if(State_on == true)
								{
									Warrior_AN.Play("State_BeHit");
								}
								
								Say_Behit();
							}
						}
						else
						{
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;
				}
				PlayerPrefs.SetInt("Warrior_P1_Hp", Hp);
			}
		}

		// Debuff hits are applied even while dead. Each one turns its slot on and restarts its 5 s
		// duration; unknown ids are ignored.
		if(other.tag == "Npc_Hit_buff")
		{
			switch(Game.Npc_Hit_buff)
			{
				case 1: buff_1_on = true; buff_1_timer1 = 0; break;
				case 2: buff_2_on = true; buff_2_timer1 = 0; break;
				case 3: buff_3_on = true; buff_3_timer1 = 0; break;
				case 4: buff_4_on = true; buff_4_timer1 = 0; break;
				case 5: buff_5_on = true; buff_5_timer1 = 0; break;
				case 6: buff_6_on = true; buff_6_timer1 = 0; break;
			}
		}
	}
}

/*
 * Drives one warrior character in a Unity scene. It rebuilds the character's stats from
 * PlayerPrefs, fights on its own or on command, takes damage from enemy hit objects, and saves its
 * hit points, level and flags back to PlayerPrefs. LateUpdate checks experience every 0.1 s for
 * level-ups. Whenever the static ReTurn flag is raised, it also reloads every saved value,
 * recomputes stats, skill damage, cooldowns and mana costs, publishes them and the skill texts
 * under "Warrior_P6_" keys, and places the character for the current Game.Scene_Num. FixedUpdate
 * runs the behaviour for each scene, then shared timers for the attack and hurt locks,
 * regeneration, a power boost and six debuffs, while OnTriggerEnter2D applies enemy damage and
 * debuffs. Any step that changes saved stats raises ReTurn, and in-memory Hp is saved before that
 * because the rebuild reads it back from PlayerPrefs.
 */
using UnityEngine;

public class Warrior_P6 : MonoBehaviour 
{
	/// <summary>
	/// Seconds since the last experience check in LateUpdate. It resets at 0.1, so level-ups and
	/// the HP bar refresh about ten times a second.
	/// </summary>
	private float ReTurnCD=0;

	/// <summary>
	/// Character level, clamped to 1–100 on each rebuild.
	/// </summary>
	private int Lv=1;
	/// <summary>
	/// Star level, clamped to 0–3. Base stats scale by 1+Slv², which gives factors of 1, 2, 5 and
	/// 10.
	/// </summary>
	private int Slv=0;

	/// <summary>
	/// Request to reload and recompute everything in LateUpdate. It is static, so every instance
	/// shares it and whichever LateUpdate reads it first clears it. Other classes can raise it
	/// through Warrior_P6.ReTurn.
	/// </summary>
	public static bool ReTurn=true;

	//---------------------------------------------------
	
	private int NextExp=0;
	
	private string Name;
	private string Rank;
	
	private string icon_Name;
	
	public GameObject Name_Text;
	public GameObject Hp_Bar;
	public GameObject Hp_Bar_all;

	/// <summary>
	/// Both are read from PlayerPrefs as 0 or 1: Have marks the character as owned and Dead as
	/// fallen. Chatter and regeneration need Have 1 and Dead 0.
	/// </summary>
	private int Have=0;
	private int Dead=0;

	public Animator Warrior_AN;
	public Animator Slv_Effect_AN;
	public GameObject Effect_lvup;
	
	/// <summary>
	/// Hp and Mp stay within 0..HpMax and 0..MpMax. They are written to PlayerPrefs after each
	/// change because the rebuild reloads them from there.
	/// </summary>
	private int Hp=0;
	private int HpMax=0;
	private int Mp=0;
	private int MpMax=0;
	private int Atk=0;
	private int Matk=0;
	private int Def=0;
	private int Mdef=0;
	private int Power=0;
	
	/// <summary>
	/// Interval of the basic attack, set to 3 s on every rebuild.
	/// </summary>
	private float HitCd=0;
	/// <summary>
	/// Counts up toward HitCd while a target exists. After an attack it restarts at a random 0–2 s,
	/// so the next basic attack comes 1 to 3 s later.
	/// </summary>
	private float HitCd_temp=0;
	/// <summary>
	/// Seconds toward the next one-second regeneration tick.
	/// </summary>
	private float HpMp_UpCd=0;
	private int Skill_Type=0;
	private int Crit=0;
	private int Hitrate=0;
	private int BeHit_Num=0;
	/// <summary>
	/// Factor applied to incoming damage after defence is subtracted, derived from Lv in the
	/// rebuild.
	/// </summary>
	private float Lv_Def=0;

	/// <summary>
	/// The rebuild sets skills 4–6 to the levels of skills 1–3, and their damage, cooldown and mana
	/// formulas read levels 1–3 directly.
	/// </summary>
	private int Skill_0_lv=0;
	private int Skill_1_lv=0;
	private int Skill_2_lv=0;
	private int Skill_3_lv=0;
	private int Skill_4_lv=0;
	private int Skill_5_lv=0;
	private int Skill_6_lv=0;
	private long Sk_0_Attack=0;
	private long Sk_1_Attack=0;
	private long Sk_2_Attack=0;
	private long Sk_3_Attack=0;
	private long Sk_4_Attack=0;
	private long Sk_5_Attack=0;
	private long Sk_6_Attack=0;
	private float Sk_0_Cd=0;
	private float Sk_1_Cd=0;
	private float Sk_2_Cd=0;
	private float Sk_3_Cd=0;
	private float Sk_4_Cd=0;
	private float Sk_5_Cd=0;
	private float Sk_6_Cd=0;
	private int Sk_1_Mp=0;
	private int Sk_2_Mp=0;
	private int Sk_3_Mp=0;
	private int Sk_4_Mp=0;
	private int Sk_5_Mp=0;
	private int Sk_6_Mp=0;

	/// <summary>
	/// Levels 0–100. Level n of contract skills 1–6 adds 2n% to one stat, and level n of contract
	/// skill 0 gives each hit an n% chance to apply this warrior's debuff.
	/// </summary>
	private int ContractSkill_0_lv=0;
	private int ContractSkill_1_lv=0;
	private int ContractSkill_2_lv=0;
	private int ContractSkill_3_lv=0;
	private int ContractSkill_4_lv=0;
	private int ContractSkill_5_lv=0;
	private int ContractSkill_6_lv=0;

	private string Skill_0_name="重击";
	private string Skill_1_name="冲拳";
	private string Skill_2_name="碎骨";
	private string Skill_3_name="直拳冲击";
	private string Skill_4_name="撕裂";
	private string Skill_5_name="狂乱攻击";
	private string Skill_6_name="狂乱连击";

	private string Skill_0_tip;
	private string Skill_1_tip;
	private string Skill_2_tip;
	private string Skill_3_tip;
	private string Skill_4_tip;
	private string Skill_5_tip;
	private string Skill_6_tip;

	private string ContractSkill_0_name="特性强化";
	private string ContractSkill_1_name="生命强化";
	private string ContractSkill_2_name="法力强化";
	private string ContractSkill_3_name="物理攻击强化";
	private string ContractSkill_4_name="魔法攻击强化";
	private string ContractSkill_5_name="物理防御强化";
	private string ContractSkill_6_name="魔法防御强化";
	
	private string ContractSkill_0_tip;
	private string ContractSkill_1_tip;
	private string ContractSkill_2_tip;
	private string ContractSkill_3_tip;
	private string ContractSkill_4_tip;
	private string ContractSkill_5_tip;
	private string ContractSkill_6_tip;

	private string Skill_0_iconName="icon_P6_S0";
	private string Skill_1_iconName="icon_P6_S1";
	private string Skill_2_iconName="icon_P6_S2";
	private string Skill_3_iconName="icon_P6_S3";
	private string Skill_4_iconName="icon_P6_S4";
	private string Skill_5_iconName="icon_P6_S5";
	private string Skill_6_iconName="icon_P6_S6";
	
	private string ContractSkill_0_iconName="icon_P6_CS0";
	private string ContractSkill_1_iconName="icon_P1-6_CS1";
	private string ContractSkill_2_iconName="icon_P1-6_CS2";
	private string ContractSkill_3_iconName="icon_P1-6_CS3";
	private string ContractSkill_4_iconName="icon_P1-6_CS4";
	private string ContractSkill_5_iconName="icon_P1-6_CS5";
	private string ContractSkill_6_iconName="icon_P1-6_CS6";

	private bool Skill_1_on=false;
	private bool Skill_2_on=false;
	private bool Skill_3_on=false;
	private bool Skill_4_on=false;
	private bool Skill_5_on=false;
	private bool Skill_6_on=false;
	/// <summary>
	/// Skill 6 runs as a burst. While Sk_6_hitOn is set, a hit lands each time Sk_6_hitCd reaches
	/// 0.2 s, until Sk_6_hitTimer reaches 0.6 s.
	/// </summary>
	private bool Sk_6_hitOn=false;
	private float Sk_6_hitCd=0;
	private float Sk_6_hitTimer=0;

	/// <summary>
	/// Enhanced state used in scene 7. It is switched on through the "Warrior_P6_State_on" pref and
	/// lasts 60 s, and State_an_on makes its entry effect play once per activation.
	/// </summary>
	private bool State_on=false;
	private float State_timer=0;
	private bool State_an_on=false;

	/// <summary>
	/// Attack lock that each attack sets and that is cleared 0.5 s later. Basic attacks wait for
	/// it, and hurt animations are skipped while it is set.
	/// </summary>
	private bool Hitting=false;
	private float Hitting_timer=0;
	public GameObject HitDian;
	public GameObject HitDian_state;
	public GameObject Hit_Fire;
	public GameObject Hit_Fire_state;
	public GameObject Effect_State_obj;
	public GameObject Hit_Effect_012;
	public GameObject Hit_Effect_3;
	public GameObject Hit_Effect_45;
	public GameObject Hit_Effect_6;
	/// <summary>
	/// Template spawned at the target. Its tag and Hit_obj component are set just before each
	/// Instantiate so that the clone carries that attack's type and damage.
	/// </summary>
	public GameObject Hit_obj;
	public GameObject Hit_buff_obj;
	private int Hit_buff_num=0;		//buff类型
	private int Hit_buff_temp=0;	//buff产生前的临时

	public GameObject Say_Hit_obj;
	public GameObject Say_BeHit_obj;

	/// <summary>
	/// WarriorGaE is only loaded and saved back here. PowerLv adds 20% per level until its timer
	/// expires, and Relife adds 30% per level up to 5.
	/// </summary>
	private int WarriorGaE=0;
	private float WarriorPowerUp_Timer=0;
	private int PowerLv=0;
	private float PowerUp=0;
	private int Relife=0;
	private float Relife_up=0;
	/// <summary>
	/// Hurt lock set by Say_Behit and cleared 0.5 s later. While it is set, the rebuild does not
	/// switch the animation to Wait.
	/// </summary>
	private bool BeHitting=false;
	private float BeHit_timer=0;

	/// <summary>
	/// Makes the greeting line play only once for the life of this component.
	/// </summary>
	private bool Say_Start_on=false;
	private string Say_Sk0;
	private string Say_Sk1;
	private string Say_Sk2;
	private string Say_Sk3;
	private string Say_Sk4;
	private string Say_Sk5;
	private string Say_Sk6;
	private string Say_SkState;
	private string Say_0;
	private string Say_1;
	private string Say_2;
	private string Say_3;
	private string Say_4;
	private string Say_5;
	/// <summary>
	/// Indexed 1–5 by the idle chatter roll, so it needs at least six entries.
	/// </summary>
	public GameObject[] Say_obj;
	private string Say_Be1;
	private string Say_Be2;
	private string Say_Be3;
	/// <summary>
	/// Counts toward the next idle line in scene 0. It starts negative so that lines come at random
	/// gaps.
	/// </summary>
	private float Say_timer=0;

	/// <summary>
	/// Six debuffs received from enemies. Each lasts 5 s from its latest application and pulses a
	/// visual effect every second. Debuff 1 stops basic attacks in scene 1, 5 halves defences and 6
	/// halves attacks.
	/// </summary>
	private bool buff_1_on=false;
	private bool buff_2_on=false;
	private bool buff_3_on=false;
	private bool buff_4_on=false;
	private bool buff_5_on=false;
	private bool buff_6_on=false;
	private float buff_1_timer1=0;
	private float buff_2_timer1=0;
	private float buff_3_timer1=0;
	private float buff_4_timer1=0;
	private float buff_5_timer1=0;
	private float buff_6_timer1=0;
	private float buff_1_timer2=0;
	private float buff_2_timer2=0;
	private float buff_3_timer2=0;
	private float buff_4_timer2=0;
	private float buff_5_timer2=0;
	private float buff_6_timer2=0;

	private bool Frozen_on=false;
	private bool DefDown_on=false;
	/// <summary>
	/// Multipliers of 1 or 0.5 used by the rebuild. FixedUpdate raises ReTurn when either one
	/// flips, so Def/Mdef or Atk/Matk are recomputed with them.
	/// </summary>
	private float DefDown_temp=1;
	private bool AtkDown_on=false;
	private float AtkDown_temp=1;

	void Start () 
	{	
		// Random.Range with ints excludes the upper bound, so this gives -30..-1. At timeScale 1
		// the first idle line comes 31 to 60 s after start.
		Say_timer=Random.Range(-30,0);

		Skill_1_on=false;
		Skill_2_on=false;
		Skill_3_on=false;
		Skill_4_on=false;
		Skill_5_on=false;
		Skill_6_on=false;

		// Debuff type this warrior writes to Game.Warrior_Hit_buff when a contract-skill roll
		// succeeds.
		Hit_buff_num=6;
		
		State_on=false;
		State_timer=0;
		
		// Makes the first LateUpdate load the saved state and place the character.
		ReTurn=true;
	}

	/// <summary>
	/// Runs after the frame's Update calls. It first handles level-ups on a 0.1 s tick, then, if
	/// ReTurn is set, does the full reload, recompute and publish pass.
	/// </summary>
	void LateUpdate()
	{
		//-----------------------------------------------------------------------------
		
		ReTurnCD+=Time.deltaTime;
		if(ReTurnCD>=0.1)
		{
			ReTurnCD=0;
			
			// Lv is read from PlayerPrefs rather than the field, so a level written since the last
			// rebuild is used for the threshold.
			Lv=PlayerPrefs.GetInt("Warrior_P6_Lv",1);
			
			// The experience needed grows with the cube of the level: Lv 1 needs 30*(1+1)+350 =
			// 410, and Lv 10 needs 30*1001+350 = 30380.
			NextExp=30*((Lv*Lv*Lv)+1)+350;
			if(PlayerPrefs.GetInt("Warrior_P6_Exp",0)>=NextExp)
			{
				// At level 100 no level is gained, and saved experience keeps growing past the
				// threshold.
				if(Lv<100)
				{
					UI_all.Say_lvup_on=true;
					
					// This fills to the HpMax of the old level. The rebuild triggered below
					// recomputes HpMax and clamps Hp again.
					Hp=HpMax;
					Mp=MpMax;
					PlayerPrefs.SetInt("Warrior_P6_Hp",Hp);
					PlayerPrefs.SetInt("Warrior_P6_Mp",Mp);
					
					Instantiate(Effect_lvup,transform.position,Quaternion.identity);
					// Only NextExp is removed, so the surplus carries over. If it still covers the
					// next threshold, another level follows on a later 0.1 s tick.
					PlayerPrefs.SetInt("Warrior_P6_Exp",PlayerPrefs.GetInt("Warrior_P6_Exp",0)-NextExp);
					
					PlayerPrefs.SetInt("Warrior_P6_Lv",PlayerPrefs.GetInt("Warrior_P6_Lv",1)+1);

					// Makes the same LateUpdate rebuild stats for the new level below.
					ReTurn=true;
					
					UI_say.Say(Game.Color_Blue+Name+" 等级提升");
				}
			}
			
			// Scales the bar's x to Hp/HpMax. The 0.01 terms keep the division defined when HpMax
			// is 0 (giving 1), and the clamp keeps the scale within 0..1.
			Hp_Bar.transform.localScale=new Vector3(Mathf.Clamp(((Hp+0.01f)/(HpMax+0.01f)),0,1),1,1);
		}
		
		
		// Full rebuild. Every value is reloaded, so anything changed only in memory and not saved
		// is lost here.
		if(ReTurn==true)
		{
			ReTurn=false;
			
			//-----------------------------------------------------------------------------
			
			icon_Name="icon_Warrior_P6";
			// A missing or empty saved name is replaced with the default before it is read back.
			if(PlayerPrefs.GetString("Warrior_P6_Name",string.Empty)==string.Empty)
			{
				PlayerPrefs.SetString("Warrior_P6_Name","白银狮王");
			}
			Name=PlayerPrefs.GetString("Warrior_P6_Name",string.Empty);
			
			Have=PlayerPrefs.GetInt("Warrior_P6_Have",0);
			Lv=PlayerPrefs.GetInt("Warrior_P6_Lv",1);
			Slv=PlayerPrefs.GetInt("Warrior_P6_Slv",0);
			// The large defaults mean that a character with no saved Hp/Mp starts full once these
			// are clamped to HpMax/MpMax below.
			Hp=PlayerPrefs.GetInt("Warrior_P6_Hp",999999999);
			Mp=PlayerPrefs.GetInt("Warrior_P6_Mp",999999999);
			Dead=PlayerPrefs.GetInt("Warrior_P6_Dead",0);

			Skill_0_lv=PlayerPrefs.GetInt("Warrior_P6_Skill_0_lv",1);
			Skill_1_lv=PlayerPrefs.GetInt("Warrior_P6_Skill_1_lv",1);
			Skill_2_lv=PlayerPrefs.GetInt("Warrior_P6_Skill_2_lv",1);
			Skill_3_lv=PlayerPrefs.GetInt("Warrior_P6_Skill_3_lv",1);
			Skill_4_lv=PlayerPrefs.GetInt("Warrior_P6_Skill_4_lv",1);
			Skill_5_lv=PlayerPrefs.GetInt("Warrior_P6_Skill_5_lv",1);
			Skill_6_lv=PlayerPrefs.GetInt("Warrior_P6_Skill_6_lv",1);
			
			ContractSkill_0_lv=PlayerPrefs.GetInt("Warrior_P6_ContractSkill_0_lv",0);
			ContractSkill_1_lv=PlayerPrefs.GetInt("Warrior_P6_ContractSkill_1_lv",0);
			ContractSkill_2_lv=PlayerPrefs.GetInt("Warrior_P6_ContractSkill_2_lv",0);
			ContractSkill_3_lv=PlayerPrefs.GetInt("Warrior_P6_ContractSkill_3_lv",0);
			ContractSkill_4_lv=PlayerPrefs.GetInt("Warrior_P6_ContractSkill_4_lv",0);
			ContractSkill_5_lv=PlayerPrefs.GetInt("Warrior_P6_ContractSkill_5_lv",0);
			ContractSkill_6_lv=PlayerPrefs.GetInt("Warrior_P6_ContractSkill_6_lv",0);

			WarriorGaE=PlayerPrefs.GetInt("Warrior_P6_WarriorGaE",0);
			WarriorPowerUp_Timer=PlayerPrefs.GetFloat("Warrior_P6_WarriorPowerUp_Timer",0);
			PowerLv=PlayerPrefs.GetInt("Warrior_P6_PowerLv",0);
			Relife=PlayerPrefs.GetInt("Warrior_P6_Relife",0);

			// Clamping guards against out-of-range saved values before they feed the formulas. The
			// clamped values are saved back further down.
			Lv=Mathf.Clamp(Lv,1,100);
			Slv=Mathf.Clamp(Slv,0,3);

			Skill_0_lv=Mathf.Clamp(Skill_0_lv,1,100);
			Skill_1_lv=Mathf.Clamp(Skill_1_lv,1,100);
			Skill_2_lv=Mathf.Clamp(Skill_2_lv,1,100);
			Skill_3_lv=Mathf.Clamp(Skill_3_lv,1,100);
			Skill_4_lv=Mathf.Clamp(Skill_4_lv,1,100);
			Skill_5_lv=Mathf.Clamp(Skill_5_lv,1,100);
			Skill_6_lv=Mathf.Clamp(Skill_6_lv,1,100);

			ContractSkill_0_lv=Mathf.Clamp(ContractSkill_0_lv,0,100);
			ContractSkill_1_lv=Mathf.Clamp(ContractSkill_1_lv,0,100);
			ContractSkill_2_lv=Mathf.Clamp(ContractSkill_2_lv,0,100);
			ContractSkill_3_lv=Mathf.Clamp(ContractSkill_3_lv,0,100);
			ContractSkill_4_lv=Mathf.Clamp(ContractSkill_4_lv,0,100);
			ContractSkill_5_lv=Mathf.Clamp(ContractSkill_5_lv,0,100);
			ContractSkill_6_lv=Mathf.Clamp(ContractSkill_6_lv,0,100);





			Relife=Mathf.Clamp(Relife,0,5);
			// Each rebirth level adds 30%: Relife 5 gives a factor of 2.5 on every stat.
			Relife_up=0.3f*Relife;
			
			// Each power level adds 20% to every stat while the boost lasts.
			PowerUp=0.2f*PowerLv;
			// A level term times the percentage factors, plus a flat artifact bonus, clamped to
			// the int range used throughout. At Lv 1, Slv 0 with every other bonus at zero:
			// 112400+210 = 112610.
			HpMax=Mathf.Clamp((int)
			                  ((112400+210*Lv*(1+Slv*Slv))
			                   *(1+Relife_up)
			                   *(1+Game.HpMax_all)
			                   *(1+Game_Artifact.Artifact_Hp)
			                   *(1+PowerUp)*(1+ContractSkill_1_lv*0.02f)
			                   +Game_Artifact.Artifact_HpUp),0,999999999);
			MpMax=Mathf.Clamp((int)
			                  ((2500+24*Lv*(1+Slv*Slv))
			                   *(1+Relife_up)
			                   *(1+Game.MpMax_all)
			                   *(1+Game_Artifact.Artifact_Mp)
			                   *(1+PowerUp)*(1+ContractSkill_2_lv*0.02f)
			                   +Game_Artifact.Artifact_MpUp),0,999999999);
			// AtkDown_temp halves the scaled part while debuff 6 is active, but not the flat
			// artifact bonus. At Lv 1 with no bonuses: 135+21.5 = 156.5, which truncates to 156.
			Atk=Mathf.Clamp((int)
			                ((135+21.5f*Lv*(1+Slv*Slv))
			                 *(1+Relife_up)
			                 *(1+Game.Atk_all)
			                 *(1+Game_Artifact.Artifact_Atk)
			                 *(1+PowerUp)*(1+ContractSkill_3_lv*0.02f)*AtkDown_temp
			                 +Game_Artifact.Artifact_AtkUp),0,999999999);
			Matk=Mathf.Clamp((int)
			                 ((30+3.4f*Lv*(1+Slv*Slv))
			                  *(1+Relife_up)
			                  *(1+Game.Matk_all)
			                  *(1+Game_Artifact.Artifact_Matk)
			                  *(1+PowerUp)*(1+ContractSkill_4_lv*0.02f)*AtkDown_temp
			                  +Game_Artifact.Artifact_MatkUp),0,999999999);
			// DefDown_temp halves the scaled defences while debuff 5 is active.
			Def=Mathf.Clamp((int)
			                ((8+10.7f*Lv*(1+Slv*Slv))
			                 *(1+Relife_up)
			                 *(1+Game.Def_all)
			                 *(1+Game_Artifact.Artifact_Def)
			                 *(1+PowerUp)*(1+ContractSkill_5_lv*0.02f)*DefDown_temp
			                 +Game_Artifact.Artifact_DefUp),0,999999999);
			Mdef=Mathf.Clamp((int)
			                 ((3+7.4f*Lv*(1+Slv*Slv))
			                  *(1+Relife_up)
			                  *(1+Game.Mdef_all)
			                  *(1+Game_Artifact.Artifact_Mdef)
			                  *(1+PowerUp)*(1+ContractSkill_6_lv*0.02f)*DefDown_temp
			                  +Game_Artifact.Artifact_MdefUp),0,999999999);
			// Damage multiplier for hits taken. It falls as the level grows relative to
			// Game.Lv_Def_Rate.
			Lv_Def=1f-50*Lv/(50*Lv+Game.Lv_Def_Rate);
			
			// Summary rating: a tenth of HpMax and MpMax plus half of each attack and defence
			// stat.
			Power=Mathf.Clamp((int)
			                  (HpMax/10f
			                   +MpMax/10f
			                   +Atk/2f
			                   +Matk/2f
			                   +Def/2f
			                   +Mdef/2f),0,999999999);

			// Hp is clamped after HpMax is known, so a lowered maximum also lowers current Hp.
			Hp=Mathf.Clamp(Hp,0,HpMax);
			Mp=Mathf.Clamp(Mp,0,MpMax);

			HitCd=3f;
			Hitrate=80;
			// Crit chance comes from a global value, and the hit chance is fixed at 80.
			Crit=(int)Game.Crit_all;
			
			// Skill damage is Atk times a base multiplier plus a per-level step, clamped to
			// 0..Game.ValueMax. With Atk 156 and skill level 1: 156*1.1 = 171.6, which truncates
			// to 171.
			Sk_0_Attack=(long)Mathf.Clamp((long)(Atk*(1+Skill_0_lv*(0.1f))),0,Game.ValueMax);
			Sk_1_Attack=(long)Mathf.Clamp((long)(Atk*(1.8f+Skill_1_lv*(0.18f))),0,Game.ValueMax);
			Sk_2_Attack=(long)Mathf.Clamp((long)(Atk*(2f+Skill_2_lv*(0.2f))),0,Game.ValueMax);
			Sk_3_Attack=(long)Mathf.Clamp((long)(Atk*(3.8+Skill_3_lv*(0.38f))),0,Game.ValueMax);
			// Skills 4, 5 and 6 scale with the levels of skills 1, 2 and 3.
			Sk_4_Attack=(long)Mathf.Clamp((long)(Atk*(2.8+Skill_1_lv*(0.28f))),0,Game.ValueMax);
			Sk_5_Attack=(long)Mathf.Clamp((long)(Atk*(4.5+Skill_2_lv*(0.45f))),0,Game.ValueMax);
			// Skill 6 lands in several hits, so its total is divided by 3 to give the value per
			// hit.
			Sk_6_Attack=(long)Mathf.Clamp((long)(Atk*(7.4+Skill_3_lv*(0.74f))/3),0,Game.ValueMax);
			
			// Each level cuts 1% of the base cooldown, as does each point of Game.CDhit_all. At
			// skill level 1 with no global bonus this gives 3-0.03 = 2.97 s, and at a combined
			// 100% or more the clamp holds it at 0.1 s.
			Sk_0_Cd=Mathf.Clamp(3f-3f*(Skill_0_lv*(0.01f)+Game.CDhit_all/100f),0.1f,3f);
			Sk_1_Cd=Mathf.Clamp(6f-6f*(Skill_1_lv*(0.01f)+Game.CDhit_all/100f),0.1f,6f);
			Sk_2_Cd=Mathf.Clamp(9f-9f*(Skill_2_lv*(0.01f)+Game.CDhit_all/100f),0.1f,9f);
			Sk_3_Cd=Mathf.Clamp(14f-14f*(Skill_3_lv*(0.01f)+Game.CDhit_all/100f),0.1f,14f);
			Sk_4_Cd=Mathf.Clamp(9f-9f*(Skill_1_lv*(0.01f)+Game.CDhit_all/100f),0.1f,9f);
			Sk_5_Cd=Mathf.Clamp(12f-12f*(Skill_2_lv*(0.01f)+Game.CDhit_all/100f),0.1f,12f);
			Sk_6_Cd=Mathf.Clamp(18f-18f*(Skill_3_lv*(0.01f)+Game.CDhit_all/100f),0.1f,18f);
			
			// Mana costs grow 10% per level: skill 1 at level 1 costs 80*1.1 = 88.
			Sk_1_Mp=(int)(80f*(1+0.1f*Skill_1_lv));
			Sk_2_Mp=(int)(120f*(1+0.1f*Skill_2_lv));
			Sk_3_Mp=(int)(150f*(1+0.1f*Skill_3_lv));
			Sk_4_Mp=(int)(90f*(1+0.1f*Skill_1_lv));
			Sk_5_Mp=(int)(130f*(1+0.1f*Skill_2_lv));
			Sk_6_Mp=(int)(200f*(1+0.1f*Skill_3_lv));
			
			// Hint strings are rebuilt with the new damage numbers and colour codes, then
			// published below.
			Skill_0_tip=Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_0_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_1_tip=Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_1_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_2_tip=Game.Color_Grey+"对两个目标造成 "+Game.Color_Yellow+Sk_2_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_3_tip=Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_3_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_4_tip=Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_4_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_5_tip=Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_5_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_6_tip=Game.Color_Grey+"对单体目标造成每击 "+Game.Color_Yellow+Sk_6_Attack+Game.Color_Grey+" 物理攻击力伤害";

			// Contract skill 0's hint shows n% (0.01 per level), and the others show 2n%, matching
			// the formulas above.
			ContractSkill_0_tip=Game.Color_Grey+"提高 "+Game.Color_Green+(ContractSkill_0_lv*0.01f*100f).ToString("0")+"%"+Game.Color_Grey+" 几率攻击造成破武器效果";
			ContractSkill_1_tip=Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_1_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 生命";
			ContractSkill_2_tip=Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_2_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 法力";
			ContractSkill_3_tip=Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_3_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 物攻";
			ContractSkill_4_tip=Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_4_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 魔攻";
			ContractSkill_5_tip=Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_5_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 物防";
			ContractSkill_6_tip=Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_6_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 魔防";
			
			//-----------------------------------------------------------------------------
			
			PlayerPrefs.SetInt("Warrior_P6_Hp",Hp);
			// The clamped Hp and Mp are written back so that later reads see values within the new
			// maxima.
			PlayerPrefs.SetInt("Warrior_P6_Mp",Mp);
			
			PlayerPrefs.SetInt("Warrior_P6_Skill_0_lv",Skill_0_lv);
			PlayerPrefs.SetInt("Warrior_P6_Skill_1_lv",Skill_1_lv);
			PlayerPrefs.SetInt("Warrior_P6_Skill_2_lv",Skill_2_lv);
			PlayerPrefs.SetInt("Warrior_P6_Skill_3_lv",Skill_3_lv);
			// Skills 4–6 have no level of their own: they are overwritten with the levels of
			// skills 1–3 before saving.
			Skill_4_lv=Skill_1_lv;
			Skill_5_lv=Skill_2_lv;
			Skill_6_lv=Skill_3_lv;
			PlayerPrefs.SetInt("Warrior_P6_Skill_4_lv",Skill_4_lv);
			PlayerPrefs.SetInt("Warrior_P6_Skill_5_lv",Skill_5_lv);
			PlayerPrefs.SetInt("Warrior_P6_Skill_6_lv",Skill_6_lv);
			
			// Costs and cooldowns are only published here. In this class a skill fires whenever
			// its flag arrives.
			PlayerPrefs.SetInt("Warrior_P6_Skill_1_Mp",Sk_1_Mp);
			PlayerPrefs.SetInt("Warrior_P6_Skill_2_Mp",Sk_2_Mp);
			PlayerPrefs.SetInt("Warrior_P6_Skill_3_Mp",Sk_3_Mp);
			PlayerPrefs.SetInt("Warrior_P6_Skill_4_Mp",Sk_4_Mp);
			PlayerPrefs.SetInt("Warrior_P6_Skill_5_Mp",Sk_5_Mp);
			PlayerPrefs.SetInt("Warrior_P6_Skill_6_Mp",Sk_6_Mp);
			
			PlayerPrefs.SetFloat("Warrior_P6_Skill_1_Cd",Sk_1_Cd);
			PlayerPrefs.SetFloat("Warrior_P6_Skill_2_Cd",Sk_2_Cd);
			PlayerPrefs.SetFloat("Warrior_P6_Skill_3_Cd",Sk_3_Cd);
			PlayerPrefs.SetFloat("Warrior_P6_Skill_4_Cd",Sk_4_Cd);
			PlayerPrefs.SetFloat("Warrior_P6_Skill_5_Cd",Sk_5_Cd);
			PlayerPrefs.SetFloat("Warrior_P6_Skill_6_Cd",Sk_6_Cd);
			
			PlayerPrefs.SetInt("Warrior_P6_ContractSkill_0_lv",ContractSkill_0_lv);
			PlayerPrefs.SetInt("Warrior_P6_ContractSkill_1_lv",ContractSkill_1_lv);
			PlayerPrefs.SetInt("Warrior_P6_ContractSkill_2_lv",ContractSkill_2_lv);
			PlayerPrefs.SetInt("Warrior_P6_ContractSkill_3_lv",ContractSkill_3_lv);
			PlayerPrefs.SetInt("Warrior_P6_ContractSkill_4_lv",ContractSkill_4_lv);
			PlayerPrefs.SetInt("Warrior_P6_ContractSkill_5_lv",ContractSkill_5_lv);
			PlayerPrefs.SetInt("Warrior_P6_ContractSkill_6_lv",ContractSkill_6_lv);

			PlayerPrefs.SetInt("Warrior_P6_WarriorGaE",WarriorGaE);
			PlayerPrefs.SetFloat("Warrior_P6_WarriorPowerUp_Timer",WarriorPowerUp_Timer);
			PlayerPrefs.SetInt("Warrior_P6_PowerLv",PowerLv);
			PlayerPrefs.SetInt("Warrior_P6_Relife",Relife);
			
			PlayerPrefs.SetInt("Warrior_P6_HpMax",HpMax);
			PlayerPrefs.SetInt("Warrior_P6_MpMax",MpMax);
			PlayerPrefs.SetInt("Warrior_P6_Atk",Atk);
			PlayerPrefs.SetInt("Warrior_P6_Matk",Matk);
			PlayerPrefs.SetInt("Warrior_P6_Def",Def);
			PlayerPrefs.SetInt("Warrior_P6_Mdef",Mdef);
			
			// Power is stored as a string, unlike the other stats.
			PlayerPrefs.SetString("Warrior_P6_Power",Power.ToString());
			
			PlayerPrefs.SetString("Warrior_P6_Skill_0_iconName",Skill_0_iconName);
			PlayerPrefs.SetString("Warrior_P6_Skill_1_iconName",Skill_1_iconName);
			PlayerPrefs.SetString("Warrior_P6_Skill_2_iconName",Skill_2_iconName);
			PlayerPrefs.SetString("Warrior_P6_Skill_3_iconName",Skill_3_iconName);
			PlayerPrefs.SetString("Warrior_P6_Skill_4_iconName",Skill_4_iconName);
			PlayerPrefs.SetString("Warrior_P6_Skill_5_iconName",Skill_5_iconName);
			PlayerPrefs.SetString("Warrior_P6_Skill_6_iconName",Skill_6_iconName);
			
			PlayerPrefs.SetString("Warrior_P6_Skill_0_name",Skill_0_name);
			PlayerPrefs.SetString("Warrior_P6_Skill_1_name",Skill_1_name);
			PlayerPrefs.SetString("Warrior_P6_Skill_2_name",Skill_2_name);
			PlayerPrefs.SetString("Warrior_P6_Skill_3_name",Skill_3_name);
			PlayerPrefs.SetString("Warrior_P6_Skill_4_name",Skill_4_name);
			PlayerPrefs.SetString("Warrior_P6_Skill_5_name",Skill_5_name);
			PlayerPrefs.SetString("Warrior_P6_Skill_6_name",Skill_6_name);
			
			PlayerPrefs.SetString("Warrior_P6_Skill_0_tip",Skill_0_tip);
			PlayerPrefs.SetString("Warrior_P6_Skill_1_tip",Skill_1_tip);
			PlayerPrefs.SetString("Warrior_P6_Skill_2_tip",Skill_2_tip);
			PlayerPrefs.SetString("Warrior_P6_Skill_3_tip",Skill_3_tip);
			PlayerPrefs.SetString("Warrior_P6_Skill_4_tip",Skill_4_tip);
			PlayerPrefs.SetString("Warrior_P6_Skill_5_tip",Skill_5_tip);
			PlayerPrefs.SetString("Warrior_P6_Skill_6_tip",Skill_6_tip);
			
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_0_iconName",ContractSkill_0_iconName);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_1_iconName",ContractSkill_1_iconName);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_2_iconName",ContractSkill_2_iconName);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_3_iconName",ContractSkill_3_iconName);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_4_iconName",ContractSkill_4_iconName);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_5_iconName",ContractSkill_5_iconName);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_6_iconName",ContractSkill_6_iconName);
			
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_0_name",ContractSkill_0_name);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_1_name",ContractSkill_1_name);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_2_name",ContractSkill_2_name);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_3_name",ContractSkill_3_name);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_4_name",ContractSkill_4_name);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_5_name",ContractSkill_5_name);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_6_name",ContractSkill_6_name);
			
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_0_tip",ContractSkill_0_tip);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_1_tip",ContractSkill_1_tip);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_2_tip",ContractSkill_2_tip);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_3_tip",ContractSkill_3_tip);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_4_tip",ContractSkill_4_tip);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_5_tip",ContractSkill_5_tip);
			PlayerPrefs.SetString("Warrior_P6_ContractSkill_6_tip",ContractSkill_6_tip);
			
			//--
			
			Say_0=Game.Color_White+Name+"："+Game.Color_Grey+"哇吼！…………";
			// Chatter lines embed the current name, so they are rebuilt whenever the name may have
			// changed.
			Say_1=Game.Color_White+Name+"："+Game.Color_Grey+"喵……";
			Say_2=Game.Color_White+Name+"："+Game.Color_Grey+"哇吼…哇吼……";
			Say_3=Game.Color_White+Name+"："+Game.Color_Grey+"哇吼^v^";
			Say_4=Game.Color_White+Name+"："+Game.Color_Grey+"吼……";
			Say_5=Game.Color_White+Name+"："+Game.Color_Grey+"吼……";
			
			Say_Sk0=Game.Color_White+Name+"："+Game.Color_Red+Skill_0_name+"！";
			Say_Sk1=Game.Color_White+Name+"："+Game.Color_Red+Skill_1_name+"！";
			Say_Sk2=Game.Color_White+Name+"："+Game.Color_Red+Skill_2_name+"！";
			Say_Sk3=Game.Color_White+Name+"："+Game.Color_Red+Skill_3_name+"！";
			Say_Sk4=Game.Color_White+Name+"："+Game.Color_Red+Skill_4_name+"！";
			Say_Sk5=Game.Color_White+Name+"："+Game.Color_Red+Skill_5_name+"！";
			Say_Sk6=Game.Color_White+Name+"："+Game.Color_Red+Skill_6_name+"！";

			Say_SkState=Game.Color_White+Name+"："+Game.Color_Red+"哇吼！!";

			Say_Be1=Game.Color_White+Name+"："+Game.Color_Grey+"啊...";
			Say_Be2=Game.Color_White+Name+"："+Game.Color_Grey+"啊...";
			Say_Be3=Game.Color_White+Name+"："+Game.Color_Grey+"啊...";

			// The greeting plays on the first rebuild that finds the character owned and alive.
			if(Have==1&&Dead==0 && Say_Start_on==false)
			{
				Say_Start_on=true;

				UI_say.Say(Say_0);
			}


			// The name label and HP bar show only in scene 1 while this warrior (number 6) is
			// selected, or in scene 7.
			if((Game.Scene_Num==1 && Game.WarriorNum==6) || Game.Scene_Num==7)
			{
				Name_Text.SetActive(true);
				Hp_Bar_all.SetActive(true);
				
				// Plays the star-level effect clip "Slv0" to "Slv3". Slv is already clamped, so
				// the clip name is always one of these.
				Slv_Effect_AN.Play("Slv"+Slv);
				
				// The name colour follows the star level: white, blue, yellow, red.
				switch (Slv) 
				{
				case 0:
					Name_Text.GetComponent<TextMesh>().color=new Color(1f,1f,1f);
					break;
				case 1:
					Name_Text.GetComponent<TextMesh>().color=new Color(0f,0.4f,1f);
					break;
				case 2:
					Name_Text.GetComponent<TextMesh>().color=new Color(1f,1f,0f);
					break;
				case 3:
					Name_Text.GetComponent<TextMesh>().color=new Color(1f,0f,0f);
					break;
				default:
					break;
				}

				Name_Text.GetComponent<TextMesh>().text="Lv."+Lv+" "+Name;
			}
			else
			{
				Name_Text.SetActive(false);
				Hp_Bar_all.SetActive(false);
				
				Slv_Effect_AN.Play("Slv0");
			}


			// Places the character and picks its idle animation for the scene. Every scene that is
			// not 0, 1 or 7 parks it at Game.null_Csys.
			switch (Game.Scene_Num) 
			{
			case 0:
				transform.position=Game.Main_Warrior_P6_Csys;

				if(Have==0)	{Warrior_AN.Play("Down");}
				if(Have==1)
				{
					if(Dead==0)	{Warrior_AN.Play("Stand");}
					if(Dead==1)
					{
						Warrior_AN.Play("Down");

						// A fallen warrior is removed from selection if it was the selected one.
						if(Game.WarriorNum==6){Game.WarriorNum=0;}
					}

					// Owned characters start the next fight with an empty attack timer.
					HitCd_temp=0;
				}
				break;

			case 1:
				// Unselected warriors are moved to Game.null_Csys in scene 1.
				if(Game.WarriorNum!=6)	{	transform.position=Game.null_Csys;	}

				if(Game.WarriorNum==6)
				{
					if(Dead==0 && Hitting==false && BeHitting==false){Warrior_AN.Play("Wait");}
					transform.position=Game.FB_0_Warrior_Csys;
				}
				break;
			// In scene 7 the idle clip depends on whether the enhanced state is on, and it is not
			// forced during an attack or hurt lock.
			case 7:
				if(Dead==0 && Hitting==false && BeHitting==false)
				{
					if(State_on==false)	{Warrior_AN.Play("Wait");}
					if(State_on==true)	{Warrior_AN.Play("State_Wait");}
				}

				transform.position=Game.FB_1_6_Warrior_Csys;
				break;

			default:
				transform.position=Game.null_Csys;
				break;
			}


		}


		//-----------------------------------------------------------------------------
	}

	/// <summary>
	/// Runs per physics step. Time.deltaTime here is the fixed step, so every timer below advances
	/// in fixed-step increments.
	/// </summary>
	void FixedUpdate()
	{
		//-----------------------------------------------------------------------------
		
		switch (Game.Scene_Num) 
		{
		case 0:

			// Leaving a fight for scene 0 always ends the enhanced state, both in memory and in
			// the saved flag.
			State_on=false;
			State_timer=0;
			PlayerPrefs.SetInt("Warrior_P6_State_on",0);
			//--
			if(Have==1 && Dead==0)
			{
				Say_timer +=Time.deltaTime;
				// The threshold is scaled by timeScale, so at double speed an idle line needs 60
				// accumulated seconds.
				if(Say_timer>=30*Time.timeScale)
				{
					// Restarts at -10..-1, so later lines come 31 to 40 s apart at timeScale 1.
					Say_timer=Random.Range(-10,0);

					// Picks 1–5. The same index chooses the text and the Say_obj effect, so
					// element 0 of Say_obj is never used here.
					int i=Random.Range(1,6);
					switch (i) 
					{
					case 1:
						UI_say.Say(Say_1);
						break;
					case 2:
						UI_say.Say(Say_2);
						break;
					case 3:
						UI_say.Say(Say_3);
						break;
					case 4:
						UI_say.Say(Say_4);
						break;
					case 5:
						UI_say.Say(Say_5);
						break;
					default:
						break;
					}

					Instantiate(Say_obj[i],transform.position,Quaternion.identity);
				}
			}
			break;
			
		case 1:
			// Scene 1 logic runs only for the selected warrior.
			if(Game.WarriorNum==6)
			{
				if(Dead==0)
				{
					// Reasserted every step while alive. The death branch below clears it.
					Game.Warrior_on=true;
					
					Game.WarriorNum=6;
				}
				
				//-----------------------------------------------------------------------------
				if(Dead==0)
				{
					if(Game.Tag1_Num!=0)
					{
						HitCd_temp+=Time.deltaTime;
						// A basic attack needs the timer to be full, no attack lock, and no freeze
						// from debuff 1.
						if(HitCd_temp>=HitCd&&Hitting==false&&Frozen_on==false)
						{
							HitCd_temp=Random.Range(0,1000)/1500f*HitCd;
							
							Warrior_AN.Play("Hit");
							
							Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
							Hitting=true;
							
							int xxx=Random.Range(0,100);
							// Values 0–3 out of 0–99: about a 4% chance of calling out the skill
							// name.
							if(xxx<=3){UI_say.Say(Say_Sk0);}
							
							// These globals are set before the hit object is spawned. Whatever
							// resolves the hit presumably reads them, so they must be current at
							// spawn time.
							Game.Warrior_Hitrate_temp=Hitrate;
							Game.Warrior_Crit_temp=Crit;
							
							Hit_obj.tag=Game.Warrior_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type=1;
							Hit_obj.GetComponent<Hit_obj>().Value=Sk_0_Attack;
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
							
							Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);
							Instantiate(Hit_Fire,HitDian.transform.position,HitDian.transform.rotation);
							Instantiate(Hit_Effect_012,Game.Tag1_Csys,Quaternion.identity);

							// Roll 0–99 against 100 minus contract skill 0's level. Level 0 needs
							// 100 and never triggers, level 10 triggers on 90–99 (10%), and level
							// 100 always triggers.
							Hit_buff_temp=Random.Range(0,100);
							if(Hit_buff_temp>=(100-ContractSkill_0_lv))
							{
								Game.Warrior_Hit_buff=Hit_buff_num;
								Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
								Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
							}
						}
					}
				}
				//-----------------------------------------------------------------------------
				
				if(Hp<=0 && Dead==0)
				{
					// Death in scene 1 deselects the warrior's combat flag, zeroes and saves
					// Hp/Mp, and requests a rebuild.
					Game.Warrior_on=false;
					
					Dead=1;
					PlayerPrefs.SetInt("Warrior_P6_Dead",1);
					
					UI_say.Say(Game.Color_Red+Name+" 已阵亡");
					
					Warrior_AN.Play("Dead");
					
					Hp=0;
					Mp=0;
					PlayerPrefs.SetInt("Warrior_P6_Hp",Hp);
					PlayerPrefs.SetInt("Warrior_P6_Mp",Mp);
					
					ReTurn=true;
				}
			}
			break;

		case 7:

			// Reads the enhanced state set elsewhere through PlayerPrefs. Values other than 0 and
			// 1 leave State_on as it was.
			switch (PlayerPrefs.GetInt("Warrior_P6_State_on",0)) 
			{
			case 0:
				State_on=false;
				break;
			case 1:
				State_on=true;
				break;
			default:
				break;
			}

			// Publishes the attack lock and freeze flag for other code through PlayerPrefs every
			// step.
			if(Hitting)			{PlayerPrefs.SetInt("Warrior_P6_Hitting",1);}
			if(Hitting==false)	{PlayerPrefs.SetInt("Warrior_P6_Hitting",0);}
			
			if(Frozen_on)		{PlayerPrefs.SetInt("Warrior_P6_Frozen_on",1);}
			if(Frozen_on==false){PlayerPrefs.SetInt("Warrior_P6_Frozen_on",0);}
			

			// Skill requests arrive as one-shot pref flags. Each is cleared as soon as it is read,
			// and the request stays pending in its Skill_n_on field until a target exists to
			// receive it.
			if(PlayerPrefs.GetInt("Warrior_P6_Skill_1_on",0)==1) 
			{Skill_1_on=true;PlayerPrefs.SetInt("Warrior_P6_Skill_1_on",0);}

			if(PlayerPrefs.GetInt("Warrior_P6_Skill_2_on",0)==1) 
			{Skill_2_on=true;PlayerPrefs.SetInt("Warrior_P6_Skill_2_on",0);}
			
			if(PlayerPrefs.GetInt("Warrior_P6_Skill_3_on",0)==1) 
			{Skill_3_on=true;PlayerPrefs.SetInt("Warrior_P6_Skill_3_on",0);}
			
			if(PlayerPrefs.GetInt("Warrior_P6_Skill_4_on",0)==1) 
			{Skill_4_on=true;PlayerPrefs.SetInt("Warrior_P6_Skill_4_on",0);}
			
			if(PlayerPrefs.GetInt("Warrior_P6_Skill_5_on",0)==1) 
			{Skill_5_on=true;PlayerPrefs.SetInt("Warrior_P6_Skill_5_on",0);}
			
			if(PlayerPrefs.GetInt("Warrior_P6_Skill_6_on",0)==1) 
			{Skill_6_on=true;PlayerPrefs.SetInt("Warrior_P6_Skill_6_on",0);}

			// All scene 7 combat, the skill burst and the enhanced-state timer stop while the
			// warrior is dead.
			if(Dead==0)
			{
				// The hit and crit globals are refreshed every step, not only when attacking.
				Game.Warrior_Hitrate_temp=Hitrate;
				Game.Warrior_Crit_temp=Crit;
				
				// Without a target, neither basic attacks nor pending skills fire.
				if(Game.Tag1_Num!=0)
				{
					HitCd_temp+=Time.deltaTime;
					// Unlike scene 1, this check has no freeze condition.
					if(HitCd_temp>=HitCd&&Hitting==false)
					{
						HitCd_temp=Random.Range(0,1000)/1500f*HitCd;
						
						// The enhanced state swaps the attack clip and the muzzle effect to their
						// state versions.
						if(State_on==false)
						{
							Warrior_AN.Play("Hit");
							
							Instantiate(Hit_Fire,HitDian.transform.position,HitDian.transform.rotation);
						}
						if(State_on==true)
						{
							Warrior_AN.Play("State_Hit");
							
							Instantiate(Hit_Fire_state,HitDian_state.transform.position,HitDian_state.transform.rotation);
						}
						
						Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
						
						int xxx=Random.Range(0,100);
						if(xxx<=3){UI_say.Say(Say_Sk0);}
						
						Game.Warrior_Hitrate_temp=Hitrate;
						Game.Warrior_Crit_temp=Crit;
						
						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_0_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
						
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);
						Instantiate(Hit_Effect_012,Game.Tag1_Csys,Quaternion.identity);

						Hit_buff_temp=Random.Range(0,100);
						if(Hit_buff_temp>=(100-ContractSkill_0_lv))
						{
							Game.Warrior_Hit_buff=Hit_buff_num;
							Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
							Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
						}
					}
					
					// Skills fire regardless of the basic-attack timer and set the attack lock
					// themselves. Several pending skills can fire in the same step.
					if(Skill_1_on==true)
					{
						Warrior_AN.Play("Hit");
						
						UI_say.Say(Say_Sk1);
						
						Skill_1_on=false;

						Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
						Hitting=true;
						
						Game.Warrior_Hitrate_temp=Hitrate;
						Game.Warrior_Crit_temp=Crit;
						
						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_1_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
						
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);

						Instantiate(Hit_Fire,HitDian.transform.position,HitDian.transform.rotation);
						Instantiate(Hit_Effect_012,Game.Tag1_Csys,Quaternion.identity);


						Hit_buff_temp=Random.Range(0,100);
						if(Hit_buff_temp>=(100-ContractSkill_0_lv))
						{
							Game.Warrior_Hit_buff=Hit_buff_num;
							Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
							Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
						}
					}
					// Same single hit as skill 1 with skill 2's damage. The second-target block
					// below only runs while Game.Tag2_Num is non-zero.
					if(Skill_2_on==true)
					{
						Warrior_AN.Play("Hit");
						
						UI_say.Say(Say_Sk2);
						
						Skill_2_on=false;

						Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
						Hitting=true;
						
						Game.Warrior_Hitrate_temp=Hitrate;
						Game.Warrior_Crit_temp=Crit;
						
						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_2_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
						
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);

						Instantiate(Hit_Fire,HitDian.transform.position,HitDian.transform.rotation);
						Instantiate(Hit_Effect_012,Game.Tag1_Csys,Quaternion.identity);


						Hit_buff_temp=Random.Range(0,100);
						if(Hit_buff_temp>=(100-ContractSkill_0_lv))
						{
							Game.Warrior_Hit_buff=Hit_buff_num;
							Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
							Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
						}

						// Skill 2 adds the damage object, effects and a debuff roll on the second target.
						if(Game.Tag2_Num!=0)
						{
							Instantiate(Hit_obj,Game.Tag2_Csys,Quaternion.identity);
							Instantiate(Hit_Effect_012,Game.Tag2_Csys,Quaternion.identity);

							Hit_buff_temp=Random.Range(0,100);
							if(Hit_buff_temp>=(100-ContractSkill_0_lv))
							{
								Game.Warrior_Hit_buff=Hit_buff_num;
								Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
								Instantiate(Hit_buff_obj,Game.Tag2_Csys,Quaternion.identity);
							}
						}
					}
					// Like skill 1 but with skill 3's damage and impact effect.
					if(Skill_3_on==true)
					{
						Warrior_AN.Play("Hit");
						
						UI_say.Say(Say_Sk3);
						
						Skill_3_on=false;

						Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
						Hitting=true;
						
						Game.Warrior_Hitrate_temp=Hitrate;
						Game.Warrior_Crit_temp=Crit;
						
						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_3_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
						
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);

						Instantiate(Hit_Fire,HitDian.transform.position,HitDian.transform.rotation);
						Instantiate(Hit_Effect_3,Game.Tag1_Csys,Quaternion.identity);


						Hit_buff_temp=Random.Range(0,100);
						if(Hit_buff_temp>=(100-ContractSkill_0_lv))
						{
							Game.Warrior_Hit_buff=Hit_buff_num;
							Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
							Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
						}
					}
					// Skills 4 and 5 always use the enhanced-state animation and effects, whether
					// or not State_on is set.
					if(Skill_4_on==true)
					{
						Warrior_AN.Play("State_Hit");
						
						UI_say.Say(Say_Sk4);
						
						Skill_4_on=false;

						Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
						Hitting=true;
						
						Game.Warrior_Hitrate_temp=Hitrate;
						Game.Warrior_Crit_temp=Crit;
						
						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_4_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
						
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);
						
						Instantiate(Hit_Fire_state,HitDian_state.transform.position,HitDian_state.transform.rotation);
						Instantiate(Hit_Effect_45,Game.Tag1_Csys,Quaternion.identity);


						Hit_buff_temp=Random.Range(0,100);
						if(Hit_buff_temp>=(100-ContractSkill_0_lv))
						{
							Game.Warrior_Hit_buff=Hit_buff_num;
							Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
							Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
						}
					}
					if(Skill_5_on==true)
					{
						Warrior_AN.Play("State_Hit");
						
						UI_say.Say(Say_Sk5);
						
						Skill_5_on=false;

						Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
						Hitting=true;
						
						Game.Warrior_Hitrate_temp=Hitrate;
						Game.Warrior_Crit_temp=Crit;
						
						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_5_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
						
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);

						Instantiate(Hit_Fire_state,HitDian_state.transform.position,HitDian_state.transform.rotation);
						Instantiate(Hit_Effect_45,Game.Tag1_Csys,Quaternion.identity);


						Hit_buff_temp=Random.Range(0,100);
						if(Hit_buff_temp>=(100-ContractSkill_0_lv))
						{
							Game.Warrior_Hit_buff=Hit_buff_num;
							Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
							Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
						}
					}
					// Skill 6 deals no damage here. It only starts the burst handled below and
					// shakes the camera.
					if(Skill_6_on==true)
					{
						Warrior_AN.Play("State_Hit");
						
						UI_say.Say(Say_Sk6);
						
						Skill_6_on=false;
						
						Sk_6_hitOn=true;

						ShakeCamera.Zhendong=true;
					}
				}

				// The burst runs inside the alive check but outside the target check, so once
				// started it keeps spawning at Game.Tag1_Csys even if the target count drops to
				// zero.
				if(Sk_6_hitOn==true)
				{
					Sk_6_hitCd+=Time.deltaTime;
					if(Sk_6_hitCd>=0.2f)
					{
						Sk_6_hitCd=0;

						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_6_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=3;

						Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
						Hitting=true;
						
						Game.Warrior_Hitrate_temp=Hitrate;
						Game.Warrior_Crit_temp=Crit;
						
						Hit_obj.tag=Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=1;
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_6_Attack;
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=2;
						
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);
						
						Instantiate(Hit_Fire_state,HitDian_state.transform.position,HitDian_state.transform.rotation);
						Instantiate(Hit_Effect_6,Game.Tag1_Csys,Quaternion.identity);


						Hit_buff_temp=Random.Range(0,100);
						if(Hit_buff_temp>=(100-ContractSkill_0_lv))
						{
							Game.Warrior_Hit_buff=Hit_buff_num;
							Hit_buff_obj.tag=Game.Warrior_HitTag_buff;
							Instantiate(Hit_buff_obj,Game.Tag1_Csys,Quaternion.identity);
						}
					}

					// With a 0.02 s fixed step, hits land at 0.2, 0.4 and 0.6 s. The hit check
					// comes before this end check in the same step, so the third hit usually lands
					// before the burst ends, which matches the value per hit being one third.
					Sk_6_hitTimer+=Time.deltaTime;
					if(Sk_6_hitTimer>=0.6f)
					{
						Sk_6_hitCd=0;
						Sk_6_hitTimer=0;

						Sk_6_hitOn=false;
					}
				}
				


				//-----------------------------------------------------------------------------
				
				if(State_on==true)
				{
					// The entry effect and shout play once per activation. State_an_on is cleared
					// when the 60 s run out.
					if(State_an_on==false)
					{
						State_an_on=true;
						
						Instantiate(Effect_State_obj,transform.position,Quaternion.identity);
						
						UI_say.Say(Say_SkState);
						
						if(Hitting==false){Warrior_AN.Play("State_Wait");}
					}
					
					State_timer+=Time.deltaTime;
					// The state ends after 60 s of fixed steps and the saved flag is cleared, so
					// the next read from PlayerPrefs does not turn it back on.
					if(State_timer>=60)
					{
						if(Hitting==false){Warrior_AN.Play("Wait");}
						
						State_timer=0;
						State_on=false;
						State_an_on=false;

						PlayerPrefs.SetInt("Warrior_P6_State_on",0);
					}
				}
			}
			//-----------------------------------------------------------------------------
			
			if(Hp<=0 && Dead==0)
			{
				// In scene 7, death also raises Game.Dead_on and clears the saved enhanced state.
				Dead=1;
				PlayerPrefs.SetInt("Warrior_P6_Dead",1);
				
				UI_say.Say(Game.Color_Red+Name+" 已阵亡");
				
				Warrior_AN.Play("Dead");
				
				Hp=0;
				Mp=0;
				PlayerPrefs.SetInt("Warrior_P6_Hp",Hp);
				PlayerPrefs.SetInt("Warrior_P6_Mp",Mp);
				
				Game.Dead_on=true;
				
				ReTurn=true;

				PlayerPrefs.SetInt("Warrior_P6_State_on",0);
			}
			break;
		}

		
		
		//-----------------------------------------------------------------------------
		
		if(Hitting==true)
		{
			// These lock timers run in every scene, so a lock set in a fight still expires after
			// leaving it.
			Hitting_timer+=Time.deltaTime;
			if(Hitting_timer>=0.5)
			{
				Hitting_timer=0;
				Hitting=false;
			}
		}
		
		if(BeHitting==true)
		{
			BeHit_timer+=Time.deltaTime;
			if(BeHit_timer>=0.5)
			{
				BeHit_timer=0;
				BeHitting=false;
			}
		}
		
		//-----------------------------------------------------------------------------
		
		HpMp_UpCd+=Time.deltaTime;
		// Once a second, an owned living warrior regains 1/1000 of each maximum (integer
		// division): 112610 max Hp gives 112 per second.
		if(HpMp_UpCd>=1 && Dead==0 && Have==1)
		{
			Hp=Mathf.Clamp(Hp+(HpMax/1000),0,HpMax);
			Mp=Mathf.Clamp(Mp+(MpMax/1000),0,MpMax);
			
			HpMp_UpCd=0;
			
			PlayerPrefs.SetInt("Warrior_P6_Hp",Hp);
			PlayerPrefs.SetInt("Warrior_P6_Mp",Mp);
		}
		
		// A power boost expires after 1800 s of play. The timer is saved every step, so time
		// already counted survives a reload.
		if(PowerLv!=0) 
		{
			WarriorPowerUp_Timer+=Time.deltaTime;
			if(WarriorPowerUp_Timer>=1800)
			{
				WarriorPowerUp_Timer=0;
				
				PowerLv=0;
				PlayerPrefs.SetInt("Warrior_P6_PowerLv",0);
				
				// Recomputes the stats without the expired bonus.
				ReTurn=true;
			}
			PlayerPrefs.SetFloat("Warrior_P6_WarriorPowerUp_Timer",WarriorPowerUp_Timer);
		}
		
		//-----------------------------------------------------------------------------

		if(buff_1_on==true)
		{
			// The freeze flag is reasserted each step while debuff 1 lasts.
			Frozen_on=true;
			
			buff_1_timer1+=Time.deltaTime;
			// Reapplying a debuff resets only timer1, extending the 5 s duration. timer2 keeps its
			// phase, so the effect pulse stays once per second.
			if(buff_1_timer1>=5f)
			{
				buff_1_timer1=0;
				buff_1_on=false;
				Frozen_on=false;
			}
			buff_1_timer2+=Time.deltaTime;
			if(buff_1_timer2>=1f)
			{
				buff_1_timer2=0;
				// Effect id 1–6 matches the debuff number.
				Game_Effect.Effect_on(1,transform.position);
			}
		}
		
		if(buff_2_on==true)
		{

			buff_2_timer1+=Time.deltaTime;
			if(buff_2_timer1>=5f)
			{
				buff_2_timer1=0;
				buff_2_on=false;
			}
			buff_2_timer2+=Time.deltaTime;
			if(buff_2_timer2>=1f)
			{
				buff_2_timer2=0;
				Game_Effect.Effect_on(2,transform.position);
			}
		}
		
		if(buff_3_on==true)
		{

			buff_3_timer1+=Time.deltaTime;
			if(buff_3_timer1>=5f)
			{
				buff_3_timer1=0;
				buff_3_on=false;
			}
			buff_3_timer2+=Time.deltaTime;
			if(buff_3_timer2>=1f)
			{
				buff_3_timer2=0;
				Game_Effect.Effect_on(3,transform.position);
			}
		}
		
		if(buff_4_on==true)
		{

			buff_4_timer1+=Time.deltaTime;
			if(buff_4_timer1>=5f)
			{
				buff_4_timer1=0;
				buff_4_on=false;
			}
			buff_4_timer2+=Time.deltaTime;
			if(buff_4_timer2>=1f)
			{
				buff_4_timer2=0;
				Game_Effect.Effect_on(4,transform.position);
			}
		}
		
		if(buff_5_on==true)
		{
			// While debuff 5 lasts, DefDown_on stays set and the check at the end of this method
			// halves defences through a rebuild.
			DefDown_on=true;
			
			buff_5_timer1+=Time.deltaTime;
			if(buff_5_timer1>=5f)
			{
				buff_5_timer1=0;
				buff_5_on=false;
				DefDown_on=false;
			}
			buff_5_timer2+=Time.deltaTime;
			if(buff_5_timer2>=1f)
			{
				buff_5_timer2=0;
				Game_Effect.Effect_on(5,transform.position);
			}
		}
		
		if(buff_6_on==true)
		{
			// While debuff 6 lasts, AtkDown_on stays set and attacks are halved the same way.
			AtkDown_on=true;
			
			buff_6_timer1+=Time.deltaTime;
			if(buff_6_timer1>=5f)
			{
				buff_6_timer1=0;
				buff_6_on=false;
				AtkDown_on=false;
			}
			buff_6_timer2+=Time.deltaTime;
			if(buff_6_timer2>=1f)
			{
				buff_6_timer2=0;
				Game_Effect.Effect_on(6,transform.position);
			}
		}
		
		//-----------------------------------------------------------------------------
		
		float DefDown_prev=DefDown_temp;
		// The previous multipliers are kept so that a rebuild is requested only when one actually
		// changes, not on every step of a debuff.
		float AtkDown_prev=AtkDown_temp;
		if(DefDown_on)	{DefDown_temp=0.5f;}
		if(DefDown_on==false) 	{DefDown_temp=1;}
		
		if(AtkDown_on)	{AtkDown_temp=0.5f;}
		if(AtkDown_on==false) 	{AtkDown_temp=1;}
		// Changed multipliers take effect only through the rebuild in LateUpdate, which reads Hp
		// back from PlayerPrefs. Hp has already been saved on each change.
		if(DefDown_temp!=DefDown_prev||AtkDown_temp!=AtkDown_prev)	{ReTurn=true;}
		
		//-----------------------------------------------------------------------------
	}

	/// <summary>
	/// Sets the hurt lock, spawns the hurt effect and sometimes speaks a line.
	/// </summary>
	void Say_Behit()
	{
		BeHitting=true;
		Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);

		// 5% chance to speak. j in 0–4 picks Say_Be1 for 0, Say_Be2 for 1 and Say_Be3 for 2–4, and
		// all three hold the same text here.
		int i=Random.Range(0,100);
		if(i<5)
		{
			int j=Random.Range(0,5);
			switch (j) 
			{
			case 0:
				UI_say.Say(Say_Be1);
				break;
			case 1:
				UI_say.Say(Say_Be2);
				break;
			default:
				UI_say.Say(Say_Be3);
				break;
			}
		}
	}

	/// <summary>
	/// Enemy hits arrive as trigger collisions. The "Npc_Hit" tag carries damage, resolved from the
	/// Game.Npc_* globals at that moment, and "Npc_Hit_buff" carries a debuff.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag=="Npc_Hit" && Dead==0)
		{
			int xxx=Random.Range(0,100);
			// Game.Npc_HitType selects physical (1, against Def) or magical (2, against Mdef).
			// Other values deal nothing, but Hp is still saved below.
			switch (Game.Npc_HitType) 
			{
			case 1:
				
				// Rolls 0–99 and hits when the roll is at most the rate, so a rate of 80 hits on
				// 81 of 100 values. Crit uses the same inclusive test.
				if(xxx<=Game.Npc_Hitrate_temp)
				{
					int yyy=Random.Range(0,100);
					if(yyy<=Game.Npc_Crit_temp)
					{
						// A crit doubles the attack before defence is subtracted. With Npc_Atk
						// 1000, Def 200 and Lv_Def 0.5: (2000-200)*0.5 = 900, against 400 for a
						// normal hit. A result below 1, such as defence above attack, is clamped
						// to 1.
						BeHit_Num=Mathf.Clamp((int)((Game.Npc_Atk*2-Def)*Lv_Def),1,999999999);
						Hp=Mathf.Clamp(Hp-BeHit_Num,0,HpMax);
						Game_DamageValue.DamageValue_on(1,BeHit_Num.ToString(),transform.position);
					}
					if(yyy>Game.Npc_Crit_temp)
					{
						BeHit_Num=Mathf.Clamp((int)((Game.Npc_Atk-Def)*Lv_Def),1,999999999);
						Hp=Mathf.Clamp(Hp-BeHit_Num,0,HpMax);
						Game_DamageValue.DamageValue_on(0,BeHit_Num.ToString(),transform.position);
					}
					
					///受击
					if(Hitting==false)
					{
						// Hurt reactions are skipped during the attack lock so that they don't cut
						// off an attack animation. Damage still applies.
						if(State_on==false){Warrior_AN.Play("BeHit");}
						if(State_on==true){Warrior_AN.Play("State_BeHit");}
					
						Say_Behit();
					}
				}
				else
				{
					// A miss shows the miss text and leaves Hp unchanged.
					Game_DamageValue.DamageValue_on(2,Game.Miss_text,transform.position);
				}
				break;
				
			case 2:
				
				if(xxx<=Game.Npc_Hitrate_temp)
				{
					int yyy=Random.Range(0,100);
					if(yyy<=Game.Npc_Crit_temp)
					{
						// Magical hits use Game.Npc_Matk against Mdef with the same crit and
						// minimum rules.
						BeHit_Num=Mathf.Clamp((int)((Game.Npc_Matk*2-Mdef)*Lv_Def),1,999999999);
						Hp=Mathf.Clamp(Hp-BeHit_Num,0,HpMax);
						Game_DamageValue.DamageValue_on(1,BeHit_Num.ToString(),transform.position);
					}
					if(yyy>Game.Npc_Crit_temp)
					{
						BeHit_Num=Mathf.Clamp((int)((Game.Npc_Matk-Mdef)*Lv_Def),1,999999999);
						Hp=Mathf.Clamp(Hp-BeHit_Num,0,HpMax);
						Game_DamageValue.DamageValue_on(0,BeHit_Num.ToString(),transform.position);
					}

					///受击
					if(Hitting==false)
					{
						if(State_on==false){Warrior_AN.Play("BeHit");}
						if(State_on==true){Warrior_AN.Play("State_BeHit");}
						
						Say_Behit();
					}
				}
				else
				{
					Game_DamageValue.DamageValue_on(2,Game.Miss_text,transform.position);
				}
				break;
				
			default:
				break;
			}


			// Saving here keeps Hp in step with PlayerPrefs, which the next rebuild reloads.
			PlayerPrefs.SetInt("Warrior_P6_Hp",Hp);
		}
		

		// Debuffs are applied from Game.Npc_Hit_buff at collision time.
		if(other.tag=="Npc_Hit_buff")
		{
			// Each case switches the debuff on and restarts its 5 s duration. Ids outside 1–6 are
			// ignored.
			switch (Game.Npc_Hit_buff) 
			{
			case 1:
				buff_1_on=true;
				buff_1_timer1=0;
				break;
			case 2:
				buff_2_on=true;
				buff_2_timer1=0;
				break;
			case 3:
				buff_3_on=true;
				buff_3_timer1=0;
				break;
			case 4:
				buff_4_on=true;
				buff_4_timer1=0;
				break;
			case 5:
				buff_5_on=true;
				buff_5_timer1=0;
				break;
			case 6:
				buff_6_on=true;
				buff_6_timer1=0;
				break;
			default:
				break;
			}
		}


	}


}

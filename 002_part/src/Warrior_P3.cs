/*
 * Runs one playable character whose whole state lives in PlayerPrefs under keys that begin with
 * "Warrior_P3_", so other scripts can drive it and read it through those keys. LateUpdate checks
 * for a level-up every 0.1 s. Whenever the static ReTurn flag is set, LateUpdate also reloads the
 * saved values, rebuilds every derived stat, skill value and text line, writes them back, and
 * places the character for the current Game.Scene_Num. FixedUpdate runs the per-scene behaviour:
 * idle chatter in scene 0, timed auto-attacks in scene 1, and auto-attacks, requested skills and a
 * 60-second state in scene 4. It then runs regeneration, the power-up timer and the debuff timers.
 * OnTriggerEnter2D applies incoming NPC hits and debuffs, and any change that alters stats sets
 * ReTurn so that the next LateUpdate recomputes them.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Warrior_P3: MonoBehaviour 
{
	/// <summary>
	/// Level, read again from PlayerPrefs on every 0.1 s tick and on every reload, and kept within
	/// 1..100 by the clamp in the reload block.
	/// </summary>
	private int Lv = 1;
	/// <summary>
	/// Collects deltaTime so the level-up check and the HP bar update run about every 0.1 s instead
	/// of every frame.
	/// </summary>
	private float ReTurnCD;
	/// <summary>
	/// Clamped to 0..3 on reload. Every base stat grows per level by the factor (1 + Slv*Slv),
	/// which gives 1x, 2x, 5x or 10x for Slv 0..3. Slv also picks the name colour and the "Slv"
	/// animator state.
	/// </summary>
	private int Slv;
	/// <summary>
	/// Experience needed for the next level, recomputed from Lv on each tick; see the formula in
	/// LateUpdate.
	/// </summary>
	private int NextExp;
	private string Name;
	private string Rank;

	private string icon_Name;

    public GameObject Name_Text;
	public GameObject Hp_Bar;
	public GameObject Hp_Bar_all;

	/// <summary>
	/// Have and Dead are 0/1 flags loaded from PlayerPrefs. This class only ever writes 1 to the
	/// Dead key, at the moment Hp reaches 0 during combat.
	/// </summary>
	private int Have;
	private int Dead;
	public Animator Warrior_AN;
    public Animator Slv_Effect_AN;
    public GameObject Effect_lvup;

    /// <summary>
    /// Current and maximum pools. Hp and Mp are clamped into 0..HpMax and 0..MpMax on every reload
    /// and every regeneration step.
    /// </summary>
    private int Hp;
	private int HpMax;
	private int Mp;
	private int MpMax;
	private int Atk;
	private int Matk;
	private int Def;
	private int Mdef;

	/// <summary>
	/// HitCd is the auto-attack period (set to 3 s on reload), and HitCd_temp counts toward it.
	/// HpMp_UpCd counts toward the next one-second regeneration step.
	/// </summary>
	private float HitCd;
	private float HitCd_temp;
	private float HpMp_UpCd;

	private int Skill_Type;
	/// <summary>
	/// Crit comes from Game.Crit_all and Hitrate is fixed at 80. Both are copied into Game's
	/// Warrior_*_temp statics before each hit is spawned. BeHit_Num holds the last damage taken,
	/// and Lv_Def scales incoming damage.
	/// </summary>
	private int Crit;
	private int Hitrate;
	private int BeHit_Num;
	private float Lv_Def;

	/// <summary>
	/// Levels for skills 0..6. Skills 0..3 are loaded and clamped to 1..100. Skills 4..6 are
	/// overwritten with the levels of skills 1..3 on every reload.
	/// </summary>
	private int Skill_0_lv;
	private int Skill_1_lv;
	private int Skill_2_lv;
	private int Skill_3_lv;
	private int Skill_4_lv;
	private int Skill_5_lv;
	private int Skill_6_lv;

	/// <summary>
	/// Damage carried by each skill's Hit_obj, computed from Atk and a skill level and clamped to
	/// 0..Game.ValueMax.
	/// </summary>
	private long Sk_0_Attack;
	private long Sk_1_Attack;
	private long Sk_2_Attack;
	private long Sk_3_Attack;
	private long Sk_4_Attack;
	private long Sk_5_Attack;
	private long Sk_6_Attack;

	/// <summary>
	/// Cooldowns for each skill. Skills 1..6 are published to PlayerPrefs; the auto-attack timing
	/// uses HitCd, not these values.
	/// </summary>
	private float Sk_0_Cd;
	private float Sk_1_Cd;
	private float Sk_2_Cd;
	private float Sk_3_Cd;
	private float Sk_4_Cd;
	private float Sk_5_Cd;
	private float Sk_6_Cd;

	/// <summary>
	/// Mana cost for each skill, published to PlayerPrefs under Warrior_P3_Skill_n_Mp. This class
	/// does not spend Mp itself.
	/// </summary>
	private int Sk_1_Mp;
	private int Sk_2_Mp;
	private int Sk_3_Mp;
	private int Sk_4_Mp;
	private int Sk_5_Mp;
	private int Sk_6_Mp;

	/// <summary>
	/// Contract levels, clamped to 0..100. Level 0 is the percent chance per hit of spawning the
	/// bleed buff object. Levels 1..6 each add 2% per level to HpMax, MpMax, Atk, Matk, Def and
	/// Mdef.
	/// </summary>
	private int ContractSkill_0_lv;
	private int ContractSkill_1_lv;
	private int ContractSkill_2_lv;
	private int ContractSkill_3_lv;
	private int ContractSkill_4_lv;
	private int ContractSkill_5_lv;
	private int ContractSkill_6_lv;

	/// <summary>
	/// Skill names, used in the shouted skill lines and saved to PlayerPrefs on every reload.
	/// </summary>
	private string Skill_0_name="斩击";
	private string Skill_1_name="斩龙";
	private string Skill_2_name="瞬斩";
	private string Skill_3_name="破空斩";
	private string Skill_4_name="恶魔剑术-剑舞";
	private string Skill_5_name="恶魔剑术-剑舞";
	private string Skill_6_name="恶魔剑术-剑舞";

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

	/// <summary>
	/// Icon names, written to PlayerPrefs on every reload together with the names and tips.
	/// </summary>
	private string Skill_0_iconName="icon_P3_S0";
	private string Skill_1_iconName="icon_P3_S1";
	private string Skill_2_iconName="icon_P3_S2";
	private string Skill_3_iconName="icon_P3_S3";
	private string Skill_4_iconName="icon_P3_S4";
	private string Skill_5_iconName="icon_P3_S5";
	private string Skill_6_iconName="icon_P3_S6";

	private string ContractSkill_0_iconName="icon_P3_CS0";
	private string ContractSkill_1_iconName="icon_P1-6_CS1";
	private string ContractSkill_2_iconName="icon_P1-6_CS2";
	private string ContractSkill_3_iconName="icon_P1-6_CS3";
	private string ContractSkill_4_iconName="icon_P1-6_CS4";
	private string ContractSkill_5_iconName="icon_P1-6_CS5";
	private string ContractSkill_6_iconName="icon_P1-6_CS6";

	private string ContractSkill_0_tip;
	private string ContractSkill_1_tip;
	private string ContractSkill_2_tip;
	private string ContractSkill_3_tip;
	private string ContractSkill_4_tip;
	private string ContractSkill_5_tip;
	private string ContractSkill_6_tip;

	/// <summary>
	/// One-shot requests for skills 1..6. Scene 4 raises them from the matching PlayerPrefs keys,
	/// and each is cleared as soon as its attack fires.
	/// </summary>
	private bool Skill_1_on;
	private bool Skill_2_on;
	private bool Skill_3_on;
	private bool Skill_4_on;
	private bool Skill_5_on;
	private bool Skill_6_on;

	/// <summary>
	/// State_on mirrors the Warrior_P3_State_on key in scene 4. State_timer ends the state after 60
	/// s. State_an_on makes the entry effect and line play only once per activation.
	/// </summary>
	private bool State_on;
	private float State_timer;
	private bool State_an_on;

	/// <summary>
	/// Hitting is true for 0.5 s after an attack. While it is true it blocks the next auto-attack
	/// and stops hit reactions from replacing the attack animation.
	/// </summary>
	private bool Hitting;
	private float Hitting_timer;
	public GameObject HitDian;
	public GameObject HitDian_state;
	public GameObject Hit_Fire;
	public GameObject Hit_Fire_state1;
	public GameObject Hit_Fire_state2;
	public GameObject Hit_Fire_state3;
	public GameObject Effect_State_obj;

	public GameObject Hit_Effect_0123;
	public GameObject Hit_Effect_456;
	public GameObject Hit_obj;
	public GameObject Hit_buff_obj;
	/// <summary>
	/// Set to 3 in Start and copied into Game.Warrior_Hit_buff each time a bleed roll succeeds,
	/// just before the buff object is spawned.
	/// </summary>
	private int Hit_buff_num;
	private int Hit_buff_temp;
	public GameObject Say_Hit_obj;
	public GameObject Say_BeHit_obj;


	/// <summary>
	/// WarriorGaE is loaded and saved back unchanged. PowerLv adds 20% per level to all stats until
	/// its 1800 s timer ends. Relife (0..5) adds 30% per point.
	/// </summary>
	private int WarriorGaE;
	private float WarriorPowerUp_Timer;
	private int PowerLv;
	private float PowerUp;
	private int Relife;
	private float Relife_up;






    

    /// <summary>
    /// True for 0.5 s after a reaction to being hit, which keeps the scene 1 reload from switching
    /// back to "Wait".
    /// </summary>
    private bool BeHitting;
	private float BeHit_timer;

	/// <summary>
	/// Makes the greeting line play only once for each instance, even though the reload block runs
	/// many times.
	/// </summary>
	private bool Say_Start_on;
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
	/// Indexed with values from 1..5 in scene 0, so the array needs at least six entries.
	/// </summary>
	public GameObject[] Say_obj;

	private string Say_Be1;
	private string Say_Be2;
	private string Say_Be3;

	/// <summary>
	/// Idle chatter timer. It starts negative, so the first line comes later than the ones after
	/// it.
	/// </summary>
	private float Say_timer;


	/// <summary>
	/// Debuffs 1..6, switched on by Game.Npc_Hit_buff in OnTriggerEnter2D.
	/// </summary>
	private bool buff_1_on;
	private bool buff_2_on;
	private bool buff_3_on;
	private bool buff_4_on;
	private bool buff_5_on;
	private bool buff_6_on;

	/// <summary>
	/// Duration timers. Each buff ends when its timer reaches 5 s, and a new hit of the same buff
	/// resets it to 0.
	/// </summary>
	private float buff_1_timer1;
	private float buff_2_timer1;
	private float buff_3_timer1;
	private float buff_4_timer1;
	private float buff_5_timer1;
	private float buff_6_timer1;

	/// <summary>
	/// Pulse timers. Each active buff plays its Game_Effect once per second, and these timers are
	/// not reset when the buff is applied again.
	/// </summary>
	private float buff_1_timer2;
	private float buff_2_timer2;
	private float buff_3_timer2;
	private float buff_4_timer2;
	private float buff_5_timer2;
	private float buff_6_timer2;


	/// <summary>
	/// Frozen_on comes from buff 1 and blocks the scene 1 auto-attack. DefDown and AtkDown come
	/// from buffs 5 and 6 and become 0.5 multipliers on the stats.
	/// </summary>
	private bool Frozen_on;
	private bool DefDown_on;
	private float DefDown_temp = 1;
	private bool AtkDown_on;
	private float AtkDown_temp = 1;


	/// <summary>
	/// Combined rating, saved as a string under Warrior_P3_Power.
	/// </summary>
	private int Power;

	/// <summary>
	/// A static field, so it is shared by every Warrior_P3 instance. Any of them setting it
	/// triggers a reload, and the first LateUpdate that sees it clears it.
	/// </summary>
	public static bool ReTurn = true;

	/// <summary>
	/// Resets the skill requests and the state, and sets ReTurn so the first LateUpdate loads
	/// everything from PlayerPrefs.
	/// </summary>
	void Start () 
	{
		// Random.Range(-30, 0) gives -30..-1, so the first idle line comes after 31 to 60 s at
		// timeScale 1.
		Say_timer = (int)Random.Range (-30, 0);
		Skill_1_on = false;
		Skill_2_on = false;
		Skill_3_on = false;
		Skill_4_on = false;
		Skill_5_on = false;
		Skill_6_on = false;

		// Value later passed to Game.Warrior_Hit_buff on a successful bleed roll.
		Hit_buff_num = 3;

		State_on = false;
		State_timer = 0;
		ReTurn = true;
	}
	/// <summary>
	/// Runs after Update. The periodic level-up check comes before the reload, so a level gained on
	/// this tick is picked up by the same frame's reload.
	/// </summary>
	void LateUpdate()
	{
		ReTurnCD = ReTurnCD + Time.deltaTime;
		// Resetting to 0 instead of subtracting 0.1 drops any overshoot, so ticks are at least 0.1
		// s apart.
		if (ReTurnCD >= 0.1f) {

			ReTurnCD = 0;
			Lv = PlayerPrefs.GetInt ("Warrior_P3_Lv", 1);
			// Cubic curve. Lv 1 needs 30*(1+1)+350 = 410 experience, and Lv 10 needs
			// 30*(1000+1)+350 = 30380.
			NextExp = 30 * (Lv * Lv * Lv + 1) + 350;

            // At most one level is gained per tick. Leftover experience stays saved, so a large
            // surplus climbs one level every 0.1 s until it runs out or Lv reaches 100.
            if (PlayerPrefs.GetInt( "Warrior_P3_Exp", 0) >= NextExp&&Lv<100) {
                UI_all.Say_lvup_on = true;
                // A level-up refills Hp and Mp. The new HpMax only takes effect after the reload
                // that ReTurn starts.
                Hp = HpMax;
                Mp = MpMax;
                PlayerPrefs.SetInt ("Warrior_P3_Hp", Hp );
                PlayerPrefs.SetInt ("Warrior_P3_Mp", Mp );
                Instantiate (Effect_lvup, transform.position, Quaternion.identity);
                // Subtracting NextExp instead of zeroing keeps the surplus. With 500 experience at
                // Lv 1, 90 carries over.
                PlayerPrefs.SetInt("Warrior_P3_Exp", PlayerPrefs.GetInt("Warrior_P3_Exp", 0) - NextExp);
                PlayerPrefs.SetInt ("Warrior_P3_Lv", PlayerPrefs.GetInt ("Warrior_P3_Lv", 1) + 1);
				// Forces the reload, which rebuilds every stat from the new level.
				ReTurn = true;
                UI_say.Say(Game.Color_Blue + Name + " 等级提升");
            }
			// Scales the bar along x by the Hp fraction. The 0.01 offsets keep the divisor above
			// zero, and the clamp keeps the scale within 0..1.
			Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)(Hp+0.01f)/(float)(HpMax+0.01f),0,1),1,1);

		}
		// Full rebuild: reload saved values, clamp them, recompute derived stats, save them back,
		// rebuild the text lines, then place and animate the character for the scene.
		if (ReTurn) 
		{
            ReTurn = false;
			icon_Name = "icon_Warrior_P3";


            // An empty saved name is replaced with the default, so Name is never empty after this
            // point.
            if (PlayerPrefs.GetString("Warrior_P3_Name", string.Empty)==string.Empty) {
                PlayerPrefs.SetString("Warrior_P3_Name", "暗黑剑士");
            }

            Name = PlayerPrefs.GetString("Warrior_P3_Name", string.Empty);


			Have = PlayerPrefs.GetInt ("Warrior_P3_Have", 0);
			Lv = PlayerPrefs.GetInt ("Warrior_P3_Lv", 1);
			Slv = PlayerPrefs.GetInt ("Warrior_P3_Slv", 0);

			// The large defaults for a character with no saved Hp or Mp are cut down to HpMax and
			// MpMax further on, so such a character starts full.
			Hp = PlayerPrefs.GetInt ("Warrior_P3_Hp", 999999999);
			Mp = PlayerPrefs.GetInt ("Warrior_P3_Mp", 999999999);
			Dead =  PlayerPrefs.GetInt ("Warrior_P3_Dead", 0);


			Skill_0_lv = PlayerPrefs.GetInt ("Warrior_P3_Skill_0_lv", 1);
			Skill_1_lv = PlayerPrefs.GetInt ("Warrior_P3_Skill_1_lv", 1);
			Skill_2_lv = PlayerPrefs.GetInt ("Warrior_P3_Skill_2_lv", 1);
			Skill_3_lv = PlayerPrefs.GetInt ("Warrior_P3_Skill_3_lv", 1);
			Skill_4_lv = PlayerPrefs.GetInt ("Warrior_P3_Skill_4_lv", 1);
			Skill_5_lv = PlayerPrefs.GetInt ("Warrior_P3_Skill_5_lv", 1);
			Skill_6_lv = PlayerPrefs.GetInt ("Warrior_P3_Skill_6_lv", 1);

			ContractSkill_0_lv = PlayerPrefs.GetInt ("Warrior_P3_ContractSkill_0_lv", 0);
			ContractSkill_1_lv = PlayerPrefs.GetInt ("Warrior_P3_ContractSkill_1_lv", 0);
			ContractSkill_2_lv = PlayerPrefs.GetInt ("Warrior_P3_ContractSkill_2_lv", 0);
			ContractSkill_3_lv = PlayerPrefs.GetInt ("Warrior_P3_ContractSkill_3_lv", 0);
			ContractSkill_4_lv = PlayerPrefs.GetInt ("Warrior_P3_ContractSkill_4_lv", 0);
			ContractSkill_5_lv = PlayerPrefs.GetInt ("Warrior_P3_ContractSkill_5_lv", 0);
			ContractSkill_6_lv = PlayerPrefs.GetInt ("Warrior_P3_ContractSkill_6_lv", 0);





			WarriorGaE = PlayerPrefs.GetInt ("Warrior_P3_WarriorGaE", 0);
			WarriorPowerUp_Timer = PlayerPrefs.GetFloat ("Warrior_P3_WarriorPowerUp_Timer", 0);
			PowerLv = PlayerPrefs.GetInt ("Warrior_P3_PowerLv", 0);
			Relife = PlayerPrefs.GetInt ("Warrior_P3_Relife", 0);













			// Clamps keep hand-edited or corrupted PlayerPrefs values inside the ranges that the
			// formulas below are built for.
			Lv = Mathf.Clamp(Lv,1,100);
			Slv = Mathf.Clamp (Slv, 0, 3);

			Skill_0_lv = Mathf.Clamp (Skill_0_lv, 1, 100);
			Skill_1_lv = Mathf.Clamp (Skill_1_lv, 1, 100);
			Skill_2_lv = Mathf.Clamp (Skill_2_lv, 1, 100);
			Skill_3_lv = Mathf.Clamp (Skill_3_lv, 1, 100);
			Skill_4_lv = Mathf.Clamp (Skill_4_lv, 1, 100);
			Skill_5_lv = Mathf.Clamp (Skill_5_lv, 1, 100);
			Skill_6_lv = Mathf.Clamp (Skill_6_lv, 1, 100);

			ContractSkill_0_lv = Mathf.Clamp (ContractSkill_0_lv, 0, 100);
			ContractSkill_1_lv = Mathf.Clamp (ContractSkill_1_lv, 0, 100);
			ContractSkill_2_lv = Mathf.Clamp (ContractSkill_2_lv, 0, 100);
			ContractSkill_3_lv = Mathf.Clamp (ContractSkill_3_lv, 0, 100);
			ContractSkill_4_lv = Mathf.Clamp (ContractSkill_4_lv, 0, 100);
			ContractSkill_5_lv = Mathf.Clamp (ContractSkill_5_lv, 0, 100);
			ContractSkill_6_lv = Mathf.Clamp (ContractSkill_6_lv, 0, 100);

			// Relife is limited to 0..5, so Relife_up is at most 1.5.
			Relife = Mathf.Clamp(Relife,0,5);

			// Both bonuses enter every stat as (1 + bonus). PowerLv 2 gives 0.4, which means 40%
			// more.
			Relife_up = 0.3f*Relife;
			PowerUp = 0.2f*PowerLv;
			// The base grows with level and Slv, then the percentage bonuses multiply it, then the
			// flat artifact bonus is added. At Lv 1 and Slv 0, with every other bonus at zero,
			// HpMax is 110400 + 180 = 110580.
			HpMax = Mathf.Clamp ((int)((110400 + 180 * Lv * (1 + Slv * Slv))*(1+Relife_up) * (1 + Game.HpMax_all) * (1 + Game_Artifact.Artifact_Hp) * (1 + PowerUp) * (1 + ContractSkill_1_lv * 0.02f) + Game_Artifact.Artifact_HpUp), 0, 999999999);
			// Same pattern as HpMax. At Lv 1, Slv 0 and no bonuses, MpMax is 2900 + 28 = 2928.
			MpMax = Mathf.Clamp ((int)((2900f + 28 * Lv * (1 + Slv * Slv))*(1+Relife_up) * (1 + Game.MpMax_all) * (1 + Game_Artifact.Artifact_Mp) * (1 + PowerUp) * (1 + ContractSkill_2_lv * 0.02f) + Game_Artifact.Artifact_MpUp), 0, 999999999);
			// AtkDown_temp and DefDown_temp are only read here. A debuff starting or ending sets
			// ReTurn, so Atk, Matk, Def and Mdef follow it on the next reload.
			Atk = Mathf.Clamp ((int)((82f + 19.5f * Lv * (1 + Slv * Slv))*(1+Relife_up) * (1 + Game.Atk_all) * (1 + Game_Artifact.Artifact_Atk) * (1 + PowerUp) * (1 + ContractSkill_3_lv * 0.02f)*AtkDown_temp + Game_Artifact.Artifact_AtkUp), 0, 999999999);
			// Matk uses AtkDown_temp too, so debuff 6 halves both attack stats.
			Matk = Mathf.Clamp ((int)((40f + 6.5f * Lv * (1 + Slv * Slv))*(1+Relife_up) * (1 + Game.Matk_all) * (1 + Game_Artifact.Artifact_Matk) * (1 + PowerUp) * (1 + ContractSkill_4_lv * 0.02f)*AtkDown_temp + Game_Artifact.Artifact_MatkUp), 0, 999999999);
			// Def and Mdef both use DefDown_temp, so debuff 5 halves both defences.
			Def = Mathf.Clamp ((int)((6f + 9f * Lv * (1 + Slv * Slv))*(1+Relife_up) * (1 + Game.Def_all) * (1 + Game_Artifact.Artifact_Def) * (1 + PowerUp) * (1 + ContractSkill_5_lv * 0.02f)*DefDown_temp + Game_Artifact.Artifact_DefUp), 0, 999999999);
			Mdef = Mathf.Clamp ((int)((6f + 9.5f * Lv * (1 + Slv * Slv))*(1+Relife_up) * (1 + Game.Mdef_all) * (1 + Game_Artifact.Artifact_Mdef) * (1 + PowerUp) * (1 + ContractSkill_6_lv * 0.02f)*DefDown_temp + Game_Artifact.Artifact_MdefUp), 0, 999999999);
			// Damage factor used in OnTriggerEnter2D. It depends only on Lv and Game.Lv_Def_Rate.
			Lv_Def = (1 - 50*Lv/(50*Lv+Game.Lv_Def_Rate));

			// Rating formula: a tenth of each pool plus half of each attack and defence stat.
			// HpMax 110580, MpMax 2928 and four stats of 100 give 11058 + 292.8 + 200 = 11550.
			Power = Mathf.Clamp ((int)((float)HpMax/10f + (float)MpMax/10f + (float)Atk/2f + (float)Matk/2f + (float)Def/2f + (float)Mdef/2f), 0, 999999999);


			// Clamping here also caps Hp and Mp when HpMax or MpMax drops, for example when a
			// power-up ends.
			Hp = Mathf.Clamp (Hp, 0, HpMax);
			Mp = Mathf.Clamp (Mp, 0, MpMax);






			// The auto-attack fires on average every 3 s. The random restart in FixedUpdate makes
			// the actual gap 1 to 3 s.
			HitCd = 3;
			Hitrate = 80;
			Crit = (int)Game.Crit_all;

			// Skill 0 is the auto-attack. With Atk 101 and Skill_0_lv 1 it carries (long)(101 *
			// 1.1) = 111.
			Sk_0_Attack = (long)Mathf.Clamp ((long)(Atk * (1f+Skill_0_lv*0.1f)), 0,Game.ValueMax);

			Sk_1_Attack = (long)Mathf.Clamp ((long)(Atk * (1.5f+Skill_1_lv*0.16f)), 0,Game.ValueMax);
			Sk_2_Attack = (long)Mathf.Clamp ((long)(Atk * (2.5+Skill_2_lv*0.25f)), 0,Game.ValueMax);
			Sk_3_Attack = (long)Mathf.Clamp ((long)(Atk * (2f+Skill_3_lv*0.2f)), 0,Game.ValueMax);

			// Skills 4..6 scale with the levels of skills 1..3, matching how their own levels are
			// copied from skills 1..3 further down.
			Sk_4_Attack = (long)Mathf.Clamp ((long)(Atk * (0.8+Skill_1_lv*0.08f)), 0,Game.ValueMax);
			Sk_5_Attack = (long)Mathf.Clamp ((long)(Atk * (1.2+Skill_2_lv*0.12f)), 0,Game.ValueMax);
			Sk_6_Attack = (long)Mathf.Clamp ((long)(Atk * (1.5+Skill_3_lv*0.15f)), 0,Game.ValueMax);
			// Each level takes 1% off the base cooldown, as does each point of Game.CDhit_all. Lv
			// 1 with no bonus gives 2.97 s, and the 0.1 s floor is reached at a combined 97%.
			Sk_0_Cd = Mathf.Clamp (3f - 3f*(Skill_0_lv*0.01f+Game.CDhit_all/100f), 0.1f,3f);

			Sk_1_Cd = Mathf.Clamp (6f - 6f*(Skill_1_lv*0.01f+Game.CDhit_all/100f), 0.1f,6f);
			Sk_2_Cd = Mathf.Clamp (9f - 9f*(Skill_2_lv*0.01f+Game.CDhit_all/100f), 0.1f,9f);
			Sk_3_Cd = Mathf.Clamp (14f - 14f*(Skill_3_lv*0.01f+Game.CDhit_all/100f), 0.1f,14f);

			// Skills 4..6 have a fixed 0.1 s cooldown.
			Sk_4_Cd = 0.1f;
			Sk_5_Cd = 0.1f;
			Sk_6_Cd = 0.1f;


			// Cost grows 10% per skill level. Skill 1 at level 1 costs (int)(80 * 1.1) = 88, and
			// at level 10 it costs 160.
			Sk_1_Mp = (int)(80f * (1f + 0.1f * Skill_1_lv));
			Sk_2_Mp = (int)(120f * (1f + 0.1f * Skill_2_lv));
			Sk_3_Mp = (int)(150f * (1f + 0.1f * Skill_3_lv));
			Sk_4_Mp = (int)(30f * (1f + 0.1f * Skill_1_lv));
			Sk_5_Mp = (int)(40f * (1f + 0.1f * Skill_2_lv));
			Sk_6_Mp = (int)(50f * (1f + 0.1f * Skill_3_lv));


			// Tips embed the computed damage number between colour codes, so they go stale until
			// the next reload after a stat change.
			Skill_0_tip = Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_0_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_1_tip = Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_1_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_2_tip = Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_2_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_3_tip = Game.Color_Grey+"对全体目标造成 "+Game.Color_Yellow+Sk_3_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_4_tip = Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_4_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_5_tip = Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_5_Attack+Game.Color_Grey+" 物理攻击力伤害";
			Skill_6_tip = Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_6_Attack+Game.Color_Grey+" 物理攻击力伤害";


			// Contract skill 0 shows its level as a percentage (lv * 0.01 * 100). The others show
			// lv * 2, matching the 2% per level used in the stat formulas.
			ContractSkill_0_tip = Game.Color_Grey+"提高 "+Game.Color_Green+(ContractSkill_0_lv*0.01f*100f).ToString("0")+"%"+Game.Color_Grey+" 几率攻击造成流血效果";
			ContractSkill_1_tip = Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_1_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 生命";
			ContractSkill_2_tip = Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_2_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 法力";
			ContractSkill_3_tip = Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_3_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 物攻";
			ContractSkill_4_tip = Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_4_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 魔攻";
			ContractSkill_5_tip = Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_5_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 物防";
			ContractSkill_6_tip = Game.Color_Grey+"提高自身 "+Game.Color_Green+(ContractSkill_6_lv*0.02f*100f).ToString("0")+"%"+Game.Color_Grey+" 魔防";





			// Writing the clamped values back keeps PlayerPrefs consistent with the limits applied
			// above.
			PlayerPrefs.SetInt ("Warrior_P3_Hp", Hp );
			PlayerPrefs.SetInt ("Warrior_P3_Mp", Mp );

			PlayerPrefs.SetInt ("Warrior_P3_Skill_0_lv", Skill_0_lv );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_1_lv", Skill_1_lv );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_2_lv", Skill_2_lv );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_3_lv", Skill_3_lv );
			// Keeps skills 4..6 tied to skills 1..3 in saved data as well, whatever was stored
			// under their own keys.
			Skill_4_lv = Skill_1_lv;
			Skill_5_lv = Skill_2_lv;
			Skill_6_lv = Skill_3_lv;
			PlayerPrefs.SetInt ("Warrior_P3_Skill_4_lv", Skill_4_lv );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_5_lv", Skill_5_lv );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_6_lv", Skill_6_lv );

			// Published values. The costs and cooldowns are saved but never read back by this
			// class.
			PlayerPrefs.SetInt ("Warrior_P3_Skill_1_Mp", Sk_1_Mp );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_2_Mp", Sk_2_Mp );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_3_Mp", Sk_3_Mp );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_4_Mp", Sk_4_Mp );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_5_Mp", Sk_5_Mp );
			PlayerPrefs.SetInt ("Warrior_P3_Skill_6_Mp", Sk_6_Mp );

			PlayerPrefs.SetFloat ("Warrior_P3_Skill_1_Cd", Sk_1_Cd );
			PlayerPrefs.SetFloat ("Warrior_P3_Skill_2_Cd", Sk_2_Cd );
			PlayerPrefs.SetFloat ("Warrior_P3_Skill_3_Cd", Sk_3_Cd );
			PlayerPrefs.SetFloat ("Warrior_P3_Skill_4_Cd", Sk_4_Cd );
			PlayerPrefs.SetFloat ("Warrior_P3_Skill_5_Cd", Sk_5_Cd );
			PlayerPrefs.SetFloat ("Warrior_P3_Skill_6_Cd", Sk_6_Cd );

			PlayerPrefs.SetInt ("Warrior_P3_ContractSkill_0_lv", ContractSkill_0_lv );
			PlayerPrefs.SetInt ("Warrior_P3_ContractSkill_1_lv", ContractSkill_1_lv );
			PlayerPrefs.SetInt ("Warrior_P3_ContractSkill_2_lv", ContractSkill_2_lv );
			PlayerPrefs.SetInt ("Warrior_P3_ContractSkill_3_lv", ContractSkill_3_lv );
			PlayerPrefs.SetInt ("Warrior_P3_ContractSkill_4_lv", ContractSkill_4_lv );
			PlayerPrefs.SetInt ("Warrior_P3_ContractSkill_5_lv", ContractSkill_5_lv );
			PlayerPrefs.SetInt ("Warrior_P3_ContractSkill_6_lv", ContractSkill_6_lv );

			PlayerPrefs.SetInt ("Warrior_P3_WarriorGaE", WarriorGaE );
			PlayerPrefs.SetFloat ("Warrior_P3_WarriorPowerUp_Timer", WarriorPowerUp_Timer );
			PlayerPrefs.SetInt ("Warrior_P3_PowerLv",PowerLv );
			PlayerPrefs.SetInt ("Warrior_P3_Relife", Relife );

			// Derived stats are saved so they can be read from PlayerPrefs without this component.
			PlayerPrefs.SetInt ("Warrior_P3_HpMax", HpMax);
			PlayerPrefs.SetInt ("Warrior_P3_MpMax", MpMax);
			PlayerPrefs.SetInt ("Warrior_P3_Atk", Atk);
			PlayerPrefs.SetInt ("Warrior_P3_Matk", Matk);
			PlayerPrefs.SetInt ("Warrior_P3_Def", Def);
			PlayerPrefs.SetInt ("Warrior_P3_Mdef", Mdef);
			// Power is stored as a string, while the other stats use SetInt.
			PlayerPrefs.SetString ("Warrior_P3_Power", Power.ToString());


			PlayerPrefs.SetString ("Warrior_P3_Skill_0_iconName", Skill_0_iconName );
			PlayerPrefs.SetString ("Warrior_P3_Skill_1_iconName", Skill_1_iconName );
			PlayerPrefs.SetString ("Warrior_P3_Skill_2_iconName", Skill_2_iconName );
			PlayerPrefs.SetString ("Warrior_P3_Skill_3_iconName", Skill_3_iconName );
			PlayerPrefs.SetString ("Warrior_P3_Skill_4_iconName", Skill_4_iconName );
			PlayerPrefs.SetString ("Warrior_P3_Skill_5_iconName", Skill_5_iconName );
			PlayerPrefs.SetString ("Warrior_P3_Skill_6_iconName", Skill_6_iconName );

			PlayerPrefs.SetString ("Warrior_P3_Skill_0_name", Skill_0_name );
			PlayerPrefs.SetString ("Warrior_P3_Skill_1_name", Skill_1_name );
			PlayerPrefs.SetString ("Warrior_P3_Skill_2_name", Skill_2_name );
			PlayerPrefs.SetString ("Warrior_P3_Skill_3_name", Skill_3_name );
			PlayerPrefs.SetString ("Warrior_P3_Skill_4_name", Skill_4_name );
			PlayerPrefs.SetString ("Warrior_P3_Skill_5_name", Skill_5_name );
			PlayerPrefs.SetString ("Warrior_P3_Skill_6_name", Skill_6_name );

			PlayerPrefs.SetString ("Warrior_P3_Skill_0_tip", Skill_0_tip );
			PlayerPrefs.SetString ("Warrior_P3_Skill_1_tip", Skill_1_tip );
			PlayerPrefs.SetString ("Warrior_P3_Skill_2_tip", Skill_2_tip );
			PlayerPrefs.SetString ("Warrior_P3_Skill_3_tip", Skill_3_tip );
			PlayerPrefs.SetString ("Warrior_P3_Skill_4_tip", Skill_4_tip );
			PlayerPrefs.SetString ("Warrior_P3_Skill_5_tip", Skill_5_tip );
			PlayerPrefs.SetString ("Warrior_P3_Skill_6_tip", Skill_6_tip );


			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_0_iconName", ContractSkill_0_iconName );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_1_iconName", ContractSkill_1_iconName );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_2_iconName", ContractSkill_2_iconName );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_3_iconName", ContractSkill_3_iconName );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_4_iconName", ContractSkill_4_iconName );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_5_iconName", ContractSkill_5_iconName );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_6_iconName", ContractSkill_6_iconName );

			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_0_name", ContractSkill_0_name );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_1_name", ContractSkill_1_name );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_2_name", ContractSkill_2_name );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_3_name", ContractSkill_3_name );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_4_name", ContractSkill_4_name );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_5_name", ContractSkill_5_name );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_6_name", ContractSkill_6_name );

			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_0_tip", ContractSkill_0_tip );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_1_tip", ContractSkill_1_tip );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_2_tip", ContractSkill_2_tip );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_3_tip", ContractSkill_3_tip );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_4_tip", ContractSkill_4_tip );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_5_tip", ContractSkill_5_tip );
			PlayerPrefs.SetString ("Warrior_P3_ContractSkill_6_tip", ContractSkill_6_tip );

			// Lines are rebuilt after Name is loaded, so a renamed character speaks under its new
			// name after the next reload.
			Say_0 = Game.Color_White+Name+"："+Game.Color_Grey+"吾王...";
			Say_1 = Game.Color_White+Name+"："+Game.Color_Grey+"吾王果然是最强的存在";
			Say_2 = Game.Color_White+Name+"："+Game.Color_Grey+"刃上的血迹真脏";
			Say_3 = Game.Color_White+Name+"："+Game.Color_Grey+"背后受伤简直就是剑士的耻辱";
			Say_4 = Game.Color_White+Name+"："+Game.Color_Grey+"面对疾风吧……";
			Say_5 = Game.Color_White+Name+"："+Game.Color_Grey+"什么时候才能和王一样强大呢？";

			Say_Sk0 = Game.Color_White+Name+"："+Game.Color_Red+Skill_0_name+"！";
			Say_Sk1 = Game.Color_White+Name+"："+Game.Color_Red+Skill_1_name+"！";
			Say_Sk2 = Game.Color_White+Name+"："+Game.Color_Red+Skill_2_name+"！";
			Say_Sk3 = Game.Color_White+Name+"："+Game.Color_Red+Skill_3_name+"！";
			Say_Sk4 = Game.Color_White+Name+"："+Game.Color_Red+Skill_4_name+"！";
			Say_Sk5 = Game.Color_White+Name+"："+Game.Color_Red+Skill_5_name+"！";
			Say_Sk6 = Game.Color_White+Name+"："+Game.Color_Red+Skill_6_name+"！";
			Say_SkState = Game.Color_White+Name+"："+Game.Color_Red+"漆黑之刃将撕裂一切！";

			Say_Be1 = Game.Color_White+Name+"："+Game.Color_Grey+"哎呀！";
			Say_Be2 = Game.Color_White+Name+"："+Game.Color_Grey+"痛 痛 痛..";
			Say_Be3 = Game.Color_White+Name+"："+Game.Color_Grey+"啊...";

			// The greeting plays on the first reload that finds the character owned and alive;
			// Say_Start_on stops repeats.
			if (Have == 1 && Dead == 0 && !Say_Start_on) {
				Say_Start_on = true;
				UI_say.Say (Say_0);
			}

			// The name label and HP bar show only in scene 1 while this is the selected warrior
			// (WarriorNum 3), or in scene 4.
			if ((Game.Scene_Num == 1 && Game.WarriorNum == 3)||Game.Scene_Num==4) {
				Name_Text.SetActive(true);
				Hp_Bar_all.SetActive(true);
				Slv_Effect_AN.Play ("Slv"+Slv);
				// Slv is already clamped to 0..3, so one of these cases always matches. The
				// colours run white, blue, yellow, red.
				switch (Slv) {
				case 0:
					Name_Text.GetComponent<TextMesh>().color = new Color(1f,1f,1f);
					break;
				case 1:
					Name_Text.GetComponent<TextMesh>().color = new Color(0f,0.4f,1f);
					break;
				case 2:
					Name_Text.GetComponent<TextMesh>().color = new Color(1f,1f,0f);
					break;
				case 3:
					Name_Text.GetComponent<TextMesh>().color = new Color(1f,0f,0f);
					break;

				}
				// The label shows the level as loaded in this reload.
				Name_Text.GetComponent<TextMesh>().text = "Lv."+Lv+" "+Name;
			} 
			else 
			{
				Name_Text.SetActive(false);
				Hp_Bar_all.SetActive(false);
				Slv_Effect_AN.Play ("Slv0");
			}

			// Each scene has its own spot. Any unlisted scene moves the character to
			// Game.null_Csys.
			switch (Game.Scene_Num) {

			case 0:
				transform.position = Game.Main_Warrior_P3_Csys;
				// An unowned character is shown in the "Down" pose.
				if (Have == 0) {
					Warrior_AN.Play ("Down");
				}
				if (Have == 1) {
					if (Dead == 0) {
						Warrior_AN.Play ("Stand");
					}
					if (Dead == 1) {
						Warrior_AN.Play ("Down");
						// A dead warrior cannot stay selected. Selection 3 is cleared back to 0.
						if(Game.WarriorNum==3){
							Game.WarriorNum=0;
						}
					}
					// Resets the attack timer, so combat starts with a full HitCd wait.
					HitCd_temp = 0;
				}


				break;

			case 1:
				// Characters not selected in scene 1 are moved to Game.null_Csys.
				if (Game.WarriorNum != 3) {
					transform.position = Game.null_Csys;
				}
				if (Game.WarriorNum == 3) {
					if (Dead == 0) {
						if (!Hitting && !BeHitting) {
							Warrior_AN.Play ("Wait");
						}
					}
					transform.position = Game.FB_0_Warrior_Csys;
				}
				break;

			// In scene 4 the idle animation follows State_on, but only when no attack or hit
			// reaction is playing.
			case 4:
				if (Dead == 0) {
					if (!Hitting && !BeHitting) {
						if (!State_on) {
							Warrior_AN.Play ("Wait");
						}
						if (State_on) {
							Warrior_AN.Play ("State_Wait");
						}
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
	/// Per-step combat, timers and debuffs. The scene switch comes first, and the shared timers and
	/// buffs below run in every scene.
	/// </summary>
	void FixedUpdate () 
	{
		switch (Game.Scene_Num) {
		// The state is cleared both in memory and in PlayerPrefs, so it never carries over from
		// scene 4.
		case 0:
			State_on = false;
			State_timer = 0;
			PlayerPrefs.SetInt ("Warrior_P3_State_on", 0);
			if (Have == 1 && Dead == 0) {
				Say_timer = Say_timer + Time.deltaTime;
				if (Say_timer >= 30f * Time.timeScale) {
					Say_timer = (int)Random.Range (-10, 0);
					// Random.Range(1, 6) gives 1..5, so every case is reachable, and RD also picks
					// the matching Say_obj effect.
					int RD = (int)Random.Range (1, 6);
					switch (RD) {
					case 1:
						UI_say.Say (Say_1);
						break;
					case 2:
						UI_say.Say (Say_2);
						break;
					case 3:
						UI_say.Say (Say_3);
						break;
					case 4:
						UI_say.Say (Say_4);
						break;
					case 5:
						UI_say.Say (Say_5);
						break;

					}
					Instantiate (Say_obj [RD], transform.position, Quaternion.identity);
				}
			}
			break;

		case 1:
			// Scene 1 combat runs only while this is the selected warrior.
			if (Game.WarriorNum == 3) {
				if (Dead == 0) {
					Game.Warrior_on = true;
					Game.WarriorNum = 3;
					// Attacks need at least one target (Tag1_Num not 0). Frozen_on and Hitting
					// both hold back the attack here.
					if (Game.Tag1_Num != 0) 
					{
						HitCd_temp = HitCd_temp + Time.deltaTime;
						if (HitCd_temp >= HitCd && !Hitting && !Frozen_on) {
							// Restarts the timer at a random head start of 0..~2 s. A roll of 750
							// gives 750/1500*3 = 1.5, so the next attack comes 1.5 s later.
							HitCd_temp = Random.Range (0, 1000) / 1500f * HitCd;
							Warrior_AN.Play ("Hit");
							Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
							Hitting = true;
							// Random.Range(0, 100) gives 0..99, so RD <= 3 speaks on 4 of 100
							// rolls.
							int RD = Random.Range (0, 100);
							if (RD <= 3) {
								UI_say.Say (Say_Sk0);
							}
							Game.Warrior_Hitrate_temp = Hitrate;
							Game.Warrior_Crit_temp = Crit;
							Hit_obj.tag = Game.Warrior_HitTag;
							// Instantiate clones the prefab with its current tag and component
							// values, so these fields must be set before each Instantiate.
							Hit_obj.GetComponent<Hit_obj> ().Type = 1;
							Hit_obj.GetComponent<Hit_obj> ().Value = Sk_0_Attack;
							Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
							Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate (Hit_Fire,HitDian.transform.position,HitDian.transform.rotation );

							Instantiate (Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
							// Hit_buff_temp is 0..99, so the check passes on ContractSkill_0_lv of
							// the 100 rolls. Level 0 never passes and level 100 always does.
							Hit_buff_temp = Random.Range (0, 100);
							if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
								Game.Warrior_Hit_buff = Hit_buff_num;
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate (Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
							}
						}
					} 
				}
				// Death is detected here rather than in the trigger. Hp is zeroed and saved, and
				// the reload then updates the label and pose.
				if (Hp <= 0 && Dead == 0) {
					Game.Warrior_on = false;
					Dead = 1;
					PlayerPrefs.SetInt ("Warrior_P3_Dead", 1);
                    UI_say.Say (Game.Color_Red+Name+" 已阵亡");
					Warrior_AN.Play ("Dead");
					Hp = 0;
					Mp = 0;
					PlayerPrefs.SetInt ("Warrior_P3_Hp", Hp );
					PlayerPrefs.SetInt ("Warrior_P3_Mp", Mp );
					ReTurn = true;
				}

			} 
			break;

		case 4:
			
			

			// Scene 4 reads the state from PlayerPrefs each step, so other code can switch it on
			// by writing 1 to this key.
			switch(PlayerPrefs.GetInt ("Warrior_P3_State_on", 0)){
			case 0:
				State_on = false;
				break;
			case 1:
				State_on = true;
				break;
			}

			// Publishes Hitting and Frozen_on as 0/1 keys every step.
			if (Hitting) {
				PlayerPrefs.SetInt ("Warrior_P3_Hitting", 1);
			}
			if (!Hitting) {
				PlayerPrefs.SetInt ("Warrior_P3_Hitting", 0);
			}
			if (Frozen_on) {
				PlayerPrefs.SetInt ("Warrior_P3_Frozen_on", 1);
			}
			if (!Frozen_on) {
				PlayerPrefs.SetInt ("Warrior_P3_Frozen_on", 0);
			}

			// Each request key is read and reset to 0 straight away, so one write starts at most
			// one cast. The flag stays set until a target exists.
			if (PlayerPrefs.GetInt ("Warrior_P3_Skill_1_on", 0) == 1) {
				Skill_1_on = true;
				PlayerPrefs.SetInt ("Warrior_P3_Skill_1_on", 0);
			}
			if (PlayerPrefs.GetInt ("Warrior_P3_Skill_2_on", 0) == 1) {
				Skill_2_on = true;
				PlayerPrefs.SetInt ("Warrior_P3_Skill_2_on", 0);
			}
			if (PlayerPrefs.GetInt ("Warrior_P3_Skill_3_on", 0) == 1) {
				Skill_3_on = true;
				PlayerPrefs.SetInt ("Warrior_P3_Skill_3_on", 0);
			}
			if (PlayerPrefs.GetInt ("Warrior_P3_Skill_4_on", 0) == 1) {
				Skill_4_on = true;
				PlayerPrefs.SetInt ("Warrior_P3_Skill_4_on", 0);
			}
			if (PlayerPrefs.GetInt ("Warrior_P3_Skill_5_on", 0) == 1) {
				Skill_5_on = true;
				PlayerPrefs.SetInt ("Warrior_P3_Skill_5_on", 0);
			}
			if (PlayerPrefs.GetInt ("Warrior_P3_Skill_6_on", 0) == 1) {
				Skill_6_on = true;
				PlayerPrefs.SetInt ("Warrior_P3_Skill_6_on", 0);
			}


			// Everything below needs the character alive. While Tag1_Num is 0, pending skill flags
			// are kept, not dropped.
			if (Dead == 0) {
				Game.Warrior_Hitrate_temp = Hitrate;
				Game.Warrior_Crit_temp = Crit;
				if (Game.Tag1_Num != 0) 
				{
					HitCd_temp = HitCd_temp + Time.deltaTime;
					// Here the gate is HitCd and Hitting only. The animation and muzzle effect
					// follow State_on, and the damage is the same Sk_0_Attack.
					if (HitCd_temp >= HitCd && !Hitting) {
						HitCd_temp = Random.Range (0, 1000) / 1500f * HitCd;
						if (!State_on) {
							Warrior_AN.Play ("Hit");
                            Instantiate (Hit_Fire,HitDian.transform.position,HitDian.transform.rotation );

						}
						if (State_on) {
							Warrior_AN.Play ("State_Hit1");
							Instantiate (Hit_Fire_state1, HitDian_state.transform.position, HitDian_state.transform.rotation);

						}
						Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
						int RD = Random.Range (0, 100);
						if (RD <= 3) {
							UI_say.Say (Say_Sk0);
						}
						Game.Warrior_Hitrate_temp = Hitrate;
						Game.Warrior_Crit_temp = Crit;
						Hit_obj.tag = Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj> ().Type = 1;
						Hit_obj.GetComponent<Hit_obj> ().Value = Sk_0_Attack;
						Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
						Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
						Instantiate (Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
						Hit_buff_temp = Random.Range (0, 100);
						if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
							Game.Warrior_Hit_buff = Hit_buff_num;
							Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
							Instantiate (Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
						}
					}
					// Skills 1..3 use the normal "Hit" animation, always shout their line, and set
					// Hitting. Several requests raised in one step all fire in that step.
					if (Skill_1_on) {
						Warrior_AN.Play ("Hit");
						UI_say.Say (Say_Sk1);
						Skill_1_on = false;
						Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
						Hitting = true;
						Game.Warrior_Hitrate_temp = Hitrate;
						Game.Warrior_Crit_temp = Crit;
						Hit_obj.tag = Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj> ().Type = 1;
						Hit_obj.GetComponent<Hit_obj> ().Value = Sk_1_Attack;
						Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
						Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                        Instantiate (Hit_Fire,HitDian.transform.position,HitDian.transform.rotation );

						Instantiate (Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
						Hit_buff_temp = Random.Range (0, 100);
						if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
							Game.Warrior_Hit_buff = Hit_buff_num;
							Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
							Instantiate (Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
						}
					}
					if (Skill_2_on) {
						Warrior_AN.Play ("Hit");
						UI_say.Say (Say_Sk2);
						Skill_2_on = false;
						Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
						Hitting = true;
						Game.Warrior_Hitrate_temp = Hitrate;
						Game.Warrior_Crit_temp = Crit;
						Hit_obj.tag = Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj> ().Type = 1;
						Hit_obj.GetComponent<Hit_obj> ().Value = Sk_2_Attack;
						Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
						Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                        Instantiate (Hit_Fire,HitDian.transform.position,HitDian.transform.rotation );

						Instantiate (Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
						Hit_buff_temp = Random.Range (0, 100);
						if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
							Game.Warrior_Hit_buff = Hit_buff_num;
							Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
							Instantiate (Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
						}
					}
					// Skill 3 hits Tag1 and then each NPC slot whose Npc_n_Csys_on flag is set.
					// Each target rolls bleed on its own, and the impact effect is spawned only at
					// Tag1 and slot 1.
					if (Skill_3_on) {
						Warrior_AN.Play ("Hit");
						UI_say.Say (Say_Sk3);
						Skill_3_on = false;
						Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
						Hitting = true;
						Game.Warrior_Hitrate_temp = Hitrate;
						Game.Warrior_Crit_temp = Crit;
						Hit_obj.tag = Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj> ().Type = 1;
						Hit_obj.GetComponent<Hit_obj> ().Value = Sk_3_Attack;
						Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
						Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                        Instantiate (Hit_Fire,HitDian.transform.position,HitDian.transform.rotation );

						// The same Hit_obj prefab, already set up with Sk_3_Attack, is reused for
						// every extra target.
						if (Game.Npc_1_Csys_on) {
							Instantiate (Hit_Effect_0123, Game.Npc_1_Csys, Quaternion.identity);

							Instantiate (Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
							Hit_buff_temp = Random.Range (0, 100);
							if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
								Game.Warrior_Hit_buff = Hit_buff_num;
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate (Hit_buff_obj, Game.Npc_1_Csys, Quaternion.identity);
							}
						}
						if (Game.Npc_2_Csys_on) {
							Instantiate (Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
							Hit_buff_temp = Random.Range (0, 100);
							if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
								Game.Warrior_Hit_buff = Hit_buff_num;
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate (Hit_buff_obj, Game.Npc_2_Csys, Quaternion.identity);
							}
						}
						if (Game.Npc_3_Csys_on) {
							Instantiate (Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
							Hit_buff_temp = Random.Range (0, 100);
							if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
								Game.Warrior_Hit_buff = Hit_buff_num;
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate (Hit_buff_obj, Game.Npc_3_Csys, Quaternion.identity);
							}
						}
						if (Game.Npc_4_Csys_on) {
							Instantiate (Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
							Hit_buff_temp = Random.Range (0, 100);
							if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
								Game.Warrior_Hit_buff = Hit_buff_num;
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate (Hit_buff_obj, Game.Npc_4_Csys, Quaternion.identity);
							}
						}
						if (Game.Npc_5_Csys_on) {
							Instantiate (Hit_obj, Game.Npc_5_Csys, Quaternion.identity);
							Hit_buff_temp = Random.Range (0, 100);
							if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
								Game.Warrior_Hit_buff = Hit_buff_num;
								Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
								Instantiate (Hit_buff_obj, Game.Npc_5_Csys, Quaternion.identity);
							}
						}
					}
					// Skills 4..6 play the state attack animations and effects but do not set
					// Hitting, so they do not delay the next auto-attack.
					if (Skill_4_on) {
						Warrior_AN.Play ("State_Hit1");
						UI_say.Say (Say_Sk4);
						Skill_4_on = false;
						Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
						Game.Warrior_Hitrate_temp = Hitrate;
						Game.Warrior_Crit_temp = Crit;
						Hit_obj.tag = Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj> ().Type = 1;
						Hit_obj.GetComponent<Hit_obj> ().Value = Sk_4_Attack;
						Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
						Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
						Instantiate (Hit_Fire_state1, HitDian_state.transform.position, HitDian_state.transform.rotation);

						Instantiate (Hit_Effect_456, Game.Tag1_Csys, Quaternion.identity);
						Hit_buff_temp = Random.Range (0, 100);
						if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
							Game.Warrior_Hit_buff = Hit_buff_num;
							Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
							Instantiate (Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
						}
					}
					if (Skill_5_on) {
						Warrior_AN.Play ("State_Hit2");
						UI_say.Say (Say_Sk5);
						Skill_5_on = false;
						Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
						Game.Warrior_Hitrate_temp = Hitrate;
						Game.Warrior_Crit_temp = Crit;
						Hit_obj.tag = Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj> ().Type = 1;
						Hit_obj.GetComponent<Hit_obj> ().Value = Sk_5_Attack;
						Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
						Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
						Instantiate (Hit_Fire_state2, HitDian_state.transform.position, HitDian_state.transform.rotation);

						Instantiate (Hit_Effect_456, Game.Tag1_Csys, Quaternion.identity);
						Hit_buff_temp = Random.Range (0, 100);
						if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
							Game.Warrior_Hit_buff = Hit_buff_num;
							Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
							Instantiate (Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
						}
					}
					if (Skill_6_on) {
						Warrior_AN.Play ("State_Hit3");
						UI_say.Say (Say_Sk6);
						Skill_6_on = false;
						Instantiate (Say_Hit_obj, transform.position, Quaternion.identity);
						Game.Warrior_Hitrate_temp = Hitrate;
						Game.Warrior_Crit_temp = Crit;
						Hit_obj.tag = Game.Warrior_HitTag;
						Hit_obj.GetComponent<Hit_obj> ().Type = 1;
						Hit_obj.GetComponent<Hit_obj> ().Value = Sk_6_Attack;
						Hit_obj.GetComponent<Hit_obj> ().Effect_obj_ID = 2;
						Instantiate (Hit_obj, Game.Tag1_Csys, Quaternion.identity);
						Instantiate (Hit_Fire_state3, HitDian_state.transform.position, HitDian_state.transform.rotation);

						Instantiate (Hit_Effect_456, Game.Tag1_Csys, Quaternion.identity);
						Hit_buff_temp = Random.Range (0, 100);
						if (Hit_buff_temp >= 100 - ContractSkill_0_lv) {
							Game.Warrior_Hit_buff = Hit_buff_num;
							Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
							Instantiate (Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
						}
					}
				}
				// On entry the effect and line play once. After 60 s the state ends and the
				// PlayerPrefs key is reset, so the next read does not turn it back on.
				if(State_on){
					if(!State_an_on){
						State_an_on=true;
						Instantiate(Effect_State_obj,transform.position,Quaternion.identity);
						UI_say.Say(Say_SkState);
						if(!Hitting){
							Warrior_AN.Play("State_Wait");
						}
					}
					State_timer=State_timer+Time.deltaTime;
					if(State_timer>=60){
						if(!Hitting){
							Warrior_AN.Play("Wait");
						}
						State_timer=0;
						State_on=false;
						State_an_on=false;
                        PlayerPrefs.SetInt("Warrior_P3_State_on", 0);
					}
				}
			}
			// Scene 4 death also raises Game.Dead_on and clears the saved state flag.
			if (Hp <= 0 && Dead == 0) {
				Dead = 1;
				PlayerPrefs.SetInt ("Warrior_P3_Dead", 1);

                UI_say.Say (Game.Color_Red+Name+" 已阵亡");
				Warrior_AN.Play ("Dead");
				Hp = 0;
				Mp = 0;
				PlayerPrefs.SetInt ("Warrior_P3_Hp", Hp );
				PlayerPrefs.SetInt ("Warrior_P3_Mp", Mp );
				Game.Dead_on=true;
				ReTurn = true;
                PlayerPrefs.SetInt("Warrior_P3_State_on", 0);
            }
			break;
		}

		// Both lockouts last 0.5 s from when they are set. A second set while one is running does
		// not restart its timer.
		if (Hitting) {
			Hitting_timer = Hitting_timer + Time.deltaTime;
			if (Hitting_timer >= 0.5f) {
				Hitting_timer = 0;
				Hitting = false;
			}

		}
		if (BeHitting) {
			BeHit_timer = BeHit_timer + Time.deltaTime;
			if (BeHit_timer >= 0.5f) {
				BeHit_timer = 0;
				BeHitting = false;
			}

		}
		// The counter keeps growing while the character is dead or not owned, so regeneration
		// fires at once when allowed. Integer division gives HpMax 110580 a gain of 110 per
		// second.
		HpMp_UpCd = HpMp_UpCd + Time.deltaTime;
		if (HpMp_UpCd >= 1f && Dead == 0 && Have == 1) {
			Hp = Mathf.Clamp (Hp + HpMax / 1000, 0, HpMax);
			Mp = Mathf.Clamp (Mp + MpMax / 1000, 0, MpMax);
			HpMp_UpCd = 0;

			PlayerPrefs.SetInt ("Warrior_P3_Hp", Hp );
			PlayerPrefs.SetInt ("Warrior_P3_Mp", Mp );
		}

		// A power-up lasts 1800 s of play time. The timer is saved every step, so it continues
		// across reloads.
		if (PowerLv != 0) {
			WarriorPowerUp_Timer = WarriorPowerUp_Timer + Time.deltaTime;
			if (WarriorPowerUp_Timer >= 1800f) {
				WarriorPowerUp_Timer = 0;
				PowerLv = 0;
				PlayerPrefs.SetInt ("Warrior_P3_PowerLv", 0);
				ReTurn = true;
			}
			PlayerPrefs.SetFloat ("Warrior_P3_WarriorPowerUp_Timer", WarriorPowerUp_Timer);
		}

		// Buff 1 freezes for 5 s from the latest application and plays effect 1 once per second.
		if (buff_1_on) {
			Frozen_on = true;
			buff_1_timer1 = buff_1_timer1 + Time.deltaTime;
			if (buff_1_timer1 >= 5) {
				buff_1_timer1 = 0;
				buff_1_on = false;
				Frozen_on = false;
			}

			buff_1_timer2 = buff_1_timer2 + Time.deltaTime;
			if (buff_1_timer2 >= 1) {
				buff_1_timer2 = 0;
				Game_Effect.Effect_on (1, transform.position);
			}
		}
		// Buffs 2..4 only run their timers and effect pulses here; they do not change any stat.
		if (buff_2_on) {
			buff_2_timer1 = buff_2_timer1 + Time.deltaTime;
			if (buff_2_timer1 >= 5) {
				buff_2_timer1 = 0;
				buff_2_on = false;
			}
			buff_2_timer2 = buff_2_timer2 + Time.deltaTime;
			if (buff_2_timer2 >= 1) {
				buff_2_timer2 = 0;
				Game_Effect.Effect_on (2, transform.position);
			}
		}
		if (buff_3_on) {
			buff_3_timer1 = buff_3_timer1 + Time.deltaTime;
			if (buff_3_timer1 >= 5) {
				buff_3_timer1 = 0;
				buff_3_on = false;
			}
			buff_3_timer2 = buff_3_timer2 + Time.deltaTime;
			if (buff_3_timer2 >= 1) {
				buff_3_timer2 = 0;
				Game_Effect.Effect_on (3, transform.position);
			}
		}
		if (buff_4_on) {
			buff_4_timer1 = buff_4_timer1 + Time.deltaTime;
			if (buff_4_timer1 >= 5) {
				buff_4_timer1 = 0;
				buff_4_on = false;
			}
			buff_4_timer2 = buff_4_timer2 + Time.deltaTime;
			if (buff_4_timer2 >= 1) {
				buff_4_timer2 = 0;
				Game_Effect.Effect_on (4, transform.position);
			}
		}
		// DefDown_on follows buff 5 and becomes the 0.5 DefDown_temp below.
		if (buff_5_on) {
			DefDown_on = true;
			buff_5_timer1 = buff_5_timer1 + Time.deltaTime;
			if (buff_5_timer1 >= 5) {
				buff_5_timer1 = 0;
				buff_5_on = false;
				DefDown_on=false;
			}
			buff_5_timer2 = buff_5_timer2 + Time.deltaTime;
			if (buff_5_timer2 >= 1) {
				buff_5_timer2 = 0;
				Game_Effect.Effect_on (5, transform.position);
			}
		}
		// AtkDown_on follows buff 6 and halves Atk and Matk in the same way.
		if (buff_6_on) {
			AtkDown_on=true;
			buff_6_timer1 = buff_6_timer1 + Time.deltaTime;
			if (buff_6_timer1 >= 5) {
				buff_6_timer1 = 0;
				buff_6_on = false;
				AtkDown_on=false;
			}
			buff_6_timer2 = buff_6_timer2 + Time.deltaTime;
			if (buff_6_timer2 >= 1) {
				buff_6_timer2 = 0;
				Game_Effect.Effect_on (6, transform.position);
			}
		}
		// These multipliers only take effect on the next stat reload, because the stats read them
		// only there. A change in either one sets ReTurn.
		float DefDown_prev = DefDown_temp;
		float AtkDown_prev = AtkDown_temp;
		if (DefDown_on) {
			DefDown_temp = 0.5f;
		}
		if (!DefDown_on) {
			DefDown_temp = 1f;
		}
		if (AtkDown_on) {
			AtkDown_temp = 0.5f;
		}
		if (!AtkDown_on) {
			AtkDown_temp = 1f;
		}
		if (DefDown_temp != DefDown_prev || AtkDown_temp != AtkDown_prev) {
			ReTurn = true;
		}

	}

	/// <summary>
	/// Starts the 0.5 s hit reaction and spawns the hurt effect. On RD 0..4, which is 5 of 100
	/// rolls, it says a line; Random.Range(0, 5) picks Say_Be3 for 2, 3 and 4, so that line comes
	/// up three times as often as each of the others.
	/// </summary>
	void Say_Behit(){
		BeHitting = true;
		Instantiate (Say_BeHit_obj, transform.position, Quaternion.identity);
		int RD = Random.Range (0, 100);
		if (RD < 5) {
			switch (Random.Range (0, 5)) {
			case 0:
				UI_say.Say (Say_Be1);
				break;
			case 1:
				UI_say.Say (Say_Be2);
				break;
			default:
				UI_say.Say (Say_Be3);
				break;
			}
		}
	}

	/// <summary>
	/// Enemy hits are resolved here. They only change Hp; death is handled by FixedUpdate on its
	/// next step.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		// Hits are ignored once Dead is 1. Debuff objects below are still applied after death.
		if (other.tag == "Npc_Hit"&&Dead==0) {
			int RD = Random.Range (0, 100);
			switch (Game.Npc_HitType) {
			case 1:
				// RD runs 0..99, so a Game.Npc_Hitrate_temp of 80 hits on 81 of 100 rolls. The two
				// crit checks split RDC so that exactly one branch runs.
				if (RD <= Game.Npc_Hitrate_temp) {
					int RDC = Random.Range (0, 100);
					if (RDC <= Game.Npc_Crit_temp) {
						// Crit damage is (2 * Npc_Atk - Def) * Lv_Def, with a floor of 1. Npc_Atk
						// 1000 and Def 100 give 1900 * Lv_Def, and Def above 2 * Npc_Atk still
						// costs 1 Hp.
						BeHit_Num = (int)Mathf.Clamp ((float)(Game.Npc_Atk * 2 - Def) * Lv_Def, 1, 999999999);
						Hp = Mathf.Clamp (Hp - BeHit_Num, 0, HpMax);
						Game_DamageValue.DamageValue_on (1, BeHit_Num.ToString (), transform.position);


					}
					if (RDC > Game.Npc_Crit_temp) {
						BeHit_Num = (int)Mathf.Clamp ((float)(Game.Npc_Atk - Def) * Lv_Def, 1, 999999999);
						Hp = Mathf.Clamp (Hp - BeHit_Num, 0, HpMax);
						Game_DamageValue.DamageValue_on (0, BeHit_Num.ToString (), transform.position);


					}
					// Reaction animations are skipped during an attack, so taking a hit does not
					// interrupt the attack animation.
					if (!Hitting) {
						if (!State_on) {
							Warrior_AN.Play ("BeHit");
						} 
						if (State_on) {
							Warrior_AN.Play ("State_BeHit");
						}
						Say_Behit ();
					}
				} else {
					Game_DamageValue.DamageValue_on (2, Game.Miss_text, transform.position);
				}
				break;
			// Type 2 is the magic path, using Npc_Matk against Mdef with the same crit doubling
			// and floor of 1.
			case 2:
				if (RD <= Game.Npc_Hitrate_temp) {
					int RDC = Random.Range (0, 100);
					if (RDC <= Game.Npc_Crit_temp) {
						BeHit_Num = (int)Mathf.Clamp ((float)(Game.Npc_Matk * 2 - Mdef) * Lv_Def, 1, 999999999);
						Hp = Mathf.Clamp (Hp - BeHit_Num, 0, HpMax);
						Game_DamageValue.DamageValue_on (1, BeHit_Num.ToString (), transform.position);

					}
					if (RDC > Game.Npc_Crit_temp) {
						BeHit_Num = (int)Mathf.Clamp ((float)(Game.Npc_Matk - Mdef) * Lv_Def, 1, 999999999);
						Hp = Mathf.Clamp (Hp - BeHit_Num, 0, HpMax);
						Game_DamageValue.DamageValue_on (0, BeHit_Num.ToString (), transform.position);

					}
					if (!Hitting) {
						if (!State_on) {
							Warrior_AN.Play ("BeHit");
						} 
						if (State_on) {
							Warrior_AN.Play ("State_BeHit");
						}
						Say_Behit ();
					}
				} else {
					Game_DamageValue.DamageValue_on (2, Game.Miss_text, transform.position);
				}
				break;
			}
			// Hp is saved after every enemy hit, whether it landed or missed.
			PlayerPrefs.SetInt ("Warrior_P3_Hp", Hp);
		}

		// Debuffs restart their 5 s duration on each hit. Values of Game.Npc_Hit_buff outside 1..6
		// have no effect.
		if (other.tag == "Npc_Hit_buff") {
			switch (Game.Npc_Hit_buff) {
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
				buff_4_timer1 = 0;
				break;
			case 5:
				buff_5_on = true;
				buff_5_timer1 = 0;
				break;
			case 6:
				buff_6_on = true;
				buff_6_timer1 = 0;
				break;
			}
		}
	}
}

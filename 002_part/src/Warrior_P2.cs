/*
 * Runs one playable fighter through the game and stores its persistent state in PlayerPrefs under
 * keys prefixed "Warrior_P2_". LateUpdate checks for a level-up every 0.1 s. Whenever the static
 * ReTurn flag is set, it reloads every saved value, recomputes the stats, skill damage, cooldowns,
 * costs and text, writes them back for other scripts, and places the character for the current
 * scene. FixedUpdate runs the per-scene behaviour: idle chatter in scene 0, timed auto-attacks in
 * scenes 1 and 3, and in scene 3 also skill requests, multi-hit sequences and the timed
 * transformation. Regeneration and status buffs run in every scene. OnTriggerEnter2D applies enemy
 * hits and buffs that arrive through colliders and the static Game fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Warrior_P2 : MonoBehaviour {
	
	/// <summary>
	/// Resets per-instance combat state when the object starts. Setting ReTurn here makes the first
	/// LateUpdate load everything from PlayerPrefs before any stat is used.
	/// </summary>
	void Start () {
		
		// The integer overload returns -30 to -1, so the first idle line in scene 0 comes 31 to 60
		// seconds after start at time scale 1, not at once.
		Say_timer = Random.Range (-30, 0);
		
		Skill_1_on = false;
		Skill_2_on = false;
		Skill_3_on = false;
		Skill_4_on = false;
		Skill_5_on = false;
		Skill_6_on = false;
		
		// The buff id this fighter's hits carry. It is copied into Game.Warrior_Hit_buff whenever
		// a hit rolls a buff.
		Hit_buff_num = 2;
		
		State_on = false;
		State_timer = 0;
		
		// ReTurn is static, so every instance and any other script that sets it asks for a full
		// reload on the next LateUpdate. Level-up, death, buff changes and power-up expiry all use
		// this path.
		ReTurn = true;
		
		}
    /***************************************************************************************/
    public static bool ReTurn = true; 
    /// <summary>
    /// Accumulates frame time so the level check and HP bar update run about every 0.1 s, not every
    /// frame.
    /// </summary>
    private float ReTurnCD = 0;
    
	/// <summary>
	/// Read from PlayerPrefs on each 0.1 s check and on each reload. It is clamped to 1..100 during
	/// the reload.
	/// </summary>
	private int Lv = 1;
	/// <summary>
	/// Clamped to 0..3. It selects the name colour and the "Slv" animation, and multiplies the
	/// level term of every base stat by 1+Slv², for example a factor of 10 at Slv 3.
	/// </summary>
	private int Slv = 0;
	/// <summary>
	/// Experience the current level needs, from 30*(Lv³+1)+350: 410 at Lv 1, 620 at Lv 2.
	/// </summary>
	private int NextExp = 0;
	private string Name;
	private string Rank;
	private string icon_Name;
	
	public GameObject Name_Text;
	public GameObject Hp_Bar;
	public GameObject Hp_Bar_all;
	
	/// <summary>
	/// 1 when the character is owned. Gates the greeting, the idle chatter and regeneration, and
	/// picks the animation in scene 0.
	/// </summary>
	private int Have = 0;
	/// <summary>
	/// 0 alive, 1 dead. It is persisted, so death survives scene changes until something else
	/// writes 0 to the key.
	/// </summary>
	private int Dead = 0;
	
	public Animator Warrior_AN;
	public Animator Slv_Effect_AN;
	public GameObject Effect_lvup;

	/// <summary>
	/// Hp and Mp are saved to PlayerPrefs after every change. The max and offensive values are
	/// recomputed only on a reload and then published to PlayerPrefs.
	/// </summary>
	private int Hp = 0;
	private int HpMax = 0;
	private int Mp = 0;
	private int MpMax = 0;
	private int Atk = 0;
	private int Matk = 0;
	private int Def = 0;
	private int Mdef = 0;
	/// <summary>
	/// Seconds between basic attacks. Every reload sets it to 3.
	/// </summary>
	private float HitCd = 0;
	/// <summary>
	/// Accumulator for the basic-attack timer. After an attack it restarts at a random head start
	/// instead of zero.
	/// </summary>
	private float HitCd_temp = 0;
	/// <summary>
	/// Counts up to one second between regeneration ticks.
	/// </summary>
	private float HpMp_UpCd = 0;
	private int Skill_Type = 0;
	private int Crit = 0;
	private int Hitrate = 0;
	/// <summary>
	/// The last damage taken, after defence, the level factor and the minimum of 1.
	/// </summary>
	private int BeHit_Num = 0;
	/// <summary>
	/// Multiplies incoming damage after defence is subtracted. It is recomputed on each reload from
	/// Lv and Game.Lv_Def_Rate.
	/// </summary>
	private float Lv_Def = 0;
	
	
	/// <summary>
	/// Skill levels 1..100 loaded from PlayerPrefs. Levels 4-6 are overwritten with levels 1-3 on
	/// every reload.
	/// </summary>
	private int Skill_0_lv = 0;
	private int Skill_1_lv = 0;
	private int Skill_2_lv = 0;
	private int Skill_3_lv = 0;
	private int Skill_4_lv = 0;
	private int Skill_5_lv = 0;
	private int Skill_6_lv = 0;
	/// <summary>
	/// Damage per hit for each skill, as long and clamped to Game.ValueMax. Skills 4-6 are split
	/// across their repeated hits.
	/// </summary>
	private long Sk_0_Attack = 0;
	private long Sk_1_Attack = 0;
	private long Sk_2_Attack = 0;
	private long Sk_3_Attack = 0;
	private long Sk_4_Attack = 0;
	private long Sk_5_Attack = 0;
	private long Sk_6_Attack = 0;
	/// <summary>
	/// Cooldowns in seconds. Those for skills 1-6 are published to PlayerPrefs for whatever starts
	/// the skills.
	/// </summary>
	private float Sk_0_Cd = 0;
	private float Sk_1_Cd = 0;
	private float Sk_2_Cd = 0;
	private float Sk_3_Cd = 0;
	private float Sk_4_Cd = 0;
	private float Sk_5_Cd = 0;
	private float Sk_6_Cd = 0;
	/// <summary>
	/// Mana cost per skill, published to PlayerPrefs. This class never deducts it.
	/// </summary>
	private int Sk_1_Mp = 0;
	private int Sk_2_Mp = 0;
	private int Sk_3_Mp = 0;
	private int Sk_4_Mp = 0;
	private int Sk_5_Mp = 0;
	private int Sk_6_Mp = 0;
	
	
	/// <summary>
	/// Levels 0..100. Level 0 sets the per-hit buff chance in percent; levels 1-6 each add 2% per
	/// level to one stat.
	/// </summary>
	private int ContractSkill_0_lv = 0;
	private int ContractSkill_1_lv = 0;
	private int ContractSkill_2_lv = 0;
	private int ContractSkill_3_lv = 0;
	private int ContractSkill_4_lv = 0;
	private int ContractSkill_5_lv = 0;
	private int ContractSkill_6_lv = 0;
	
	
	/// <summary>
	/// Display names written to PlayerPrefs on each reload and used in the shout text for each
	/// skill.
	/// </summary>
	private string Skill_0_name = "天击";
	private string Skill_1_name = "火拳";
	private string Skill_2_name = "火拳连击";
	private string Skill_3_name = "火拳重击";
	private string Skill_4_name = "狂龙怒吼";
	private string Skill_5_name = "龙炎之吐息";
	private string Skill_6_name = "龙炎之焚烧";
	private string Skill_0_tip;
	private string Skill_1_tip;
	private string Skill_2_tip;
	private string Skill_3_tip;
	private string Skill_4_tip;
	private string Skill_5_tip;
	private string Skill_6_tip;
	
	
	private string ContractSkill_0_name = "特性强化";
	private string ContractSkill_1_name = "生命强化";
	private string ContractSkill_2_name = "法力强化";
	private string ContractSkill_3_name = "物理攻击强化";
	private string ContractSkill_4_name = "魔法攻击强化";
	private string ContractSkill_5_name = "物理防御强化";
	private string ContractSkill_6_name = "魔法防御强化";
	private string ContractSkill_0_tip;
	private string ContractSkill_1_tip;
	private string ContractSkill_2_tip;
	private string ContractSkill_3_tip;
	private string ContractSkill_4_tip;
	private string ContractSkill_5_tip;
	private string ContractSkill_6_tip;
	
	
	/// <summary>
	/// Icon resource names published to PlayerPrefs for UI code to load.
	/// </summary>
	private string Skill_0_iconName = "icon_P2_S0";
	private string Skill_1_iconName = "icon_P2_S1";
	private string Skill_2_iconName = "icon_P2_S2";
	private string Skill_3_iconName = "icon_P2_S3";
	private string Skill_4_iconName = "icon_P2_S4";
	private string Skill_5_iconName = "icon_P2_S5";
	private string Skill_6_iconName = "icon_P2_S6";
	
	
	/// <summary>
	/// Contract icons 1-6 use shared names, while icon 0 is specific to this fighter.
	/// </summary>
	private string ContractSkill_0_iconName = "icon_P2_CS0";
	private string ContractSkill_1_iconName = "icon_P1-6_CS1";
	private string ContractSkill_2_iconName = "icon_P1-6_CS2";
	private string ContractSkill_3_iconName = "icon_P1-6_CS3";
	private string ContractSkill_4_iconName = "icon_P1-6_CS4";
	private string ContractSkill_5_iconName = "icon_P1-6_CS5";
	private string ContractSkill_6_iconName = "icon_P1-6_CS6";
	
/*************************************技能开启************************************/
	private bool Skill_1_on = false;
	/// <summary>
	/// One-shot requests. Scene 3 sets them from PlayerPrefs flags, and the attack block clears
	/// each one after it fires once.
	/// </summary>
	private bool Skill_2_on = false;
	private bool Skill_3_on = false;
	private bool Skill_4_on = false;
	
	//连续攻击
	private bool Sk_4_hitOn = false;
	/// <summary>
	/// The per-hit interval (0.2 s) and the total run time (0.6 s) of the skill-4 burst. Both
	/// return to zero when the burst ends.
	/// </summary>
	private float Sk_4_hitCd = 0.0f ;
	private float Sk_4_hitTimer = 0.0f ;
	
	private bool Skill_5_on = false;
	//连续攻击
	private bool Sk_5_hitOn = false;
	/// <summary>
	/// Skill 5's burst runs 0.4 s, so it lands about two hits at 0.2 s spacing.
	/// </summary>
	private float Sk_5_hitCd = 0.0f ;
	private float Sk_5_hitTimer = 0.0f ;
	
	private bool Skill_6_on = false;
	//连续攻击
	private bool Sk_6_hitOn = false;
	/// <summary>
	/// Skill 6's burst runs 0.6 s, about three hits.
	/// </summary>
	private float Sk_6_hitCd = 0.0f ;
	private float Sk_6_hitTimer = 0.0f ;
	
/************************************变身***********************/
	private bool State_on = false;	
	/// <summary>
	/// Seconds spent transformed. It ends the transformation at 60.
	/// </summary>
	private float State_timer = 0.0f ;
	
	/// <summary>
	/// Makes sure the transformation effect and shout play only once per transformation.
	/// </summary>
	private bool State_an_on = false;
/************************/
	private bool Hitting = false;
	/// <summary>
	/// Hitting lasts 0.5 s. While it is set, reloads do not replace the attack animation with an
	/// idle one, and hits taken do not play the hurt animation.
	/// </summary>
	private float Hitting_timer = 0.0f ;
	//攻击触发点
	public GameObject HitDian;
	/// <summary>
	/// Separate spawn point and fire effect for the transformed form.
	/// </summary>
	public GameObject HitDian_state;
	//攻击 特效
	public GameObject Hit_Fire;
	public GameObject Hit_Fire_state;
	//变身特效
	public GameObject Effect_State_obj;
	
	//攻击 特效
	public GameObject Hit_Effect_0123;
	/// <summary>
	/// Impact effects. 0123 is used for basic and skills 1-3, 4 for skill 4's burst, and 56 for
	/// skills 5 and 6.
	/// </summary>
	public GameObject Hit_Effect_4;
	public GameObject Hit_Effect_56;
	//攻击对象
	public GameObject Hit_obj;
	//攻击buff_obj
	public GameObject Hit_buff_obj;
	/// <summary>
	/// Buff id copied to Game.Warrior_Hit_buff. Start sets it to 2. Hit_buff_temp holds the 0..99
	/// roll tested against ContractSkill_0_lv.
	/// </summary>
	private int Hit_buff_num = 0;
	private int Hit_buff_temp = 0;
	//攻击发言
	public GameObject Say_Hit_obj;
	/// <summary>
	/// Small effect prefabs spawned at the character when it attacks or is hit.
	/// </summary>
	public GameObject Say_BeHit_obj;
	//强化与转生
	private int WarriorGaE = 0;
	/// <summary>
	/// Seconds since the power-up began. It is saved every fixed step, so it keeps counting across
	/// reloads and scenes until 1800.
	/// </summary>
	private float WarriorPowerUp_Timer = 0;
	/// <summary>
	/// Each PowerLv adds 20% to every stat through PowerUp. The count is reset to 0 when the timer
	/// expires.
	/// </summary>
	private int PowerLv = 0;
	private float PowerUp = 0;
	/// <summary>
	/// Clamped to 0..5. Each level adds 30% through Relife_up, so at most +150%.
	/// </summary>
	private int Relife = 0;
	private float Relife_up = 0;
	//被攻击特效
	private bool BeHitting = false;
	/// <summary>
	/// Times the 0.5 s hurt state set by Say_Behit.
	/// </summary>
	private float BeHit_timer = 0.0f ; 
	//战士发言
	/********************/
	private bool Say_Start_on = false;
	/// <summary>
	/// Shout lines rebuilt from Name on each reload, so a rename shows up after the next reload.
	/// </summary>
	private string Say_Sk0;
	private string Say_Sk1;
	private string Say_Sk2;
	private string Say_Sk3;
	private string Say_Sk4;
	private string Say_Sk5;
	private string Say_Sk6;
	private string Say_SkState;
	private string Say_0; //恭迎主人
	private string Say_1; //啊？鳞片又掉了
	private string Say_2; //好讨厌的尾巴啊……
	private string Say_3; //呜呜……又碰到角了
	private string Say_4; //主人，喜欢龙族吗？
	private string Say_5; //有点冷哦
	/// <summary>
	/// Indexed by 1..5 in the scene-0 chatter, so the array needs at least six entries.
	/// </summary>
	public GameObject[] Say_obj;
	/********************/
	private string Say_Be1; //哎呀！
	private string Say_Be2; //痛 痛 痛..
	private string Say_Be3; //啊...
	/********************/
	private float Say_timer = 0;
	/***************/
	
/************************************角色战斗特效-状态开启************************************/
	private bool buff_1_on = false;
	/// <summary>
	/// Status flags set by OnTriggerEnter2D from Game.Npc_Hit_buff ids 1..6.
	/// </summary>
	private bool buff_2_on = false;
	private bool buff_3_on = false;
	private bool buff_4_on = false;
	private bool buff_5_on = false;
	private bool buff_6_on = false;
	
	/// <summary>
	/// Duration timers. Each one resets to 0 when the same buff arrives again, so a repeat hit
	/// extends the 5 s duration.
	/// </summary>
	private float buff_1_timer1 = 0;
	private float buff_2_timer1 = 0;
	private float buff_3_timer1 = 0;
	private float buff_4_timer1 = 0;
	private float buff_5_timer1 = 0;
	private float buff_6_timer1 = 0;
	
	/// <summary>
	/// Tick timers for the once-per-second visual effect. They are not reset when a buff
	/// re-arrives.
	/// </summary>
	private float buff_1_timer2 = 0;
	private float buff_2_timer2 = 0;
	private float buff_3_timer2 = 0;
	private float buff_4_timer2 = 0;
	private float buff_5_timer2 = 0;
	private float buff_6_timer2 = 0;
	
	/// <summary>
	/// Set while buff 1 is on. In scene 1 it blocks the basic attack.
	/// </summary>
	private bool Frozen_on = false;
	/// <summary>
	/// Set while buff 5 is on. DefDown_temp becomes 0.5 and halves Def and Mdef at the next reload;
	/// AtkDown does the same for Atk and Matk through buff 6.
	/// </summary>
	private bool DefDown_on = false;
	private float DefDown_temp = 1;
	private bool AtkDown_on = false;
	private float AtkDown_temp = 1;
    
    
/***********************************************************战力************************************************/
    private int Power = 0;
    
    /****************************************刷新********************************/
	void LateUpdate () {
        
        // Level checks run at most about ten times a second. At most one level is gained per
        // check, so a large experience surplus levels up over several checks.
        ReTurnCD = ReTurnCD +Time.deltaTime ;
        if(ReTurnCD >= 0.1f)
        {
            ReTurnCD = 0 ;
        
        /***********************************等级检测******************************/          
        Lv =PlayerPrefs.GetInt("Warrior_P2_Lv",1);
        // Example: at Lv 3, 30*(27+1)+350 = 1190 experience is needed.
        NextExp = 30*(Lv*Lv*Lv+1)+350;
        // Level 100 is the cap, so experience keeps accumulating there without any effect.
        if(PlayerPrefs.GetInt("Warrior_P2_Exp",0) >= NextExp && Lv < 100)
        {
            //UI隐藏
            UI_all.Say_lvup_on = true;
            
            //回满
            Hp = HpMax;
            Mp = MpMax;
            PlayerPrefs.SetInt("Warrior_P2_Hp",Hp);
            PlayerPrefs.SetInt("Warrior_P2_Mp",Mp);
            
            Instantiate (Effect_lvup, transform.position, Quaternion.identity);
            // Subtracts only the cost of this level, so any extra experience carries over to the
            // next check.
            PlayerPrefs.SetInt("Warrior_P2_Exp",PlayerPrefs.GetInt("Warrior_P2_Exp",0)-NextExp);
            PlayerPrefs.SetInt("Warrior_P2_Lv",PlayerPrefs.GetInt("Warrior_P2_Lv",1)+1);
            // Forces a reload so the new level's stats are computed.
            ReTurn = true;
            UI_say.Say(Game.Color_Blue + Name + " 等级提升");
        }
        
        // The 0.01 offsets keep the division finite when HpMax is 0; then the ratio is 1. For
        // example, Hp 500 and HpMax 1000 give a half-width bar.
        Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((Hp+0.01f)/(HpMax+0.01f),0,1),1,1); 
        }
        
        /***********************************展示******************************/ 
        if(ReTurn)
        {
        // Cleared first, so anything inside that sets ReTurn again schedules another reload for
        // the next frame instead of looping here.
        ReTurn = false;
        
        icon_Name = "icon_Warrior_P2";
        
        // An empty saved name is treated as unset and gets the default name, so Name is never
        // empty after this.
        if(PlayerPrefs.GetString("Warrior_P2_Name",string.Empty) == string.Empty)
        {
            PlayerPrefs.SetString("Warrior_P2_Name","极龙魔女");
        }
        Name = PlayerPrefs.GetString("Warrior_P2_Name",string.Empty);
        
        Have = PlayerPrefs.GetInt("Warrior_P2_Have",0) ;
        
        Lv =PlayerPrefs.GetInt("Warrior_P2_Lv",1);
        Slv = PlayerPrefs.GetInt("Warrior_P2_Slv",0);
        // The large default combined with the clamp to HpMax below means a character with no saved
        // Hp starts at full health.
        Hp = PlayerPrefs.GetInt("Warrior_P2_Hp",999999999);
        Mp = PlayerPrefs.GetInt("Warrior_P2_Mp",999999999);
        
        Dead =PlayerPrefs.GetInt("Warrior_P2_Dead",0);
        
        /*************************/
        Skill_0_lv =PlayerPrefs.GetInt("Warrior_P2_Skill_0_lv",1);
        Skill_1_lv =PlayerPrefs.GetInt("Warrior_P2_Skill_1_lv",1);
        Skill_2_lv =PlayerPrefs.GetInt("Warrior_P2_Skill_2_lv",1);
        Skill_3_lv =PlayerPrefs.GetInt("Warrior_P2_Skill_3_lv",1);
        Skill_4_lv =PlayerPrefs.GetInt("Warrior_P2_Skill_4_lv",1);
        Skill_5_lv =PlayerPrefs.GetInt("Warrior_P2_Skill_5_lv",1);
        Skill_6_lv =PlayerPrefs.GetInt("Warrior_P2_Skill_6_lv",1);
        /*************/
        ContractSkill_0_lv= PlayerPrefs.GetInt("Warrior_P2_ContractSkill_0_lv",0);
        ContractSkill_1_lv= PlayerPrefs.GetInt("Warrior_P2_ContractSkill_1_lv",0);
        ContractSkill_2_lv= PlayerPrefs.GetInt("Warrior_P2_ContractSkill_2_lv",0);
        ContractSkill_3_lv= PlayerPrefs.GetInt("Warrior_P2_ContractSkill_3_lv",0);
        ContractSkill_4_lv= PlayerPrefs.GetInt("Warrior_P2_ContractSkill_4_lv",0);
        ContractSkill_5_lv= PlayerPrefs.GetInt("Warrior_P2_ContractSkill_5_lv",0);
        ContractSkill_6_lv= PlayerPrefs.GetInt("Warrior_P2_ContractSkill_6_lv",0);
        /******************************/
        WarriorGaE = PlayerPrefs.GetInt("Warrior_P2_WarriorGaE",0);
        WarriorPowerUp_Timer = PlayerPrefs.GetFloat("Warrior_P2_WarriorPowerUp_Timer",0);
        PowerLv = PlayerPrefs.GetInt("Warrior_P2_PowerLv",0);
        Relife = PlayerPrefs.GetInt("Warrior_P2_Relife",0);
        /******************************/
        Lv= Mathf.Clamp(Lv,1,100);
        Slv = Mathf.Clamp(Slv,0,3);
        Skill_0_lv= Mathf.Clamp(Skill_0_lv,1,100);
        Skill_1_lv= Mathf.Clamp(Skill_1_lv,1,100);
        Skill_2_lv= Mathf.Clamp(Skill_2_lv,1,100);
        Skill_3_lv= Mathf.Clamp(Skill_3_lv,1,100);
        Skill_4_lv= Mathf.Clamp(Skill_4_lv,1,100);
        Skill_5_lv= Mathf.Clamp(Skill_5_lv,1,100);
        Skill_6_lv= Mathf.Clamp(Skill_6_lv,1,100);
        ContractSkill_0_lv= Mathf.Clamp(ContractSkill_0_lv,0,100);
        ContractSkill_1_lv= Mathf.Clamp(ContractSkill_1_lv,0,100);
        ContractSkill_2_lv= Mathf.Clamp(ContractSkill_2_lv,0,100);
        ContractSkill_3_lv= Mathf.Clamp(ContractSkill_3_lv,0,100);
        ContractSkill_4_lv= Mathf.Clamp(ContractSkill_4_lv,0,100);
        ContractSkill_5_lv= Mathf.Clamp(ContractSkill_5_lv,0,100);
        ContractSkill_6_lv= Mathf.Clamp(ContractSkill_6_lv,0,100);
        Relife = Mathf.Clamp(Relife,0,5);
        // Relife 2 gives 0.6 (+60%); PowerLv 3 gives 0.6 (+60%).
        Relife_up = 0.3f*Relife;
        PowerUp = 0.2f*PowerLv;
        
        /***************************************/
        HpMax = Mathf.Clamp((int)((124600+240*Lv*(1+Slv*Slv))*(1+Relife_up)*(1+Game.HpMax_all)*(1+Game_Artifact.Artifact_Hp)*(1+PowerUp)*(1+ContractSkill_1_lv*0.02f)+Game_Artifact.Artifact_HpUp),0,999999999);
        MpMax = Mathf.Clamp((int)((2700+26*Lv*(1+Slv*Slv))*(1+Relife_up)*(1+Game.MpMax_all)*(1+Game_Artifact.Artifact_Mp)*(1+PowerUp)*(1+ContractSkill_2_lv*0.02f)+Game_Artifact.Artifact_MpUp),0,999999999);
        // Atk and Matk also use AtkDown_temp, and Def and Mdef use DefDown_temp, so a 0.5 debuff
        // halves the scaled part but not the flat artifact addition.
        Atk = Mathf.Clamp((int)((34+7*Lv*(1+Slv*Slv))*(1+Relife_up)*(1+Game.Atk_all)*(1+Game_Artifact.Artifact_Atk)*(1+PowerUp)*(1+ContractSkill_3_lv*0.02f)*AtkDown_temp+Game_Artifact.Artifact_AtkUp),0,999999999);
        Matk = Mathf.Clamp((int)((120+18*Lv*(1+Slv*Slv))*(1+Relife_up)*(1+Game.Matk_all)*(1+Game_Artifact.Artifact_Matk)*(1+PowerUp)*(1+ContractSkill_4_lv*0.02f)*AtkDown_temp+Game_Artifact.Artifact_MatkUp),0,999999999);
        
        Def = Mathf.Clamp((int)((6+12*Lv*(1+Slv*Slv))*(1+Relife_up)*(1+Game.Def_all)*(1+Game_Artifact.Artifact_Def)*(1+PowerUp)*(1+ContractSkill_5_lv*0.02f)*DefDown_temp+Game_Artifact.Artifact_DefUp),0,999999999);
        Mdef = Mathf.Clamp((int)((6+13*Lv*(1+Slv*Slv))*(1+Relife_up)*(1+Game.Mdef_all)*(1+Game_Artifact.Artifact_Mdef)*(1+PowerUp)*(1+ContractSkill_6_lv*0.02f)*DefDown_temp+Game_Artifact.Artifact_MdefUp),0,999999999);
        // Recomputed here only, so it follows Lv on each reload.
        Lv_Def = 1 - 50*Lv /(50*Lv + Game.Lv_Def_Rate);
        
        // A combined rating: a tenth of each pool plus half of each attack and defence stat. It is
        // published as a string.
        Power = Mathf.Clamp((int)(HpMax/10f + MpMax/10f + Atk/2f + Matk/2f + Def/2f + Mdef/2f),0,999999999);
        /************************************************/
        //Hp刷新
        Hp= Mathf.Clamp(Hp,0,HpMax);
        Mp= Mathf.Clamp(Mp,0,MpMax);
        
        HitCd = 3f;
        Hitrate = 80;
        // Crit comes from the shared Game value, while Hitrate is fixed at 80; both are copied to
        // Game before each attack.
        Crit = (int)Game.Crit_all;
        // Example at Matk 1000 and skill level 1: 1.1*1000 = 1100 for the basic hit and 1.76*1000
        // = 1760 for skill 1.
        Sk_0_Attack = (long)Mathf.Clamp((long)(Matk*(1+Skill_0_lv*0.1f)), 0 ,Game.ValueMax) ;
        Sk_1_Attack = (long)Mathf.Clamp((long)(Matk*(1.6f+Skill_1_lv*0.16f)), 0 ,Game.ValueMax) ;
        Sk_2_Attack = (long)Mathf.Clamp((long)(Matk*(2+Skill_2_lv*0.2f)), 0 ,Game.ValueMax) ;
        Sk_3_Attack = (long)Mathf.Clamp((long)(Matk*(2.8+Skill_3_lv*0.28f)), 0 ,Game.ValueMax) ;
        /**/
        Sk_4_Attack = (long)Mathf.Clamp((long)((Matk*(0.8+Skill_1_lv*0.08f))/(double)3) , 0 ,Game.ValueMax) ;
        Sk_5_Attack = (long)Mathf.Clamp((long)((Matk*(3.5+Skill_2_lv*0.35f))/(double)2) , 0 ,Game.ValueMax) ;
        Sk_6_Attack = (long)Mathf.Clamp((long)((Matk*(4.2+Skill_3_lv*0.42f))/(double)3) , 0 ,Game.ValueMax) ;
        
        // The skill level and Game.CDhit_all together reduce the cooldown in percent. Skill 1 at
        // level 10 with no global bonus gives 6-6*0.1 = 5.4 s, never below 0.1 s.
        Sk_0_Cd = Mathf.Clamp(3-3*(Skill_0_lv*0.01f+Game.CDhit_all/100),0.1f,3); 
        Sk_1_Cd = Mathf.Clamp(6-6*(Skill_1_lv*0.01f+Game.CDhit_all/100),0.1f,6); 
        Sk_2_Cd = Mathf.Clamp(9-9*(Skill_2_lv*0.01f+Game.CDhit_all/100),0.1f,9); 
        Sk_3_Cd = Mathf.Clamp(14-14*(Skill_3_lv*0.01f+Game.CDhit_all/100),0.1f,14); 
        /**/
        Sk_4_Cd = Mathf.Clamp(9-9*(Skill_1_lv*0.01f+Game.CDhit_all/100),0.1f,9); 
        Sk_5_Cd = Mathf.Clamp(12-12*(Skill_2_lv*0.01f+Game.CDhit_all/100),0.1f,12); 
        Sk_6_Cd = Mathf.Clamp(18-18*(Skill_3_lv*0.01f+Game.CDhit_all/100),0.1f,18); 
        
        // Cost grows 10% per level from a base; skill 1 at level 1 costs 80*1.1 = 88.
        Sk_1_Mp = (int)(80*(1+0.1f*Skill_1_lv));
        Sk_2_Mp = (int)(95*(1+0.1f*Skill_2_lv));
        Sk_3_Mp = (int)(108*(1+0.1f*Skill_3_lv));
        Sk_4_Mp = (int)(120*(1+0.1f*Skill_1_lv));
        Sk_5_Mp = (int)(150*(1+0.1f*Skill_2_lv));
        Sk_6_Mp = (int)(180*(1+0.1f*Skill_3_lv));
        /*********/
        Skill_0_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_0_Attack + Game.Color_Grey + " 魔法攻击力伤害";
        Skill_1_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_1_Attack + Game.Color_Grey + " 魔法攻击力伤害";
        Skill_2_tip = Game.Color_Grey + "对两个目标造成 " + Game.Color_Yellow + Sk_2_Attack + Game.Color_Grey + " 魔法攻击力伤害";
        Skill_3_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_3_Attack + Game.Color_Grey + " 魔法攻击力伤害";
        Skill_4_tip = Game.Color_Grey + "对全体目标持续造成每击 " + Game.Color_Yellow + Sk_4_Attack + Game.Color_Grey + " 魔法攻击力伤害";
        Skill_5_tip = Game.Color_Grey + "对两个目标持续造成每击 " + Game.Color_Yellow + Sk_5_Attack + Game.Color_Grey + " 魔法攻击力伤害";
        Skill_6_tip = Game.Color_Grey + "对单体目标持续造成每击 " + Game.Color_Yellow + Sk_6_Attack + Game.Color_Grey + " 魔法攻击力伤害";
        /*****/
        ContractSkill_0_tip = Game.Color_Grey + "提高 " + Game.Color_Green + (ContractSkill_0_lv*0.01f*100).ToString("0") + "%" + Game.Color_Grey + " 几率攻击造成燃烧效果";
        ContractSkill_1_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_1_lv*0.02f*100).ToString("0") + "%" + Game.Color_Grey + " 生命";
        ContractSkill_2_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_2_lv*0.02f*100).ToString("0") + "%" + Game.Color_Grey + " 法力";
        ContractSkill_3_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_3_lv*0.02f*100).ToString("0") + "%" + Game.Color_Grey + " 物攻";
        ContractSkill_4_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_4_lv*0.02f*100).ToString("0") + "%" + Game.Color_Grey + " 魔攻";
        ContractSkill_5_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_5_lv*0.02f*100).ToString("0") + "%" + Game.Color_Grey + " 物防";
        ContractSkill_6_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_6_lv*0.02f*100).ToString("0") + "%" + Game.Color_Grey + " 魔防";
        
        // Publishing these keys is how other scripts read this fighter's level-derived values.
        PlayerPrefs.SetInt("Warrior_P2_Hp",Hp);
        PlayerPrefs.SetInt("Warrior_P2_Mp",Mp);
        PlayerPrefs.SetInt("Warrior_P2_Skill_0_lv",Skill_0_lv);
        PlayerPrefs.SetInt("Warrior_P2_Skill_1_lv",Skill_1_lv);
        PlayerPrefs.SetInt("Warrior_P2_Skill_2_lv",Skill_2_lv);
        PlayerPrefs.SetInt("Warrior_P2_Skill_3_lv",Skill_3_lv);
        /**/
        Skill_4_lv = Skill_1_lv;
        Skill_5_lv = Skill_2_lv;
        Skill_6_lv = Skill_3_lv;
        PlayerPrefs.SetInt("Warrior_P2_Skill_4_lv",Skill_4_lv);
        PlayerPrefs.SetInt("Warrior_P2_Skill_5_lv",Skill_5_lv);
        PlayerPrefs.SetInt("Warrior_P2_Skill_6_lv",Skill_6_lv);
        
        PlayerPrefs.SetInt("Warrior_P2_Skill_1_Mp",Sk_1_Mp);
        PlayerPrefs.SetInt("Warrior_P2_Skill_2_Mp",Sk_2_Mp);
        PlayerPrefs.SetInt("Warrior_P2_Skill_3_Mp",Sk_3_Mp);
        PlayerPrefs.SetInt("Warrior_P2_Skill_4_Mp",Sk_4_Mp);
        PlayerPrefs.SetInt("Warrior_P2_Skill_5_Mp",Sk_5_Mp);
        PlayerPrefs.SetInt("Warrior_P2_Skill_6_Mp",Sk_6_Mp);
        
        PlayerPrefs.SetFloat("Warrior_P2_Skill_1_Cd",Sk_1_Cd);
        PlayerPrefs.SetFloat("Warrior_P2_Skill_2_Cd",Sk_2_Cd);
        PlayerPrefs.SetFloat("Warrior_P2_Skill_3_Cd",Sk_3_Cd);
        PlayerPrefs.SetFloat("Warrior_P2_Skill_4_Cd",Sk_4_Cd);
        PlayerPrefs.SetFloat("Warrior_P2_Skill_5_Cd",Sk_5_Cd);
        PlayerPrefs.SetFloat("Warrior_P2_Skill_6_Cd",Sk_6_Cd);
        
        /*************************/
        PlayerPrefs.SetInt("Warrior_P2_ContractSkill_0_lv",ContractSkill_0_lv);
        PlayerPrefs.SetInt("Warrior_P2_ContractSkill_1_lv",ContractSkill_1_lv);
        PlayerPrefs.SetInt("Warrior_P2_ContractSkill_2_lv",ContractSkill_2_lv);
        PlayerPrefs.SetInt("Warrior_P2_ContractSkill_3_lv",ContractSkill_3_lv);
        PlayerPrefs.SetInt("Warrior_P2_ContractSkill_4_lv",ContractSkill_4_lv);
        PlayerPrefs.SetInt("Warrior_P2_ContractSkill_5_lv",ContractSkill_5_lv);
        PlayerPrefs.SetInt("Warrior_P2_ContractSkill_6_lv",ContractSkill_6_lv);
        
        
        PlayerPrefs.SetInt("Warrior_P2_WarriorGaE",WarriorGaE);
        PlayerPrefs.SetFloat("Warrior_P2_WarriorPowerUp_Timer",WarriorPowerUp_Timer);
        PlayerPrefs.SetInt("Warrior_P2_PowerLv",PowerLv);
        PlayerPrefs.SetInt("Warrior_P2_Relife",Relife);
        
        
        
        
        
        // Saves the final stats for other scripts to read.
        PlayerPrefs.SetInt("Warrior_P2_HpMax",HpMax);
        PlayerPrefs.SetInt("Warrior_P2_MpMax",MpMax);
        PlayerPrefs.SetInt("Warrior_P2_Atk",Atk);
        PlayerPrefs.SetInt("Warrior_P2_Matk",Matk);
        PlayerPrefs.SetInt("Warrior_P2_Def",Def);
        PlayerPrefs.SetInt("Warrior_P2_Mdef",Mdef);
        /**/
        PlayerPrefs.SetString("Warrior_P2_Power",Power.ToString());
        /**/
        PlayerPrefs.SetString("Warrior_P2_Skill_0_iconName",Skill_0_iconName);
        
        PlayerPrefs.SetString("Warrior_P2_Skill_1_iconName",Skill_1_iconName);
        PlayerPrefs.SetString("Warrior_P2_Skill_2_iconName",Skill_2_iconName);
        PlayerPrefs.SetString("Warrior_P2_Skill_3_iconName",Skill_3_iconName);
        PlayerPrefs.SetString("Warrior_P2_Skill_4_iconName",Skill_4_iconName);
        PlayerPrefs.SetString("Warrior_P2_Skill_5_iconName",Skill_5_iconName);
        PlayerPrefs.SetString("Warrior_P2_Skill_6_iconName",Skill_6_iconName);
        
        
        
        // The names, tips and icons are rewritten on every reload, so changes to the field values
        // take effect at the next reload.
        PlayerPrefs.SetString("Warrior_P2_Skill_0_name",Skill_0_name);
        PlayerPrefs.SetString("Warrior_P2_Skill_1_name",Skill_1_name);
        PlayerPrefs.SetString("Warrior_P2_Skill_2_name",Skill_2_name);
        PlayerPrefs.SetString("Warrior_P2_Skill_3_name",Skill_3_name);
        PlayerPrefs.SetString("Warrior_P2_Skill_4_name",Skill_4_name);
        PlayerPrefs.SetString("Warrior_P2_Skill_5_name",Skill_5_name);
        PlayerPrefs.SetString("Warrior_P2_Skill_6_name",Skill_6_name);
        
        
        PlayerPrefs.SetString("Warrior_P2_Skill_0_tip",Skill_0_tip);
        PlayerPrefs.SetString("Warrior_P2_Skill_1_tip",Skill_1_tip);
        PlayerPrefs.SetString("Warrior_P2_Skill_2_tip",Skill_2_tip);
        PlayerPrefs.SetString("Warrior_P2_Skill_3_tip",Skill_3_tip);
        PlayerPrefs.SetString("Warrior_P2_Skill_4_tip",Skill_4_tip);
        PlayerPrefs.SetString("Warrior_P2_Skill_5_tip",Skill_5_tip);
        PlayerPrefs.SetString("Warrior_P2_Skill_6_tip",Skill_6_tip);
        
        /**************/
        
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_0_iconName",ContractSkill_0_iconName);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_1_iconName",ContractSkill_1_iconName);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_2_iconName",ContractSkill_2_iconName);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_3_iconName",ContractSkill_3_iconName);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_4_iconName",ContractSkill_4_iconName);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_5_iconName",ContractSkill_5_iconName);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_6_iconName",ContractSkill_6_iconName);
        
        
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_0_name",ContractSkill_0_name);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_1_name",ContractSkill_1_name);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_2_name",ContractSkill_2_name);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_3_name",ContractSkill_3_name);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_4_name",ContractSkill_4_name);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_5_name",ContractSkill_5_name);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_6_name",ContractSkill_6_name);
        
        
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_0_tip",ContractSkill_0_tip);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_1_tip",ContractSkill_1_tip);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_2_tip",ContractSkill_2_tip);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_3_tip",ContractSkill_3_tip);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_4_tip",ContractSkill_4_tip);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_5_tip",ContractSkill_5_tip);
        PlayerPrefs.SetString("Warrior_P2_ContractSkill_6_tip",ContractSkill_6_tip);
        /**********/
        Say_0= Game.Color_White + Name + "：" + Game.Color_Grey + "恭迎主人";
        Say_1= Game.Color_White + Name + "：" + Game.Color_Grey + "啊？鳞片又掉了";
        Say_2= Game.Color_White + Name + "：" + Game.Color_Grey + "好讨厌的尾巴啊……";
        Say_3= Game.Color_White + Name + "：" + Game.Color_Grey + "呜呜……又碰到角了";
        // Includes the player's name from Player.Name at reload time.
        Say_4= Game.Color_White + Name + "：" + Game.Color_Grey + Player.Name + "主人，喜欢龙族吗？";
        Say_5= Game.Color_White + Name + "：" + Game.Color_Grey + "有点冷哦";
        /**********/
        Say_Sk0 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_0_name + "！";
        Say_Sk1 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_1_name + "！";
        Say_Sk2 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_2_name + "！";
        Say_Sk3 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_3_name + "！";
        Say_Sk4 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_4_name + "！";
        Say_Sk5 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_5_name + "！";
        Say_Sk6 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_6_name + "！";
        Say_SkState = Game.Color_White + Name + "：" + Game.Color_Red + "烈焰环绕我吧！";
        /**************/
        Say_Be1 = Game.Color_White + Name + "：" + Game.Color_Grey + "哎呀！";
        Say_Be2 = Game.Color_White + Name + "：" + Game.Color_Grey + "痛 痛 痛..";
        Say_Be3 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊...";
        /**************/
        //战士Say
        if(Have == 1 && Dead == 0 && !Say_Start_on)
        {
            // Say_Start_on is per instance and never cleared here, so the greeting plays once per
            // object lifetime.
            Say_Start_on = true;
            UI_say.Say(Say_0);
        }
        
        // && binds tighter than ||, so the name and HP bar show in scene 1 only when this is
        // warrior 2, and in scene 3 always.
        if (Game.Scene_Num == 1 && Game.WarriorNum == 2 || Game.Scene_Num == 3 )
        {
            Name_Text.SetActive(true);
            Hp_Bar_all.SetActive(true);
            Slv_Effect_AN.Play ("Slv" + Slv);
            // Slv is already clamped to 0..3, so one case always matches: white, blue, yellow or
            // red.
            switch (Slv)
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
            // Example label: "Lv.12 " followed by the name.
            Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;
            
        }
        else
        {
            Name_Text.SetActive(false);
            Hp_Bar_all.SetActive(false);
            Slv_Effect_AN.Play ("Slv0");
        }

        // Placement and animation are refreshed only during a reload, not every frame.
        switch (Game.Scene_Num)
        {
            case 0:
                // Scene 0 places the character at its fixed spot.
                transform.position = Game.Main_Warrior_P2_Csys;

                /**/
                if (Have == 0)
                {
                    Warrior_AN.Play("Down");
                }
                // An unowned character lies in "Down". An owned one stands if alive, or lies down
                // if dead.
                if (Have == 1)
                {
                    if (Dead == 0)
                    {
                        Warrior_AN.Play("Stand");
                    }
                    if (Dead == 1)
                    {
                        Warrior_AN.Play("Down");
                        /* */
                        if (Game.WarriorNum == 2)
                        {
                            // A dead character cannot stay selected as warrior 2, so the selection
                            // is cleared.
                            Game.WarriorNum = 0;
                        }
                    }
                    // Clears the attack timer so the next battle starts from zero.
                    HitCd_temp = 0;
                }

                break;

            case 1:
                // When not selected in scene 1, the character is moved to the off-screen position.
                if (Game.WarriorNum != 2)
                {
                    transform.position = Game.null_Csys;
                }
                if (Game.WarriorNum == 2)
                {
                    // Does not replace an attack or hurt animation still in progress with "Wait".
                    if (Dead == 0 && !Hitting && !BeHitting)
                    {
                        Warrior_AN.Play("Wait");
                    }

                    transform.position = Game.FB_0_Warrior_Csys;
                }

                break;

            case 3:
                // The idle animation depends on whether the character is transformed.
                if (Dead == 0 && !Hitting && !BeHitting)
                {
                    if (!State_on)
                    {
                        Warrior_AN.Play("Wait");
                    }
                    if (State_on)
                    {
                        Warrior_AN.Play("State_Wait");
                    }
                }

                transform.position = Game.FB_1_6_Warrior_Csys;

                break;


            // Any other scene hides the character by moving it to Game.null_Csys.
            default:
                transform.position = Game.null_Csys;

                break;

        }
        }
    }

    /// <summary>
    /// Time.deltaTime here is the fixed step, so every timer below counts in game seconds at the
    /// physics rate. The scene switch runs first; the hit, hurt, regeneration, power-up and buff
    /// timers after it run in every scene.
    /// </summary>
    void FixedUpdate()
    {
        
        switch (Game.Scene_Num)
        {
            case 0:
                // Leaving combat ends any transformation and clears its saved flag, so scene 3
                // starts untransformed.
                State_on = false;
                State_timer = 0;
                PlayerPrefs.SetInt("Warrior_P2_State_on", 0);
                /*********/
                if (Have == 1 && Dead == 0)
                {
                    // Only an owned and living character chats.
                    Say_timer = Say_timer + Time.deltaTime;
                    // The threshold scales with Time.timeScale because deltaTime does too, which
                    // keeps the interval about 30 unscaled seconds.
                    if (Say_timer >= 30 * Time.timeScale)
                    {
                        Say_timer = Random.Range(-10, 0);
                        // The integer range excludes 6, so n is 1..5. It picks both the line and
                        // the matching Say_obj entry.
                        int n = Random.Range(1, 6);
                        switch (n) 
                        {
                            case 1: UI_say.Say (Say_1); break;
                            case 2: UI_say.Say (Say_2); break;
                            case 3: UI_say.Say (Say_3); break;
                            case 4: UI_say.Say (Say_4); break;
                            case 5: UI_say.Say (Say_5); break;
                        }
                        Instantiate (Say_obj [n], transform.position, Quaternion.identity);
                    }
                }

                break;
            case 1:
                // Scene 1 acts only when this is the selected warrior.
                if (Game.WarriorNum == 2)
                {
                    if (Dead == 0)
                    {
                        // Each step while alive, this publishes that a warrior is active.
                        Game.Warrior_on = true;
                        Game.WarriorNum = 2;

                        // Attacks only when Game reports a target in slot 1.
                        if (Game.Tag1_Num != 0)
                        {
                            HitCd_temp = HitCd_temp + Time.deltaTime;
                            // Frozen or mid-attack states delay the attack. The timer keeps
                            // growing, so the attack fires as soon as the state clears.
                            if (HitCd_temp >= HitCd && Hitting == false && Frozen_on == false)
                            {
                                // With HitCd 3 the head start is 0 to about 2 s, so the next
                                // attack comes 1 to 3 s later.
                                HitCd_temp = Random.Range(0, 1000) / 1500f * HitCd;

                                Warrior_AN.Play("Hit");
                                Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                                Hitting = true;

                                // 0..99 tested with <= 3 is 4 values, so the skill shout plays on
                                // 4% of basic attacks.
                                int i = Random.Range(0, 100);
                                if (i <= 3)
                                {
                                    UI_say.Say(Say_Sk0);
                                }


                                // Shared accuracy and crit for the receiver to read; they must be
                                // set before the hit object is created.
                                Game.Warrior_Hitrate_temp = Hitrate;
                                Game.Warrior_Crit_temp = Crit;
                                // The template's tag and Hit_obj fields are set just before
                                // Instantiate, so the clone carries this attack's damage and
                                // effect id.
                                Hit_obj.tag = Game.Warrior_HitTag;
                                Hit_obj.GetComponent<Hit_obj>().Type = 2;
                                Hit_obj.GetComponent<Hit_obj>().Value = Sk_0_Attack;
                                Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;
                                Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                                Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
                                Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                // Roll 0..99 against 100 minus the contract level: level 0 needs
                                // 100 and never procs, level 10 procs on 90..99 (10%), and level
                                // 100 always procs.
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                                }

                            }
                        }
                    }
                    // Death check for scene 1. It persists the state, zeroes the pools and forces
                    // a reload so the display switches.
                    if (Hp <= 0 && Dead == 0)
                    {
                        Game.Warrior_on = false;
                        Dead = 1;
                        PlayerPrefs.SetInt("Warrior_P2_Dead", 1);
                        UI_say.Say(Game.Color_Red + Name + " 已阵亡");
                        
                        Warrior_AN.Play ("Dead");
                        /*************/
                        Hp = 0;
                        Mp = 0;
                        PlayerPrefs.SetInt("Warrior_P2_Hp", Hp);
                        PlayerPrefs.SetInt("Warrior_P2_Mp", Mp);
                        ReTurn = true;
                    }
                }

                break;
            case 3:

                //变身
                switch (PlayerPrefs.GetInt("Warrior_P2_State_on",0))
                {
                    // Transformation comes from a PlayerPrefs flag set elsewhere; this code only
                    // reads it here and clears it on expiry or death.
                    case 0: State_on = false;
                        break;
                    case 1: State_on = true;
                        break;
                }


                // Publishes the attack state for other scripts each step.
                if (Hitting)
                {
                    PlayerPrefs.SetInt("Warrior_P2_Hitting", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("Warrior_P2_Hitting", 0);
                }
                
                // Publishes the frozen state through PlayerPrefs.
                if(Frozen_on)
                {
                    PlayerPrefs.SetInt("Warrior_P2_Frozen_on",1);
                }
                else
                {
                    PlayerPrefs.SetInt("Warrior_P2_Frozen_on",0);
                }

                /*******/
                if (PlayerPrefs.GetInt("Warrior_P2_Skill_1_on", 0) == 1)
                {
                    // Each request flag is cleared as soon as it is read, so one write to
                    // PlayerPrefs fires the skill only once.
                    Skill_1_on = true;
                    PlayerPrefs.SetInt("Warrior_P2_Skill_1_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P2_Skill_2_on", 0) == 1)
                {
                    Skill_2_on = true;
                    PlayerPrefs.SetInt("Warrior_P2_Skill_2_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P2_Skill_3_on", 0) == 1)
                {
                    Skill_3_on = true;
                    PlayerPrefs.SetInt("Warrior_P2_Skill_3_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P2_Skill_4_on", 0) == 1)
                {
                    Skill_4_on = true;
                    PlayerPrefs.SetInt("Warrior_P2_Skill_4_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P2_Skill_5_on", 0) == 1)
                {
                    Skill_5_on = true;
                    PlayerPrefs.SetInt("Warrior_P2_Skill_5_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P2_Skill_6_on", 0) == 1)
                {
                    Skill_6_on = true;
                    PlayerPrefs.SetInt("Warrior_P2_Skill_6_on", 0);
                }
                /*******/
                if (Dead == 0)
                {
                    // Refreshed every step so the shared Game values match this fighter even
                    // without an attack.
                    Game.Warrior_Hitrate_temp = Hitrate;
                    Game.Warrior_Crit_temp = Crit;
                    /*****/
                    if (Game.Tag1_Num != 0)
                    {
                        HitCd_temp = HitCd_temp + Time.deltaTime;
                        // The scene-3 basic attack uses the same timer and random head start as
                        // scene 1, but its animation, spawn point and fire effect depend on
                        // State_on.
                        if (HitCd_temp >= HitCd && Hitting == false)
                        {
                            HitCd_temp = Random.Range(0, 1000) / 1500f * HitCd;

                            if (State_on == false)
                            {
                                Warrior_AN.Play("Hit");

                                Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
                            }
                            if (State_on == true)
                            {
                                Warrior_AN.Play("State_Hit");

                                Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
                            }
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

                            // 4% chance of the shout, as in scene 1.
                            int i = Random.Range(0, 100);
                            if (i <= 3)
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
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                            /**/
                            Hit_buff_temp = Random.Range(0, 100);
                            // Same proc rule as in scene 1: the chance in percent equals
                            // ContractSkill_0_lv.
                            if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }

                        if (Skill_1_on == true)
                        {
                            //这里是狂暴一击技能
                            Warrior_AN.Play("Hit");

                            // Skill 1 deals one Sk_1_Attack hit on the slot-1 target.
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
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                            /**/
                            Hit_buff_temp = Random.Range(0, 100);
                            if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        // Skill 2 hits slot 1 and also slot 2 if Game reports a second target.
                        // Each target rolls its own buff chance.
                        if (Skill_2_on == true)
                        {
                            //这里是两下攻击技能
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
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                            /**/
                            Hit_buff_temp = Random.Range(0, 100);
                            if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                            // The template still holds Sk_2_Attack, so the second clone deals the
                            // same damage.
                            if (Game.Tag2_Num != 0)
                            {
                                Instantiate(Hit_obj, Game.Tag2_Csys, Quaternion.identity);
                                Instantiate(Hit_Effect_0123, Game.Tag2_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Tag2_Csys, Quaternion.identity);
                                }
                            }
                        }
                        // Skill 3 is a single heavy hit on slot 1.
                        if (Skill_3_on == true)
                        {
                            //这里是重击技能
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
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                            /**/
                            Hit_buff_temp = Random.Range(0, 100);
                            if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        // Skills 4-6 only start a burst here. The damage comes from the timed
                        // blocks below.
                        if (Skill_4_on == true)
                        {
                            //这里是变身狂暴一击技能
                            Warrior_AN.Play("State_Hit");

                            UI_say.Say(Say_Sk4);
                            Skill_4_on = false;

                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;

                            // Starts skill 4's burst, which runs 0.6 s.
                            Sk_4_hitOn = true;

                            // Sets a static flag on ShakeCamera for the impact.
                            ShakeCamera.Zhendong = true;
                        }
                        if (Skill_5_on == true)
                        {
                            //这里是变身两下攻击技能
                            Warrior_AN.Play("State_Hit");

                            UI_say.Say(Say_Sk5);
                            Skill_5_on = false;

                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;

                            Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);

                            Sk_5_hitOn = true;

                            ShakeCamera.Zhendong = true;
                        }
                        if (Skill_6_on == true)
                        {
                            //这里是变身重击技能
                            Warrior_AN.Play("State_Hit");

                            UI_say.Say(Say_Sk6);
                            Skill_6_on = false;

                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;

                            Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);

                            Sk_6_hitOn = true;

                            ShakeCamera.Zhendong = true;
                        }
                    }
                    //技能连续攻击
                    if (Sk_4_hitOn == true)
                    {
                        // The burst code is outside the target check, so a running burst finishes
                        // even if slot 1 empties.
                        Sk_4_hitCd = Sk_4_hitCd + Time.deltaTime;
                        // At the default fixed step of 0.02 s, hits land at about 0.2, 0.4 and 0.6
                        // s, three in all, matching the division by 3.
                        if (Sk_4_hitCd >= 0.2f)
                        {
                            Sk_4_hitCd = 0;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type = 2;
                            Hit_obj.GetComponent<Hit_obj>().Value = Sk_4_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 3;

                            Instantiate(Hit_Effect_4, HitDian_state.transform.position, Quaternion.identity);


                            // Skill 4 hits every NPC slot whose position flag is set, up to five.
                            // Each hit rolls its own buff chance.
                            if (Game.Npc_1_Csys_on == true)
                            {
                                Instantiate(Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Npc_1_Csys, Quaternion.identity);
                                }
                            }
                            if (Game.Npc_2_Csys_on == true)
                            {
                                Instantiate(Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Npc_2_Csys, Quaternion.identity);
                                }
                            }
                            if (Game.Npc_3_Csys_on == true)
                            {
                                Instantiate(Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Npc_3_Csys, Quaternion.identity);
                                }
                            }
                            if (Game.Npc_4_Csys_on == true)
                            {
                                Instantiate(Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Npc_4_Csys, Quaternion.identity);
                                }
                            }
                            if (Game.Npc_5_Csys_on == true)
                            {
                                Instantiate(Hit_obj, Game.Npc_5_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Npc_5_Csys, Quaternion.identity);
                                }
                            }

                        }
                        // Because the interval check runs first in the same step, the hit at the
                        // end of the burst still lands before the burst stops.
                        Sk_4_hitTimer = Sk_4_hitTimer + Time.deltaTime;
                        if (Sk_4_hitTimer >= 0.6f)
                        {
                            Sk_4_hitCd = 0;
                            Sk_4_hitTimer = 0;
                            Sk_4_hitOn = false;
                        }
                    }
                    if (Sk_5_hitOn == true)
                    {
                        // Skill 5 strikes slot 1 and, if present, slot 2, twice in its 0.4 s
                        // burst.
                        Sk_5_hitCd = Sk_5_hitCd + Time.deltaTime;
                        if (Sk_5_hitCd >= 0.2f)
                        {
                            Sk_5_hitCd = 0;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type = 2;
                            Hit_obj.GetComponent<Hit_obj>().Value = Sk_5_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 3;


                            //这里如果是2个目标就要换坐标
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            /**/
                            Hit_buff_temp = Random.Range(0, 100);
                            if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }

                            // Only this second-target branch spawns Hit_Effect_56.
                            if (Game.Tag2_Num != 0)
                            {
                                Instantiate(Hit_obj, Game.Tag2_Csys, Quaternion.identity);
                                Instantiate(Hit_Effect_56, Game.Tag2_Csys, Quaternion.identity);
                                /**/
                                Hit_buff_temp = Random.Range(0, 100);
                                if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Tag2_Csys, Quaternion.identity);
                                }
                            }
                        }
                        Sk_5_hitTimer = Sk_5_hitTimer + Time.deltaTime;
                        // 0.4 s allows two 0.2 s hits, matching the division by 2 in Sk_5_Attack.
                        if (Sk_5_hitTimer >= 0.4f)
                        {
                            Sk_5_hitCd = 0;
                            Sk_5_hitTimer = 0;
                            Sk_5_hitOn = false;
                        }
                    }
                    if (Sk_6_hitOn == true)
                    {
                        // Skill 6 strikes slot 1 about three times over 0.6 s, each hit
                        // Sk_6_Attack.
                        Sk_6_hitCd = Sk_6_hitCd + Time.deltaTime;
                        if (Sk_6_hitCd >= 0.2f)
                        {
                            Sk_6_hitCd = 0;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type = 2;
                            Hit_obj.GetComponent<Hit_obj>().Value = Sk_6_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 3;

                            Instantiate(Hit_Effect_56, Game.Tag1_Csys, Quaternion.identity);

                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            /**/
                            Hit_buff_temp = Random.Range(0, 100);
                            if (Hit_buff_temp >= (100 - ContractSkill_0_lv))
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        Sk_6_hitTimer = Sk_6_hitTimer + Time.deltaTime;
                        if (Sk_6_hitTimer >= 0.6f)
                        {
                            Sk_6_hitCd = 0;
                            Sk_6_hitTimer = 0;
                            Sk_6_hitOn = false;
                        }
                    }
                    /**********************************变身特效*******************************/

                    if (State_on == true)
                    {
                        // Runs once per transformation: the effect, the shout and the idle pose
                        // unless an attack is playing.
                        if (State_an_on == false)
                        {
                            State_an_on = true;
                            Instantiate(Effect_State_obj, transform.position, Quaternion.identity);
                            UI_say.Say(Say_SkState);

                            if (Hitting == false)
                            {
                                Warrior_AN.Play("State_Wait");
                            }
                        }
                        //变身计时器
                        State_timer = State_timer + Time.deltaTime;
                        
                        // After 60 s the transformation ends and the saved flag is cleared, so the
                        // next read of the flag keeps it off.
                        if (State_timer >= 60)
                        {
                            if (Hitting == false)
                            {
                                Warrior_AN.Play("Wait");
                            }
                            State_timer = 0;
                            State_on = false;
                            State_an_on = false;
                            PlayerPrefs.SetInt("Warrior_P2_State_on", 0);
                        }
                    }
                }
                if (Hp <= 0 && Dead == 0)
                {
                    // Scene 3 death also sets Game.Dead_on and clears the saved transformation.
                    Dead = 1;
                    PlayerPrefs.SetInt("Warrior_P2_Dead", 1);
                    UI_say.Say(Game.Color_Red + Name + " 已阵亡");
                    
                    Warrior_AN.Play ("Dead");
                    /*************/
                    Hp = 0;
                    Mp = 0;
                    PlayerPrefs.SetInt("Warrior_P2_Hp", Hp);
                    PlayerPrefs.SetInt("Warrior_P2_Mp", Mp);
                    Game.Dead_on = true;
                    ReTurn = true;
                    
                    PlayerPrefs.SetInt("Warrior_P2_State_on", 0);
                }

                break;
        }

        if (Hitting == true)
        {
            // Both timers clear their state after 0.5 s.
            Hitting_timer = Hitting_timer + Time.deltaTime;
            if (Hitting_timer >= 0.5)
            {
                Hitting_timer = 0;
                Hitting = false;
            }
        }
        if (BeHitting == true)
        {
            BeHit_timer = BeHit_timer + Time.deltaTime;
            if (BeHit_timer >= 0.5)
            {
                BeHit_timer = 0;
                BeHitting = false;
            }
        }
        /*************/
        //回血回魔
        HpMp_UpCd = HpMp_UpCd + Time.deltaTime;
        // The timer keeps growing while dead or unowned, so the first tick after revival happens
        // at once.
        if (HpMp_UpCd >= 1 && Dead == 0 && Have == 1)
        {
            // Integer division gives 0.1% of max per second; HpMax 124840 regenerates 124 a
            // second, and a max below 1000 regenerates nothing.
            Hp = Mathf.Clamp (Hp + HpMax/1000, 0, HpMax);
            Mp = Mathf.Clamp (Mp + MpMax/1000, 0, MpMax);
            HpMp_UpCd = 0;
            PlayerPrefs.SetInt("Warrior_P2_Hp", Hp);
            PlayerPrefs.SetInt("Warrior_P2_Mp", Mp);
        }
        // The power-up lasts 30 minutes of accumulated game time. Expiry zeroes PowerLv and
        // reloads to remove the 20%-per-level bonus.
        if (PowerLv != 0)
        {
            WarriorPowerUp_Timer = WarriorPowerUp_Timer + Time.deltaTime;
            if (WarriorPowerUp_Timer >= 30 * 60)
            {
                WarriorPowerUp_Timer = 0;
                PowerLv = 0;
                PlayerPrefs.SetInt("Warrior_P2_PowerLv", 0);
                ReTurn = true;
            }
            // Saved every step while active, so the remaining time survives scene changes.
            PlayerPrefs.SetFloat("Warrior_P2_WarriorPowerUp_Timer", WarriorPowerUp_Timer);
        }
        /**********************************角色战斗特效*******************************/
        if (buff_1_on == true)
        {
            // Re-asserted each step so Frozen_on stays true for the whole 5 s, even if something
            // else clears it.
            Frozen_on = true;
            
            buff_1_timer1 = buff_1_timer1 + Time.deltaTime;
            // Each buff lasts 5 s from its most recent arrival.
            if (buff_1_timer1 >= 5)
            {
                buff_1_timer1 = 0;
                buff_1_on = false;
                
                Frozen_on = false;
            }
            
            // Buff visuals repeat every second through Game_Effect with the buff id.
            buff_1_timer2 = buff_1_timer2 + Time.deltaTime;
            if (buff_1_timer2 >= 1)
            {
                buff_1_timer2 = 0;
                Game_Effect.Effect_on (1, transform.position);
            }
        }
        if (buff_2_on == true)
        {
            buff_2_timer1 = buff_2_timer1 + Time.deltaTime;
            if (buff_2_timer1 >= 5)
            {
                buff_2_timer1 = 0;
                buff_2_on = false;
            }
            
            buff_2_timer2 = buff_2_timer2 + Time.deltaTime;
            if (buff_2_timer2 >= 1)
            {
                buff_2_timer2 = 0;
                
                Game_Effect.Effect_on (2, transform.position);
            }
        }
        if (buff_3_on == true)
        {
            buff_3_timer1 = buff_3_timer1 + Time.deltaTime;
            if (buff_3_timer1 >= 5)
            {
                buff_3_timer1 = 0;
                buff_3_on = false;
            }
            
            buff_3_timer2 = buff_3_timer2 + Time.deltaTime;
            if (buff_3_timer2 >= 1)
            {
                buff_3_timer2 = 0;
                
                Game_Effect.Effect_on (3, transform.position);
            }
        }
        if (buff_4_on == true)
        {
            buff_4_timer1 = buff_4_timer1 + Time.deltaTime;
            if (buff_4_timer1 >= 5)
            {
                buff_4_timer1 = 0;
                buff_4_on = false;
            }
            
            buff_4_timer2 = buff_4_timer2 + Time.deltaTime;
            if (buff_4_timer2 >= 1)
            {
                buff_4_timer2 = 0;
                
                Game_Effect.Effect_on (4, transform.position);
            }
        }
        if (buff_5_on == true)
        {
            // DefDown_on drives DefDown_temp below, and that value takes effect on the next
            // reload.
            DefDown_on = true;
            
            buff_5_timer1 = buff_5_timer1 + Time.deltaTime;
            if (buff_5_timer1 >= 5)
            {
                buff_5_timer1 = 0;
                buff_5_on = false;
                
                DefDown_on = false;
            }
            
            buff_5_timer2 = buff_5_timer2 + Time.deltaTime;
            if (buff_5_timer2 >= 1)
            {
                buff_5_timer2 = 0;
                
                Game_Effect.Effect_on (5, transform.position);
            }
            
        }
        if (buff_6_on == true)
        {
            // AtkDown_on drives AtkDown_temp, which halves Atk and Matk at the next reload.
            AtkDown_on = true;
            
            buff_6_timer1 = buff_6_timer1 + Time.deltaTime;
            if (buff_6_timer1 >= 5)
            {
                buff_6_timer1 = 0;
                buff_6_on = false;
                
                AtkDown_on = false;
            }
            
            buff_6_timer2 = buff_6_timer2 + Time.deltaTime;
            if (buff_6_timer2 >= 1)
            {
                buff_6_timer2 = 0;
                
                Game_Effect.Effect_on (6, transform.position);
            }
            
        }
        
        // The multipliers are chosen every step. A change in either one sets ReTurn so the stats
        // are recomputed on the next reload.
        float DefDown_prev = DefDown_temp;
        float AtkDown_prev = AtkDown_temp;
        if (DefDown_on == true)
        {
            DefDown_temp = 0.5f;
        }
        if (DefDown_on == false)
        {
            DefDown_temp = 1;
        }
        if (AtkDown_on == true)
        {
            AtkDown_temp = 0.5f;
        }
        if (AtkDown_on == false)
        {
            AtkDown_temp = 1;
        }
        if (DefDown_temp != DefDown_prev || AtkDown_temp != AtkDown_prev)
        {
            ReTurn = true;
        }

    }


    /// <summary>
    /// Starts the 0.5 s hurt state and spawns the hurt effect; sometimes also speaks.
    /// </summary>
    void Say_Behit()
    {
        BeHitting = true;
        Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);

        // 0..99 below 5 is a 5% chance to speak.
        int i = Random.Range (0, 100);
        if (i < 5)
        {
            // The range is 0..4, so Say_Be1 and Say_Be2 each get one case in five and Say_Be3 the
            // other three.
            switch (Random.Range(0, 5))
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


    /**********************被击检测：1.受到攻击时扣血并触发被击特效。2.受到异常状态时开启对应状态***************/
    void OnTriggerEnter2D(Collider2D other)
    {
        // Damage applies only from objects tagged "Npc_Hit" and only while alive. The attack's
        // numbers are read from static Game fields set by the attacker.
        if (other.tag == "Npc_Hit" && Dead == 0)
        {
            // One 0..99 roll decides the hit: i <= Npc_Hitrate_temp, so a hitrate of 80 hits on 81
            // of 100 rolls.
            int i = Random.Range(0, 100);
            switch (Game.Npc_HitType)
            {
                //被物理伤害
                case 1:
                    // Physical hits use Npc_Atk against Def; magical hits use Npc_Matk against
                    // Mdef.
                    if (i <= Game.Npc_Hitrate_temp)
                    {
                        int x = Random.Range(0, 100);
                        // A second roll decides a crit: x <= Npc_Crit_temp, so a value of 5 crits
                        // on 6 of 100 rolls.
                        if (x <= Game.Npc_Crit_temp)
                        {
                            // A crit doubles the attack before defence is subtracted. Example:
                            // Npc_Atk 1000, Def 300, Lv_Def 1 gives 1700 versus 700 normal; the
                            // minimum is 1 even when defence exceeds attack.
                            BeHit_Num = Mathf.Clamp((int)((Game.Npc_Atk * 2 - Def) * Lv_Def), 1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
                            // The first argument selects the number style: 1 for crits, 0 for
                            // normal hits, 2 for misses.
                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (x > Game.Npc_Crit_temp)
                        {
                            BeHit_Num = Mathf.Clamp((int)((Game.Npc_Atk - Def) * Lv_Def), 1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }
                        // An attack in progress keeps its animation; the hurt animation and
                        // Say_Behit play only when not attacking.
                        if (Hitting == false)
                        {
                            if (State_on == false)
                            {
                                Warrior_AN.Play("BeHit");
                            }
                            if (State_on == true)
                            {
                                Warrior_AN.Play("State_BeHit");
                            }
                            Say_Behit();
                        }
                    }
                    else
                    {
                        // A miss deals no damage and shows Game.Miss_text.
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                    }
                    break;
                //被魔法伤害
                case 2:
                    if (i <= Game.Npc_Hitrate_temp)
                    {
                        int x = Random.Range(0, 100);
                        if (x <= Game.Npc_Crit_temp)
                        {
                            // Magical crits follow the same rule: (2*Npc_Matk - Mdef) * Lv_Def, at
                            // least 1.
                            BeHit_Num = Mathf.Clamp((int)((Game.Npc_Matk * 2 - Mdef) * Lv_Def), 1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (x > Game.Npc_Crit_temp)
                        {
                            BeHit_Num = Mathf.Clamp((int)((Game.Npc_Matk - Mdef) * Lv_Def), 1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }

                        if (Hitting == false)
                        {
                            if (State_on == false)
                            {
                                Warrior_AN.Play("BeHit");
                            }
                            if (State_on == true)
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
            // Saved after every Npc_Hit, misses included. Death itself is detected in FixedUpdate
            // once Hp reaches 0.
            PlayerPrefs.SetInt("Warrior_P2_Hp", Hp);
        }
        // Buff hits are not checked against Dead, so statuses can still apply to a dead character.
        if (other.tag == "Npc_Hit_buff")
        {
            // Ids 1..6 switch on a status and restart its 5 s duration. Any other id is ignored.
            switch (Game.Npc_Hit_buff)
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

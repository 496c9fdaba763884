/*
 * Runs one party member whose state lives in PlayerPrefs under keys prefixed Warrior_P5. Stats are
 * reloaded, clamped, derived and written back whenever the static ReTurn flag is set, and
 * LateUpdate also polls experience every 0.1 s to level up. FixedUpdate drives combat per
 * Game.Scene_Num: timed auto-attacks, skill requests read from PlayerPrefs flags, death,
 * regeneration, the power-up timer and debuff timers. Attacks spawn a configured Hit_obj prefab at
 * target positions held in Game. OnTriggerEnter2D takes damage and debuffs from colliders tagged
 * Npc_Hit and Npc_Hit_buff. Anything that changes a stat input sets ReTurn so the next LateUpdate
 * recomputes.
 */
using UnityEngine;
using System;
//无头骑士

public class Warrior_P5 : MonoBehaviour
{

    //lv
    private int Lv = 1;
    /// <summary>
    /// Seconds since the last experience poll; LateUpdate zeroes it each time it reaches 0.1.
    /// </summary>
    private float ReTurnCD = 0;
    /// <summary>
    /// Static request flag for a full reload and recompute in LateUpdate, shared by every instance
    /// of this class; the first LateUpdate that sees it clears it. Start, level-up, death, power-up
    /// expiry and debuff transitions set it.
    /// </summary>
    public static bool
        ReTurn
           = true;
    //名字
    int
       Slv,
       NextExp;
    /// <summary>
    /// Name is the display name read from PlayerPrefs; it is embedded in every line the warrior
    /// says and in the name tag.
    /// </summary>
    string
       Name,
       Rank,
       icon_Name;
    /// <summary>
    /// Name_Text and Hp_Bar_all are shown only in scenes where the warrior fights; Hp_Bar is scaled
    /// on x to the current HP fraction.
    /// </summary>
    public GameObject
       Name_Text,
       Hp_Bar,
       Hp_Bar_all;
    /// <summary>
    /// Have and Dead are 0/1 flags loaded from and saved to PlayerPrefs; Have == 1 gates
    /// regeneration, the greeting and idle chatter, and Dead == 1 stops attacks, regeneration and
    /// incoming Npc_Hit damage.
    /// </summary>
    int
        Have,
        Dead;
    public Animator
       Warrior_AN,
       Slv_Effect_AN;

    public GameObject
       Effect_lvup;
    /// <summary>
    /// Current and maximum HP/MP plus the four combat stats, all rebuilt by the ReTurn recompute;
    /// Hp and Mp are saved on every change because the recompute overwrites them with the values
    /// stored in PlayerPrefs.
    /// </summary>
    int
       Hp,
       HpMax,
       Mp,
       MpMax,
       Atk,
       Matk,
       Def,
       Mdef;
    /// <summary>
    /// HitCd is the auto-attack interval and HitCd_temp its accumulator; HpMp_UpCd times the
    /// once-per-second regeneration; Lv_Def is the multiplier applied to incoming damage.
    /// </summary>
    float
       HitCd,
       HitCd_temp,
       HpMp_UpCd,
       Lv_Def;
    /// <summary>
    /// Hitrate and Crit are copied into Game before each outgoing hit; BeHit_Num holds the damage
    /// of the last hit taken.
    /// </summary>
    int
       Hitrate,
       Skill_Type,
       Crit,
       BeHit_Num;
    ////////

    int
       Skill_0_lv,
       Skill_1_lv,
       Skill_2_lv,
       Skill_3_lv,
       Skill_4_lv,
       Skill_5_lv,
       Skill_6_lv;
    /// <summary>
    /// Damage per skill, derived from Atk and the skill levels and clamped to 0 through
    /// Game.ValueMax.
    /// </summary>
    long
       Sk_0_Attack,
       Sk_1_Attack,
       Sk_2_Attack,
       Sk_3_Attack,
       Sk_4_Attack,
       Sk_5_Attack,
       Sk_6_Attack;

    /// <summary>
    /// Cooldown per skill after level and global reduction, clamped between 0.1 s and the skill's
    /// base cooldown.
    /// </summary>
    float
       Sk_0_Cd,
       Sk_1_Cd,
       Sk_2_Cd,
       Sk_3_Cd,
       Sk_4_Cd,
       Sk_5_Cd,
       Sk_6_Cd;
    /// <summary>
    /// MP cost of skills 1 to 6, derived from skill levels and written to PlayerPrefs on each
    /// recompute.
    /// </summary>
    int
       Sk_1_Mp,
       Sk_2_Mp,
       Sk_3_Mp,
       Sk_4_Mp,
       Sk_5_Mp,
       Sk_6_Mp;
    /// <summary>
    /// Contract skill levels, clamped to 0 to 100; ContractSkill_0 sets the proc chance of every
    /// attack, and ContractSkill_1 to ContractSkill_6 each add 2% per level to one stat.
    /// </summary>
    int
     ContractSkill_0_lv,
     ContractSkill_1_lv,
     ContractSkill_2_lv,
     ContractSkill_3_lv,
     ContractSkill_4_lv,
     ContractSkill_5_lv,
     ContractSkill_6_lv;
    /// <summary>
    /// Fixed skill names and icon keys, plus tips that are rebuilt on each recompute because they
    /// embed the current damage numbers; all of them are written to PlayerPrefs.
    /// </summary>
    string
       Skill_0_name = "斩击",
       Skill_1_name = "重斩",
       Skill_2_name = "重连击",
       Skill_3_name = "横扫千军",
       Skill_4_name = "亡灵重击",
       Skill_5_name = "幽魂斩击",
       Skill_6_name = "破军",
       ContractSkill_0_name = "特性强化",
       ContractSkill_1_name = "生命强化",
       ContractSkill_2_name = "法力强化",
       ContractSkill_3_name = "物理攻击强化",
       ContractSkill_4_name = "魔法攻击强化",
       ContractSkill_5_name = "物理防御强化",
       ContractSkill_6_name = "魔法防御强化",
        Skill_0_tip,
        Skill_1_tip,
        Skill_2_tip,
        Skill_3_tip,
        Skill_4_tip,
        Skill_5_tip,
        Skill_6_tip,
       Skill_0_iconName = "icon_P5_S0",
       Skill_1_iconName = "icon_P5_S1",
       Skill_2_iconName = "icon_P5_S2",
       Skill_3_iconName = "icon_P5_S3",
       Skill_4_iconName = "icon_P5_S4",
       Skill_5_iconName = "icon_P5_S5",
       Skill_6_iconName = "icon_P5_S6",
       ContractSkill_0_iconName = "icon_P5_CS0",
       ContractSkill_1_iconName = "icon_P1-6_CS1",
       ContractSkill_2_iconName = "icon_P1-6_CS2",
       ContractSkill_3_iconName = "icon_P1-6_CS3",
       ContractSkill_4_iconName = "icon_P1-6_CS4",
       ContractSkill_5_iconName = "icon_P1-6_CS5",
       ContractSkill_6_iconName = "icon_P1-6_CS6";
    string
         ContractSkill_0_tip,
         ContractSkill_1_tip,
         ContractSkill_2_tip,
         ContractSkill_3_tip,
         ContractSkill_4_tip,
         ContractSkill_5_tip,
         ContractSkill_6_tip;
    /// <summary>
    /// One-shot triggers for skills 1 to 6: set from PlayerPrefs requests in scene 6 and cleared
    /// when the skill fires.
    /// </summary>
    bool
       Skill_1_on,
       Skill_2_on,
       Skill_3_on,
       Skill_4_on,
       Skill_5_on,
       Skill_6_on;
    /// <summary>
    /// State_on mirrors the PlayerPrefs key Warrior_P5_State_on while in scene 6 and switches the
    /// normal hit, wait and hit-reaction animations to their State_ versions.
    /// </summary>
    bool
          State_on;

    /// <summary>
    /// Seconds accumulated while State_on; the state ends when this reaches 60.
    /// </summary>
    float
          State_timer;
    /// <summary>
    /// Latch so that the state's entry effect and shout play once per activation.
    /// </summary>
    bool
       State_an_on;
    /// <summary>
    /// Hitting stays true for 0.5 s after an attack; while set it blocks new auto-attacks, the
    /// hit-reaction animation and the forced Wait animation.
    /// </summary>
    bool
       Hitting;
    float
       Hitting_timer;

    /// <summary>
    /// Prefabs and spawn points for attacks: the positions and rotations of HitDian and
    /// HitDian_state place the fire effects, Hit_obj carries the damage and Hit_buff_obj carries
    /// the proc.
    /// </summary>
    public GameObject
    HitDian,
    HitDian_state,
        Hit_Fire,
    Hit_Fire_state,
    Effect_State_obj,
    Hit_Effect_0123,
    Hit_Effect_456,
    Hit_obj,
    Hit_buff_obj;
    /// <summary>
    /// Hit_buff_num is set to 5 in Start and copied into Game.Warrior_Hit_buff whenever a proc
    /// fires; Hit_buff_temp holds the proc roll.
    /// </summary>
    int
    Hit_buff_num,
    Hit_buff_temp;
    /// <summary>
    /// Spawned at the warrior's position on each attack and on each hit reaction.
    /// </summary>
    public GameObject
    Say_Hit_obj,
    Say_BeHit_obj;
    //WarriorGaE
    int
    WarriorGaE;

    /// <summary>
    /// Elapsed time of the current power-up; it only advances while PowerLv is nonzero.
    /// </summary>
    float
    WarriorPowerUp_Timer;

    /// <summary>
    /// PowerLv scales every stat by 1 + 0.2 × PowerLv until the power-up timer expires.
    /// </summary>
    int
    PowerLv;

    float
    PowerUp;
    /// <summary>
    /// Relife is clamped to 0 through 5 and adds 30% per point to every stat.
    /// </summary>
    int
    Relife;
    float
    Relife_up;
    /// <summary>
    /// BeHitting stays true for 0.5 s after a hit reaction and blocks the forced Wait animation.
    /// </summary>
    bool
   BeHitting;
    float
   BeHit_timer;
    /// <summary>
    /// Ensures that the greeting is said at most once per object lifetime.
    /// </summary>
    bool
    Say_Start_on;
    /// <summary>
    /// Dialogue lines rebuilt on each recompute with the current Name: Say_Sk lines are shouted
    /// with attacks, Say_SkState on entering the state, Say_0 as the greeting and Say_1 to Say_5 as
    /// idle remarks.
    /// </summary>
    string
         Say_Sk0,
         Say_Sk1,
         Say_Sk2,
         Say_Sk3,
         Say_Sk4,
         Say_Sk5,
         Say_Sk6,
         Say_SkState,
         Say_0,
         Say_1,
         Say_2,
         Say_3,
         Say_4,
         Say_5;

    /// <summary>
    /// Indexed by the idle remark number 1 to 5, so it needs at least six entries.
    /// </summary>
    public GameObject[] Say_obj;

    /// <summary>
    /// Pain lines, one of which may be said on a hit reaction.
    /// </summary>
    string
    Say_Be1,
    Say_Be2,
    Say_Be3;

    /// <summary>
    /// Idle chatter accumulator; starting it negative delays the next remark by that many seconds.
    /// </summary>
    float
    Say_timer;
    /// <summary>
    /// Debuffs 1 to 6 started by Npc_Hit_buff colliders; timer1 counts each one's 5 s duration and
    /// timer2 its 1 s effect pulse.
    /// </summary>
    bool
    buff_1_on,
    buff_2_on,
    buff_3_on,
    buff_4_on,
    buff_5_on,
    buff_6_on;

    float
    buff_1_timer1,
    buff_2_timer1,
    buff_3_timer1,
    buff_4_timer1,
    buff_5_timer1,
    buff_6_timer1,
        buff_1_timer2,
    buff_2_timer2,
    buff_3_timer2,
    buff_4_timer2,
    buff_5_timer2,
    buff_6_timer2;

    /// <summary>
    /// Frozen_on comes from debuff 1 and blocks scene 1 auto-attacks; DefDown_on and AtkDown_on
    /// come from debuffs 5 and 6.
    /// </summary>
    bool
    Frozen_on,
    DefDown_on;
    /// <summary>
    /// Multiplier on Def and Mdef: 1 normally and 0.5 while DefDown_on.
    /// </summary>
    float
    DefDown_temp = 1;
    bool
    AtkDown_on;
    /// <summary>
    /// Multiplier on Atk and Matk: 1 normally and 0.5 while AtkDown_on.
    /// </summary>
    float
    AtkDown_temp = 1;

    /// <summary>
    /// Combined rating derived from all six stats and saved as a string.
    /// </summary>
    int
    Power;
    /// <summary>
    /// Resets transient combat state and raises ReTurn, so the first LateUpdate performs a full
    /// load from PlayerPrefs.
    /// </summary>
    void Start()
    {
        // Integer Random.Range excludes the upper bound and gives -30 to -1 here, so at timeScale
        // 1 the first idle remark comes after 31 to 60 accumulated seconds.
        Say_timer = UnityEngine.Random.Range(-30, 0);
        Skill_1_on = false;
        Skill_2_on = false;
        Skill_3_on = false;
        Skill_4_on = false;
        Skill_5_on = false;
        Skill_6_on = false;
        // This value is handed to Game.Warrior_Hit_buff on every proc.
        Hit_buff_num = 5;
        State_on = false;
        State_timer = 0;
        ReTurn = true;
    }

    /// <summary>
    /// Polls experience every 0.1 s and, when ReTurn is set, rebuilds everything from PlayerPrefs
    /// and places the warrior for the current scene.
    /// </summary>
    void LateUpdate()
    {
        //lv
        ReTurnCD += Time.deltaTime;
        // The poll also refreshes the HP bar, so the bar trails Hp changes by at most one poll
        // interval.
        if (ReTurnCD >= 0.1f)
        {
            ReTurnCD = 0;

            Lv = PlayerPrefs.GetInt("Warrior_P5_Lv", 1);
            // Experience needed for the next level: Lv 1 needs 30 × 2 + 350 = 410, Lv 2 needs 620
            // and Lv 10 needs 30380. The amount is subtracted from stored experience, so a surplus
            // carries over and can raise another level on the next poll.
            NextExp = 30 * (Lv * Lv * Lv + 1) + 350;
            if (PlayerPrefs.GetInt("Warrior_P5_Exp", 0) >= NextExp && Lv < 100)
            {
                UI_all.Say_lvup_on = true;
                // The refill uses the maxima from before the level change and is saved at once,
                // because ReTurn will reload Hp and Mp from PlayerPrefs.
                Hp = HpMax;
                Mp = MpMax;
                PlayerPrefs.SetInt("Warrior_P5_Hp", Hp);
                PlayerPrefs.SetInt("Warrior_P5_Mp", Mp);
                Instantiate(Effect_lvup, transform.position, Quaternion.identity);
                PlayerPrefs.SetInt("Warrior_P5_Exp", PlayerPrefs.GetInt("Warrior_P5_Exp", 0) - NextExp);
                // The level is re-read from PlayerPrefs and incremented there; the recompute
                // triggered by ReTurn picks up the new level.
                PlayerPrefs.SetInt("Warrior_P5_Lv", PlayerPrefs.GetInt("Warrior_P5_Lv", 1) + 1);
                ReTurn = true;
                UI_say.Say(Game.Color_Blue + Name + " " + "等级提升");
            }
            // Adding 0.01 to both sides keeps the division defined when HpMax is 0; Hp 500 of 1000
            // gives about 0.5, and the clamp keeps the bar within 0 to 1.
            Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)(Hp + 0.01f) / (float)(HpMax + 0.01f), 0, 1), 1, 1);
        }
        // Full reload: values are read from PlayerPrefs, clamped, turned into stats and written
        // back, so PlayerPrefs holds the authoritative state between recomputes.
        if (ReTurn)
        {
            ReTurn = false;
            icon_Name = "icon_Warrior_P5";

            // A blank stored name is replaced by the default and then read back, so a name stored
            // by other code is kept.
            if (PlayerPrefs.GetString("Warrior_P5_Name", string.Empty) == string.Empty)
            {
                PlayerPrefs.SetString("Warrior_P5_Name", "无头骑士");
            }
            Name = PlayerPrefs.GetString("Warrior_P5_Name", string.Empty);

            Have = PlayerPrefs.GetInt("Warrior_P5_Have", 0);
            Lv = PlayerPrefs.GetInt("Warrior_P5_Lv", 1);
            Slv = PlayerPrefs.GetInt("Warrior_P5_Slv", 0);
            // The default of 999999999 makes a fresh save start at full HP and MP once the values
            // are clamped to the maxima below.
            Hp = PlayerPrefs.GetInt("Warrior_P5_Hp", 999999999);
            Mp = PlayerPrefs.GetInt("Warrior_P5_Mp", 999999999);
            Dead = PlayerPrefs.GetInt("Warrior_P5_Dead", 0);

            Skill_0_lv = PlayerPrefs.GetInt("Warrior_P5_Skill_0_lv", 1);
            Skill_1_lv = PlayerPrefs.GetInt("Warrior_P5_Skill_1_lv", 1);
            Skill_2_lv = PlayerPrefs.GetInt("Warrior_P5_Skill_2_lv", 1);
            Skill_3_lv = PlayerPrefs.GetInt("Warrior_P5_Skill_3_lv", 1);
            Skill_4_lv = PlayerPrefs.GetInt("Warrior_P5_Skill_4_lv", 1);
            Skill_5_lv = PlayerPrefs.GetInt("Warrior_P5_Skill_5_lv", 1);
            Skill_6_lv = PlayerPrefs.GetInt("Warrior_P5_Skill_6_lv", 1);
            ContractSkill_0_lv = PlayerPrefs.GetInt("Warrior_P5_ContractSkill_0_lv", 0);
            ContractSkill_1_lv = PlayerPrefs.GetInt("Warrior_P5_ContractSkill_1_lv", 0);
            ContractSkill_2_lv = PlayerPrefs.GetInt("Warrior_P5_ContractSkill_2_lv", 0);
            ContractSkill_3_lv = PlayerPrefs.GetInt("Warrior_P5_ContractSkill_3_lv", 0);
            ContractSkill_4_lv = PlayerPrefs.GetInt("Warrior_P5_ContractSkill_4_lv", 0);
            ContractSkill_5_lv = PlayerPrefs.GetInt("Warrior_P5_ContractSkill_5_lv", 0);
            ContractSkill_6_lv = PlayerPrefs.GetInt("Warrior_P5_ContractSkill_6_lv", 0);

            //WarriorGaE
            WarriorGaE = PlayerPrefs.GetInt("Warrior_P5_WarriorGaE", 0);
            WarriorPowerUp_Timer = PlayerPrefs.GetFloat("Warrior_P5_WarriorPowerUp_Timer", 0);

            PowerLv = PlayerPrefs.GetInt("Warrior_P5_PowerLv", 0);

            Relife = PlayerPrefs.GetInt("Warrior_P5_Relife", 0);

            // Clamping protects the formulas from out-of-range saved values; skill levels start at
            // 1, while contract levels and Slv may be 0.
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

            // Example: Relife 5 gives 1.5, so every stat is multiplied by 2.5.
            Relife_up = 0.3f * Relife;

            // With Lv 1, Slv 0, no debuff and every bonus term zero, HpMax = 154600 + 280 = 154880
            // and Atk = 90 + 17 = 107. Slv enters as 1 + Slv², so Slv 3 multiplies the per-level
            // part by 10, and PowerLv 2 adds a factor of 1.4. Each result is truncated to int and
            // clamped to 0 through 999999999; Atk and Matk carry AtkDown_temp, Def and Mdef carry
            // DefDown_temp.
            PowerUp = 0.2f * PowerLv;
            //HpMax
            HpMax = Mathf.Clamp((int)(((154600 + 280 * Lv * (1 + Slv * Slv))) * (1 + Relife_up) * (1 + Game.HpMax_all) * (1 + Game_Artifact.Artifact_Hp) * (1 + PowerUp) * (1 + ContractSkill_1_lv * 0.02f) + Game_Artifact.Artifact_HpUp),
            0, 999999999
                );

            //MpMax
            MpMax = Mathf.Clamp((int)(((1600 + 15 * Lv * (1 + Slv * Slv))) * (1 + Relife_up) * (1 + Game.MpMax_all) * (1 + Game_Artifact.Artifact_Mp) * (1 + PowerUp) * (1 + ContractSkill_2_lv * 0.02f) + Game_Artifact.Artifact_MpUp),
            0, 999999999
               );

            //Atk
            Atk = Mathf.Clamp((int)(((90 + 17 * Lv * (1 + Slv * Slv))) * (1 + Relife_up) * (1 + Game.Atk_all) * (1 + Game_Artifact.Artifact_Atk) * (1 + PowerUp) * (1 + ContractSkill_3_lv * 0.02f) * AtkDown_temp + Game_Artifact.Artifact_AtkUp),
            0, 999999999
               );

            //Matk
            Matk = Mathf.Clamp((int)(((45 + 2.8 * Lv * (1 + Slv * Slv))) * (1 + Relife_up) * (1 + Game.Matk_all) * (1 + Game_Artifact.Artifact_Matk) * (1 + PowerUp) * (1 + ContractSkill_4_lv * 0.02f) * AtkDown_temp + Game_Artifact.Artifact_MatkUp),
            0, 999999999
               );

            //Def
            Def = Mathf.Clamp((int)(((16 + 16.5f * Lv * (1 + Slv * Slv))) * (1 + Relife_up) * (1 + Game.Def_all) * (1 + Game_Artifact.Artifact_Def) * (1 + PowerUp) * (1 + ContractSkill_5_lv * 0.02f) * DefDown_temp + Game_Artifact.Artifact_DefUp),
            0, 999999999
               );

            //Mdef
            Mdef = Mathf.Clamp((int)(((4 + 3.5f * Lv * (1 + Slv * Slv))) * (1 + Relife_up) * (1 + Game.Mdef_all) * (1 + Game_Artifact.Artifact_Mdef) * (1 + PowerUp) * (1 + ContractSkill_6_lv * 0.02f) * DefDown_temp + Game_Artifact.Artifact_MdefUp),
            0, 999999999
               );
            // Lv_Def depends on the level and Game.Lv_Def_Rate; OnTriggerEnter2D multiplies
            // incoming damage by it.
            Lv_Def = 1 - (50 * Lv) / (50 * Lv + Game.Lv_Def_Rate);
            // Example with the Lv 1 values and no bonuses: 15488 + 161.5 + 53.5 + 23.5 + 16 + 3.5
            // = 15746, where Matk 47.8, Def 32.5 and Mdef 7.5 were first truncated to 47, 32 and
            // 7.
            Power = Mathf.Clamp((int)(HpMax / 10f + MpMax / 10f + Atk / 2f + Matk / 2f + Def / 2f + Mdef / 2f), 0, 999999999);

            // Reloaded values are clamped to the new maxima, so a lower maximum also lowers
            // current HP and MP.
            Hp = Mathf.Clamp(Hp, 0, HpMax);
            Mp = Mathf.Clamp(Mp, 0, MpMax);

            // Fixed 3 s auto-attack interval and an 80 hit rate that is passed on to Game with
            // each attack.
            HitCd = 3;
            //Hitrate
            Hitrate = 80;

            Crit = (int)(Game.Crit_all);

            // Example with Atk 107 and Skill_0_lv 1: 107 × 1.1 = 117.7, stored as 117. Sk_4 to
            // Sk_6 use the levels of skills 1 to 3, the same levels that are copied into
            // Skill_4_lv to Skill_6_lv further down.
            Sk_0_Attack = ((long)Mathf.Clamp((long)((float)Atk * (1 + Skill_0_lv * 0.1f)), 0, Game.ValueMax));
            Sk_1_Attack = ((long)Mathf.Clamp((long)((float)Atk * (1.4f + Skill_1_lv * 0.14f)), 0, Game.ValueMax));
            Sk_2_Attack = ((long)Mathf.Clamp((long)((float)Atk * (2 + Skill_2_lv * 0.2f)), 0, Game.ValueMax));
            Sk_3_Attack = ((long)Mathf.Clamp((long)((float)Atk * (2.2 + Skill_3_lv * 0.22f)), 0, Game.ValueMax));
            Sk_4_Attack = ((long)Mathf.Clamp((long)((float)Atk * (1.5 + Skill_1_lv * 0.15f)), 0, Game.ValueMax));
            Sk_5_Attack = ((long)Mathf.Clamp((long)((float)Atk * (1.8 + Skill_2_lv * 0.18f)), 0, Game.ValueMax));
            Sk_6_Attack = ((long)Mathf.Clamp((long)((float)Atk * (2.2 + Skill_3_lv * 0.22f)), 0, Game.ValueMax));

            // Each cooldown loses 1% of its base per skill level plus Game.CDhit_all percent:
            // Skill_0_lv 1 with no global reduction gives 3 - 0.03 = 2.97 s, and level 100 reaches
            // 0, which is clamped to 0.1 s.
            Sk_0_Cd = Mathf.Clamp(3 - 3 * ((Skill_0_lv * 0.01f) + Game.CDhit_all / 100f), 0.1f, 3);
            Sk_1_Cd = Mathf.Clamp(4 - 4 * ((Skill_1_lv * 0.01f) + Game.CDhit_all / 100f), 0.1f, 4);
            Sk_2_Cd = Mathf.Clamp(6 - 6 * ((Skill_2_lv * 0.01f) + Game.CDhit_all / 100f), 0.1f, 6);
            Sk_3_Cd = Mathf.Clamp(8 - 8 * ((Skill_3_lv * 0.01f) + Game.CDhit_all / 100f), 0.1f, 8);
            Sk_4_Cd = Mathf.Clamp(4 - 4 * ((Skill_1_lv * 0.01f) + Game.CDhit_all / 100f), 0.1f, 4);
            Sk_5_Cd = Mathf.Clamp(6 - 6 * ((Skill_2_lv * 0.01f) + Game.CDhit_all / 100f), 0.1f, 6);
            Sk_6_Cd = Mathf.Clamp(8 - 8 * ((Skill_3_lv * 0.01f) + Game.CDhit_all / 100f), 0.1f, 8);
            // Each cost grows by 10% of its base per level: Skill_1_lv 1 gives 60 × 1.1 = 66, and
            // level 10 gives 120.
            Sk_1_Mp = ((int)(60 * (1 + 0.1f * Skill_1_lv)));
            Sk_2_Mp = ((int)(70 * (1 + 0.1f * Skill_2_lv)));
            Sk_3_Mp = ((int)(90 * (1 + 0.1f * Skill_3_lv)));
            Sk_4_Mp = ((int)(70 * (1 + 0.1f * Skill_1_lv)));
            Sk_5_Mp = ((int)(80 * (1 + 0.1f * Skill_2_lv)));
            Sk_6_Mp = ((int)(120 * (1 + 0.1f * Skill_3_lv)));
            //explain
            Skill_0_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_0_Attack + Game.Color_Grey + " 物理攻击力伤害";
            // These tips embed the freshly computed damage, so they must be built after the Sk_
            // attack values.
            Skill_1_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_1_Attack + Game.Color_Grey + " 物理攻击力伤害";
            Skill_2_tip = Game.Color_Grey + "对两个目标造成 " + Game.Color_Yellow + Sk_2_Attack + Game.Color_Grey + " 物理攻击力伤害";
            Skill_3_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_3_Attack + Game.Color_Grey + " 物理攻击力伤害";
            Skill_4_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_4_Attack + Game.Color_Grey + " 物理攻击力伤害";
            Skill_5_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_5_Attack + Game.Color_Grey + " 物理攻击力伤害";
            Skill_6_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_6_Attack + Game.Color_Grey + " 物理攻击力伤害";


            // ContractSkill_0 shows lv × 1 percent, which is its proc chance, and the others show
            // lv × 2 percent: at level 10 they read 10% and 20%.
            ContractSkill_0_tip = Game.Color_Grey + "提高 " + Game.Color_Green + ((ContractSkill_0_lv * 0.01f) * 100).ToString("0") + "%" + Game.Color_Grey + " 几率攻击造成破甲效果";
            ContractSkill_1_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + ((ContractSkill_1_lv * 0.02f) * 100).ToString("0") + "%" + Game.Color_Grey + " 生命";
            ContractSkill_2_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + ((ContractSkill_2_lv * 0.02f) * 100).ToString("0") + "%" + Game.Color_Grey + " 法力";
            ContractSkill_3_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + ((ContractSkill_3_lv * 0.02f) * 100).ToString("0") + "%" + Game.Color_Grey + " 物攻";
            ContractSkill_4_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + ((ContractSkill_4_lv * 0.02f) * 100).ToString("0") + "%" + Game.Color_Grey + " 魔攻";
            ContractSkill_5_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + ((ContractSkill_5_lv * 0.02f) * 100).ToString("0") + "%" + Game.Color_Grey + " 物防";
            ContractSkill_6_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + ((ContractSkill_6_lv * 0.02f) * 100).ToString("0") + "%" + Game.Color_Grey + " 魔防";
            // Writing back the clamped values means the next reload sees the same numbers.
            PlayerPrefs.SetInt("Warrior_P5_Hp", Hp);
            PlayerPrefs.SetInt("Warrior_P5_Mp", Mp);
            PlayerPrefs.SetInt("Warrior_P5_Skill_0_lv", Skill_0_lv);
            PlayerPrefs.SetInt("Warrior_P5_Skill_1_lv", Skill_1_lv);
            PlayerPrefs.SetInt("Warrior_P5_Skill_2_lv", Skill_2_lv);
            PlayerPrefs.SetInt("Warrior_P5_Skill_3_lv", Skill_3_lv);
            // Skills 4 to 6 always share the levels of skills 1 to 3. The copy comes after the
            // clamps and before those levels are saved, so stored levels for 4 to 6 are
            // overwritten.
            Skill_4_lv = Skill_1_lv;
            Skill_5_lv = Skill_2_lv;
            Skill_6_lv = Skill_3_lv;
            PlayerPrefs.SetInt("Warrior_P5_Skill_4_lv", Skill_4_lv);
            PlayerPrefs.SetInt("Warrior_P5_Skill_5_lv", Skill_5_lv);
            PlayerPrefs.SetInt("Warrior_P5_Skill_6_lv", Skill_6_lv);
            //ComboMp
            PlayerPrefs.SetInt("Warrior_P5_Skill_1_Mp", Sk_1_Mp);
            PlayerPrefs.SetInt("Warrior_P5_Skill_2_Mp", Sk_2_Mp);
            PlayerPrefs.SetInt("Warrior_P5_Skill_3_Mp", Sk_3_Mp);
            PlayerPrefs.SetInt("Warrior_P5_Skill_4_Mp", Sk_4_Mp);
            PlayerPrefs.SetInt("Warrior_P5_Skill_5_Mp", Sk_5_Mp);
            PlayerPrefs.SetInt("Warrior_P5_Skill_6_Mp", Sk_6_Mp);

            //CD

            PlayerPrefs.SetFloat("Warrior_P5_Skill_1_Cd", Sk_1_Cd);
            PlayerPrefs.SetFloat("Warrior_P5_Skill_2_Cd", Sk_2_Cd);
            PlayerPrefs.SetFloat("Warrior_P5_Skill_3_Cd", Sk_3_Cd);

            PlayerPrefs.SetFloat("Warrior_P5_Skill_4_Cd", Sk_4_Cd);
            PlayerPrefs.SetFloat("Warrior_P5_Skill_5_Cd", Sk_5_Cd);
            PlayerPrefs.SetFloat("Warrior_P5_Skill_6_Cd", Sk_6_Cd);

            PlayerPrefs.SetInt("Warrior_P5_ContractSkill_0_lv", ContractSkill_0_lv);
            PlayerPrefs.SetInt("Warrior_P5_ContractSkill_1_lv", ContractSkill_1_lv);
            PlayerPrefs.SetInt("Warrior_P5_ContractSkill_2_lv", ContractSkill_2_lv);
            PlayerPrefs.SetInt("Warrior_P5_ContractSkill_3_lv", ContractSkill_3_lv);
            PlayerPrefs.SetInt("Warrior_P5_ContractSkill_4_lv", ContractSkill_4_lv);
            PlayerPrefs.SetInt("Warrior_P5_ContractSkill_5_lv", ContractSkill_5_lv);

            PlayerPrefs.SetInt("Warrior_P5_ContractSkill_6_lv", ContractSkill_6_lv);

            //WarriorGaE
            PlayerPrefs.SetInt("Warrior_P5_WarriorGaE", WarriorGaE);
            PlayerPrefs.SetFloat("Warrior_P5_WarriorPowerUp_Timer", WarriorPowerUp_Timer);

            PlayerPrefs.SetInt("Warrior_P5_PowerLv", PowerLv);

            PlayerPrefs.SetInt("Warrior_P5_Relife", Relife);

            // Derived stats are written to PlayerPrefs and overwritten on every recompute.
            PlayerPrefs.SetInt("Warrior_P5_HpMax", HpMax);
            PlayerPrefs.SetInt("Warrior_P5_MpMax", MpMax);
            PlayerPrefs.SetInt("Warrior_P5_Atk", Atk);
            PlayerPrefs.SetInt("Warrior_P5_Matk", Matk);
            PlayerPrefs.SetInt("Warrior_P5_Def", Def);
            PlayerPrefs.SetInt("Warrior_P5_Mdef", Mdef);

            // Power is stored as a string, not as an int.
            PlayerPrefs.SetString("Warrior_P5_Power", Power.ToString());

            //iconName
            PlayerPrefs.SetString("Warrior_P5_Skill_0_iconName", Skill_0_iconName);
            PlayerPrefs.SetString("Warrior_P5_Skill_1_iconName", Skill_1_iconName);
            PlayerPrefs.SetString("Warrior_P5_Skill_2_iconName", Skill_2_iconName);
            PlayerPrefs.SetString("Warrior_P5_Skill_3_iconName", Skill_3_iconName);
            PlayerPrefs.SetString("Warrior_P5_Skill_4_iconName", Skill_4_iconName);
            PlayerPrefs.SetString("Warrior_P5_Skill_5_iconName", Skill_5_iconName);
            PlayerPrefs.SetString("Warrior_P5_Skill_6_iconName", Skill_6_iconName);
            //Name
            PlayerPrefs.SetString("Warrior_P5_Skill_0_name", Skill_0_name);
            PlayerPrefs.SetString("Warrior_P5_Skill_1_name", Skill_1_name);
            PlayerPrefs.SetString("Warrior_P5_Skill_2_name", Skill_2_name);
            PlayerPrefs.SetString("Warrior_P5_Skill_3_name", Skill_3_name);
            PlayerPrefs.SetString("Warrior_P5_Skill_4_name", Skill_4_name);
            PlayerPrefs.SetString("Warrior_P5_Skill_5_name", Skill_5_name);
            PlayerPrefs.SetString("Warrior_P5_Skill_6_name", Skill_6_name);
            //Explain
            PlayerPrefs.SetString("Warrior_P5_Skill_0_tip", Skill_0_tip);
            PlayerPrefs.SetString("Warrior_P5_Skill_1_tip", Skill_1_tip);
            PlayerPrefs.SetString("Warrior_P5_Skill_2_tip", Skill_2_tip);
            PlayerPrefs.SetString("Warrior_P5_Skill_3_tip", Skill_3_tip);
            PlayerPrefs.SetString("Warrior_P5_Skill_4_tip", Skill_4_tip);
            PlayerPrefs.SetString("Warrior_P5_Skill_5_tip", Skill_5_tip);
            PlayerPrefs.SetString("Warrior_P5_Skill_6_tip", Skill_6_tip);
            //iconName
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_0_iconName", ContractSkill_0_iconName);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_1_iconName", ContractSkill_1_iconName);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_2_iconName", ContractSkill_2_iconName);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_3_iconName", ContractSkill_3_iconName);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_4_iconName", ContractSkill_4_iconName);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_5_iconName", ContractSkill_5_iconName);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_6_iconName", ContractSkill_6_iconName);
            //Name
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_0_name", ContractSkill_0_name);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_1_name", ContractSkill_1_name);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_2_name", ContractSkill_2_name);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_3_name", ContractSkill_3_name);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_4_name", ContractSkill_4_name);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_5_name", ContractSkill_5_name);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_6_name", ContractSkill_6_name);
            //Explain
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_0_tip", ContractSkill_0_tip);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_1_tip", ContractSkill_1_tip);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_2_tip", ContractSkill_2_tip);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_3_tip", ContractSkill_3_tip);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_4_tip", ContractSkill_4_tip);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_5_tip", ContractSkill_5_tip);
            PlayerPrefs.SetString("Warrior_P5_ContractSkill_6_tip", ContractSkill_6_tip);
            // Dialogue is rebuilt here so that it follows a changed Name.
            Say_0 = Game.Color_White + Name + "：" + Game.Color_Grey + "守护……城堡……";
            Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "……";
            Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "呼……";
            Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "需要……更多的……祭品";
            Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "斩……杀……";
            Say_5 = Game.Color_White + Name + "：" + Game.Color_Grey + "……";
            Say_Sk0 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_0_name + "！";
            Say_Sk1 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_1_name + "！";
            Say_Sk2 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_2_name + "！";
            Say_Sk3 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_3_name + "！";
            Say_Sk4 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_4_name + "！";
            Say_Sk5 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_5_name + "！";
            Say_Sk6 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_6_name + "！";
            Say_SkState = Game.Color_White + Name + "：" + Game.Color_Red + "亡……灵……啊";
            Say_Be1 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊...";
            Say_Be2 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊...";
            Say_Be3 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊...";
            // The greeting is said once, and only for an owned, living warrior.
            if (Have == 1 && Dead == 0 && !Say_Start_on)
            {
                Say_Start_on = true;
                UI_say.Say(Say_0);
            }
            // && binds tighter than ||, so this holds in scene 1 only when warrior 5 is selected,
            // and in scene 6 always.
            if (Game.Scene_Num == 1 && Game.WarriorNum == 5 ||
                   Game.Scene_Num == 6)
            {
                Name_Text.SetActive(true);
                Hp_Bar_all.SetActive(true);
                // The animator state name is Slv followed by 0 to 3, a range the earlier clamp
                // guarantees; the name colour follows the same value.
                Slv_Effect_AN.Play("Slv" + Slv);
                switch (Slv)
                {
                    case 0:
                        Name_Text.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                        break;
                    case 1:
                        Name_Text.GetComponent<TextMesh>().color = new Color(0, 0.4f, 1);
                        break;
                    case 2:
                        Name_Text.GetComponent<TextMesh>().color = new Color(1, 1, 0);
                        break;
                    case 3:
                        Name_Text.GetComponent<TextMesh>().color = new Color(1, 0, 0);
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
            // Placement per scene; any scene not listed parks the warrior at Game.null_Csys.
            switch (Game.Scene_Num)
            {
                case 0:
                    transform.position = Game.Main_Warrior_P5_Csys;
                    if (Have == 0)
                    {
                        Warrior_AN.Play("Down");
                    }
                    if (Have == 1)
                    {
                        if (Dead == 0)
                        {
                            Warrior_AN.Play("Stand");
                        }
                        if (Dead == 1)
                        {
                            Warrior_AN.Play("Down");
                            // In scene 0, a dead warrior that is still selected clears the
                            // selection.
                            if (Game.WarriorNum == 5)
                            {
                                Game.WarriorNum = 0;
                            }
                        }
                        // Zeroing the accumulator makes the first attack after a scene 0 reload
                        // wait a full HitCd.
                        HitCd_temp = 0;
                    }
                    break;
                case 1:
                    // In scene 1, unselected warriors are parked at Game.null_Csys.
                    if (Game.WarriorNum != 5)
                    {
                        transform.position = Game.null_Csys;
                    }
                    if (Game.WarriorNum == 5)
                    {
                        // Wait is forced only when no attack or hit reaction is playing, so a
                        // recompute does not cut those animations short.
                        if (Dead == 0 && !Hitting && !BeHitting)
                        {
                            Warrior_AN.Play("Wait");
                        }
                        transform.position = Game.FB_0_Warrior_Csys;
                    }
                    break;
                // In scene 6 the warrior is always placed, and the idle animation follows
                // State_on.
                case 6:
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
                default:
                    transform.position = Game.null_Csys;
                    break;
            }
        }
    }
    /// <summary>
    /// Per-scene combat logic runs first; the 0.5 s animation flags, regeneration, the power-up
    /// timer and the debuff timers follow for every scene.
    /// </summary>
    void FixedUpdate()///FixedUpdate
    {
        switch (Game.Scene_Num)
        {
            case 0:
                // Scene 0 clears the state every step, both in memory and in PlayerPrefs.
                State_on = false;
                State_timer = 0;
                PlayerPrefs.SetInt("Warrior_P5_State_on", (0));
                if (Have == 1 && Dead == 0)
                {

                    // Example at timeScale 1: after a reset to -10 to -1, the next remark comes 31
                    // to 40 accumulated seconds later.
                    if ((Say_timer += Time.deltaTime) >=
                        30 * Time.timeScale
                        )
                    {
                        Say_timer =
                        UnityEngine.Random.Range(-10, 0);
                        // The integer range 1 to 5 gives every case a line and picks Say_obj
                        // entries 1 to 5.
                        int Say_N = UnityEngine.Random.Range(1, 6);
                        switch (Say_N)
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
                        }
                        Instantiate(Say_obj[Say_N], transform.position, Quaternion.identity);
                    }
                }
                break;
            case 1:
                if (Game.WarriorNum == 5)
                {
                    if (Dead == 0)
                    {
                        // While alive, the warrior republishes itself as active and selected every
                        // step.
                        Game.Warrior_on = true;
                        Game.WarriorNum = 5;
                        // No attack is made without a target.
                        if (Game.Tag1_Num != 0)
                        {
                            // Frozen_on, set by debuff 1, blocks auto-attacks in this scene.
                            if ((HitCd_temp += Time.deltaTime) >= HitCd && !Hitting && !Frozen_on)
                            {
                                // The accumulator restarts at a random head start of 0 to 999/1500
                                // × HitCd, about 2 s of 3, so the next attack comes between about
                                // 1 and 3 s later.
                                HitCd_temp =
                                    UnityEngine.Random.Range(0, 1000) / 1500f * HitCd;
                                Warrior_AN.Play("Hit");

                                Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                                Hitting = true;
                                int Say_hit_temp =
                                    UnityEngine.Random.Range(0, 100);
                                // A roll of 0 to 99 checked against ≤ 3 gives the shout a 4 in 100
                                // chance.
                                if (Say_hit_temp <= 3)
                                {
                                    UI_say.Say(Say_Sk0);
                                }

                                // Hit rate and crit are written to Game right before the hit
                                // object is spawned.
                                Game.Warrior_Hitrate_temp = Hitrate;

                                Game.Warrior_Crit_temp = Crit;

                                // The tag and fields are set on the prefab reference before
                                // Instantiate, so the spawned copy carries Type 1, the attack
                                // value and effect ID 2.
                                Hit_obj.tag = Game.Warrior_HitTag;
                                Hit_obj.GetComponent<Hit_obj>().Type =
                                1;
                                Hit_obj.GetComponent<Hit_obj>().Value =
                                Sk_0_Attack;
                                Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                                2;
                                Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);

                                Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);

                                Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);

                                // Random.Range(0, 100) gives 0 to 99, so the proc fires on
                                // ContractSkill_0_lv values out of 100: level 0 never fires, level
                                // 5 fires on 95 to 99 (5%), and level 100 always fires.
                                if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                                }
                            }
                        }
                    }
                    // The death check runs even without a target. In scene 1, death also clears
                    // Game.Warrior_on; Hp and Mp are zeroed and saved, and ReTurn refreshes the
                    // display.
                    if (Hp <= 0 && Dead == 0)
                    {
                        Game.Warrior_on = false;
                        Dead = 1;
                        PlayerPrefs.SetInt("Warrior_P5_Dead", 1);
                        UI_say.Say(Game.Color_Red + Name + " " + "已阵亡");
                        Warrior_AN.Play("Dead");
                        Hp = 0; Mp = 0;
                        PlayerPrefs.SetInt("Warrior_P5_Hp", Hp);
                        PlayerPrefs.SetInt("Warrior_P5_Mp", Mp);
                        ReTurn = true;
                    }
                }
                break;
            case 6:
                // State_on is re-read from PlayerPrefs every step, so writing 1 to the key from
                // elsewhere turns the state on.
                switch (PlayerPrefs.GetInt("Warrior_P5_State_on", 0))
                {
                    case 0:
                        State_on = false;
                        break;
                    case 1:
                        State_on = true;
                        break;
                }
                // Hitting and Frozen_on are mirrored to PlayerPrefs every step.
                if (Hitting)
                {
                    PlayerPrefs.SetInt("Warrior_P5_Hitting", 1);
                }
                if (!Hitting)
                {
                    PlayerPrefs.SetInt("Warrior_P5_Hitting", 0);
                }
                if (Frozen_on)
                {
                    PlayerPrefs.SetInt("Warrior_P5_Frozen_on", 1);
                }
                if (!Frozen_on)
                {
                    PlayerPrefs.SetInt("Warrior_P5_Frozen_on", 0);
                }
                // A request written as 1 to a Warrior_P5_Skill_N_on key is consumed here and reset
                // to 0, so it fires once. The in-memory flag stays set until the skill branch runs
                // with a living warrior and a target.
                if (PlayerPrefs.GetInt("Warrior_P5_Skill_1_on", 0) == 1)
                {
                    Skill_1_on = true;
                    PlayerPrefs.SetInt("Warrior_P5_Skill_1_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P5_Skill_2_on", 0) == 1)
                {
                    Skill_2_on = true;
                    PlayerPrefs.SetInt("Warrior_P5_Skill_2_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P5_Skill_3_on", 0) == 1)
                {
                    Skill_3_on = true;
                    PlayerPrefs.SetInt("Warrior_P5_Skill_3_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P5_Skill_4_on", 0) == 1)
                {
                    Skill_4_on = true;
                    PlayerPrefs.SetInt("Warrior_P5_Skill_4_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P5_Skill_5_on", 0) == 1)
                {
                    Skill_5_on = true;
                    PlayerPrefs.SetInt("Warrior_P5_Skill_5_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P5_Skill_6_on", 0) == 1)
                {
                    Skill_6_on = true;
                    PlayerPrefs.SetInt("Warrior_P5_Skill_6_on", 0);
                }
                if (Dead == 0)
                {
                    //refresh Hit param
                    Game.Warrior_Hitrate_temp = Hitrate;
                    Game.Warrior_Crit_temp = Crit;
                    // Both normal attacks and skills need a target; pending skill flags wait until
                    // one exists.
                    if (Game.Tag1_Num != 0)
                    {
                        #region Normal Hit
                        //compute
                        if ((HitCd_temp += Time.deltaTime) >= HitCd && !Hitting
                            )
                        {
                            // Same random head start as in scene 1.
                            HitCd_temp =
                            UnityEngine.Random.Range(0, 1000) / 1500f * HitCd;
                            //play Hit
                            if (!State_on)
                            {
                                // State_on swaps in the State_ animation and state fire effect,
                                // but the damage is still Sk_0_Attack.
                                Warrior_AN.Play("Hit");
                                Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
                            }
                            if (State_on)
                            {
                                Warrior_AN.Play("State_Hit");
                                Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
                            }
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            int Say_hit_temp =
                            UnityEngine.Random.Range(0, 100);
                            if (Say_hit_temp <= 3)
                            {
                                UI_say.Say(Say_Sk0);
                            }
                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type =
                            1;
                            Hit_obj.GetComponent<Hit_obj>().Value =
                            Sk_0_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                            2;
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                            // Same proc roll as for every other attack, driven by
                            // ContractSkill_0_lv.
                            if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        #endregion
                        // Each skill plays its animation and shout, clears its flag and sets
                        // Hitting, which holds off the normal attack for 0.5 s. It then spawns a
                        // hit with its own damage at Game.Tag1_Csys. Skills requested together all
                        // fire in the same step.
                        if (Skill_1_on)
                        {
                            Warrior_AN.Play("Hit");
                            UI_say.Say(Say_Sk1);
                            Skill_1_on = false;
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;
                            //refresh Hit param
                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type =
                            1;
                            Hit_obj.GetComponent<Hit_obj>().Value =
                            Sk_1_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                            2;
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);

                            if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        // Skill 2 also strikes Game.Tag2_Csys when a second target exists.
                        if (Skill_2_on)
                        {
                            Warrior_AN.Play("Hit");
                            UI_say.Say(Say_Sk2);
                            Skill_2_on = false;
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;
                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type =
                            1;
                            Hit_obj.GetComponent<Hit_obj>().Value =
                            Sk_2_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                            2;
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                            if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }

                            // The second target gets the damage object, the impact effect and its own proc roll.
                            if (Game.Tag2_Num != 0)
                            {
                                Instantiate(Hit_obj, Game.Tag2_Csys, Quaternion.identity);
                                Instantiate(Hit_Effect_0123, Game.Tag2_Csys, Quaternion.identity);
                                if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                                {
                                    Game.Warrior_Hit_buff = Hit_buff_num;
                                    Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                    Instantiate(Hit_buff_obj, Game.Tag2_Csys, Quaternion.identity);
                                }
                            }
                        }
                        if (Skill_3_on)
                        {
                            Warrior_AN.Play("Hit");
                            UI_say.Say(Say_Sk3);
                            Skill_3_on = false;
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;
                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type =
                            1;
                            Hit_obj.GetComponent<Hit_obj>().Value =
                            Sk_3_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                            2;
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);
                            if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        // Skills 4 to 6 use the State_Hit animation, the state fire effect and
                        // Hit_Effect_456 whether or not State_on is set.
                        if (Skill_4_on)
                        {
                            Warrior_AN.Play("State_Hit");
                            UI_say.Say(Say_Sk4);
                            Skill_4_on = false;
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;
                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type =
                            1;
                            Hit_obj.GetComponent<Hit_obj>().Value =
                            Sk_4_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                            2;
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
                            Instantiate(Hit_Effect_456, Game.Tag1_Csys, Quaternion.identity);

                            if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        if (Skill_5_on)
                        {
                            Warrior_AN.Play("State_Hit");
                            UI_say.Say(Say_Sk5);
                            Skill_5_on = false;
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;
                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type =
                            1;
                            Hit_obj.GetComponent<Hit_obj>().Value =
                            Sk_5_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                            2;
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
                            Instantiate(Hit_Effect_456, Game.Tag1_Csys, Quaternion.identity);

                            if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                        if (Skill_6_on)
                        {
                            Warrior_AN.Play("State_Hit");
                            UI_say.Say(Say_Sk6);
                            Skill_6_on = false;
                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                            Hitting = true;
                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;
                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type =
                            1;
                            Hit_obj.GetComponent<Hit_obj>().Value =
                            Sk_6_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID =
                            2;
                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);
                            Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
                            Instantiate(Hit_Effect_456, Game.Tag1_Csys, Quaternion.identity);

                            if ((Hit_buff_temp = UnityEngine.Random.Range(0, 100)) >= 100 - ContractSkill_0_lv)
                            {
                                Game.Warrior_Hit_buff = Hit_buff_num;
                                Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
                                Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);
                            }
                        }
                    }
                    //State
                    if (State_on)
                    {
                        // Entry latch: the effect, shout and State_Wait play on the first step of
                        // the state only.
                        if (!State_an_on)
                        {
                            State_an_on = true;
                            Instantiate(Effect_State_obj, transform.position, Quaternion.identity);
                            UI_say.Say(Say_SkState);
                            if (!Hitting)
                            {
                                Warrior_AN.Play("State_Wait");
                            }
                        }
                        // After 60 s the state ends. Writing 0 to the key is needed because the
                        // key is re-read every step and would otherwise turn the state back on.
                        if ((State_timer += Time.deltaTime) >= 60)
                        {
                            if (!Hitting)
                            {
                                Warrior_AN.Play("Wait");
                            }
                            State_timer = 0;
                            State_on = false;
                            State_an_on = false;
                            PlayerPrefs.SetInt("Warrior_P5_State_on", 0);
                        }
                    }
                }

                // The check runs even with no target present. Scene 6 death also sets Game.Dead_on
                // and clears the saved state flag so the state does not resume.
                if (Hp <= 0 && Dead == 0)
                {
                    Dead = 1;
                    PlayerPrefs.SetInt("Warrior_P5_Dead", 1);

                    UI_say.Say(Game.Color_Red + Name + " " + "已阵亡");
                    Warrior_AN.Play("Dead");
                    Hp = 0; Mp = 0;
                    PlayerPrefs.SetInt("Warrior_P5_Hp", Hp);
                    PlayerPrefs.SetInt("Warrior_P5_Mp", Mp);
                    Game.Dead_on = true;
                    ReTurn = true;
                    PlayerPrefs.SetInt("Warrior_P5_State_on", 0);
                }
                break;
        }
        /// Hitting
        if (Hitting)
        {
            // The attack flag and the hit-reaction flag each last 0.5 s of accumulated step time.
            if ((Hitting_timer += Time.deltaTime) >= 0.5f)
            {
                Hitting_timer = 0;
                Hitting = false;
            }
        }
        ///BeHitting
        if (BeHitting)
        {
            if ((BeHit_timer += Time.deltaTime) >= 0.5f)
            {
                BeHit_timer = 0;
                BeHitting = false;
            }
        }

        // Once per second a living, owned warrior regains a thousandth of each maximum, using
        // integer division: HpMax 154880 gives 154 HP, and an MpMax below 1000 gives no MP. The
        // values are saved each time because a recompute reloads them.
        if ((HpMp_UpCd += Time.deltaTime) >= 1
            && Dead == 0 && Have == 1)
        {
            Hp = Mathf.Clamp(Hp + HpMax / 1000, 0, HpMax);
            Mp = Mathf.Clamp(Mp + MpMax / 1000, 0, MpMax);
            HpMp_UpCd = 0;

            PlayerPrefs.SetInt("Warrior_P5_Hp", Hp);
            PlayerPrefs.SetInt("Warrior_P5_Mp", Mp);
        }
        if (PowerLv != 0)
        {
            // The power-up ends after 1800 s. The timer is saved every step, so it resumes across
            // loads instead of restarting.
            if ((WarriorPowerUp_Timer += Time.deltaTime) >= 1800)
            {
                // Clearing PowerLv in memory and in PlayerPrefs and then setting ReTurn removes
                // the factor of 1 + 0.2 × PowerLv at the next recompute.
                WarriorPowerUp_Timer = 0;
                PowerLv = 0;
                PlayerPrefs.SetInt("Warrior_P5_PowerLv", 0);
                ReTurn = true;
            }
            PlayerPrefs.SetFloat("Warrior_P5_WarriorPowerUp_Timer", WarriorPowerUp_Timer);
        }
        // Debuff 1 freezes the warrior for 5 s and pulses Game_Effect 1 every second. Reapplying
        // it only zeroes timer1, so the 5 s restart while the pulse keeps its rhythm.
        if (buff_1_on)
        {
            Frozen_on = true;
            if ((buff_1_timer1 += Time.deltaTime) >= 5)
            {
                buff_1_timer1 = 0;
                buff_1_on = false;
                Frozen_on = false;
            }
            if ((buff_1_timer2 += Time.deltaTime) >= 1)
            {
                buff_1_timer2 = 0;
                Game_Effect.Effect_on(1, transform.position);
            }
        }

        // Debuffs 2 to 4 only run their 5 s duration and effect pulse; nothing else in this class
        // reacts to them.
        if (buff_2_on)
        {
            if ((buff_2_timer1 += Time.deltaTime) >= 5)
            {
                buff_2_timer1 = 0;
                buff_2_on = false;
            }
            if ((buff_2_timer2 += Time.deltaTime) >= 1)
            {
                buff_2_timer2 = 0;

                Game_Effect.Effect_on(2, transform.position);
            }
        }
        if (buff_3_on)
        {
            if ((buff_3_timer1 += Time.deltaTime) >= 5)
            {
                buff_3_timer1 = 0;
                buff_3_on = false;
            }
            if ((buff_3_timer2 += Time.deltaTime) >= 1)
            {
                buff_3_timer2 = 0;

                Game_Effect.Effect_on(3, transform.position);
            }
        }
        if (buff_4_on)
        {
            if ((buff_4_timer1 += Time.deltaTime) >= 5)
            {
                buff_4_timer1 = 0;
                buff_4_on = false;
            }
            if ((buff_4_timer2 += Time.deltaTime) >= 1)
            {
                buff_4_timer2 = 0;

                Game_Effect.Effect_on(4, transform.position);
            }
        }
        // Debuff 5 holds DefDown_on for 5 s; the factor change below then triggers the recompute.
        if (buff_5_on)
        {
            DefDown_on = true;

            if ((buff_5_timer1 += Time.deltaTime) >= 5)
            {
                buff_5_timer1 = 0;
                buff_5_on = false;
                DefDown_on = false;
            }
            if ((buff_5_timer2 += Time.deltaTime) >= 1)
            {
                buff_5_timer2 = 0;

                Game_Effect.Effect_on(5, transform.position);
            }
        }
        // Debuff 6 holds AtkDown_on for 5 s in the same way.
        if (buff_6_on)
        {
            AtkDown_on = true;
            if ((buff_6_timer1 += Time.deltaTime) >= 5)
            {
                buff_6_timer1 = 0;
                buff_6_on = false;
                AtkDown_on = false;
            }
            if ((buff_6_timer2 += Time.deltaTime) >= 1)
            {
                buff_6_timer2 = 0;

                Game_Effect.Effect_on(6, transform.position);
            }
        }
        // Defence and attack debuffs halve the stats once a recompute picks up the new factor; a
        // change in either one sets ReTurn.
        float DefDown_prev = DefDown_temp;
        float AtkDown_prev = AtkDown_temp;
        if (DefDown_on)
        {
            DefDown_temp = 0.5f;

        }
        if (!DefDown_on)
        {
            DefDown_temp = 1;

        }
        if (AtkDown_on)
        {
            AtkDown_temp = 0.5f;
        }
        if (!AtkDown_on)
        {
            AtkDown_temp = 1;
        }
        // Comparing with the previous factor sets ReTurn only on a transition, not on every step a
        // debuff is active. Example: at Lv 1, Def 32 becomes 16 on the recompute after debuff 5
        // starts and returns to 32 after it ends.
        if (DefDown_temp != DefDown_prev || AtkDown_temp != AtkDown_prev)
        {
            ReTurn = true;
        }
    }
    //Say Behit
    void Say_Behit()
    {
        BeHitting = true;
        Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
        int say_be_temp =
                                UnityEngine.Random.Range(0, 100);
        // A 5 in 100 chance; Random.Range(0, 5) then gives 0 to 4, so Say_Be1 and Say_Be2 each get
        // 1 in 5 and Say_Be3 gets 3 in 5.
        if (say_be_temp < 5)
        {
            switch (UnityEngine.Random.Range(0, 5))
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
    /// Npc_Hit colliders damage a living warrior using the attacker values held in Game;
    /// Npc_Hit_buff colliders start a debuff whether or not the warrior is alive.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Npc_Hit" && Dead == 0)
        {
            // The hit roll is 0 to 99 compared with ≤, so a Game.Npc_Hitrate_temp of 80 hits on 81
            // of 100 rolls.
            int hitrate_temp =
                UnityEngine.Random.Range(0, 100);
            // Type 1 uses Npc_Atk against Def, and type 2 uses Npc_Matk against Mdef; any other
            // type deals nothing, but Hp is still saved.
            switch (Game.Npc_HitType)
            {
                case 1:
                    if (hitrate_temp <= Game.Npc_Hitrate_temp)
                    {
                        int crit_temp =
                      UnityEngine.Random.Range(0, 100);
                        // A crit doubles the attack before defence is subtracted. With Npc_Atk
                        // 500, Def 100 and Lv_Def 0.8, a crit deals (1000 - 100) × 0.8 = 720 and a
                        // normal hit (500 - 100) × 0.8 = 320. The lower clamp of 1 means every
                        // landed hit does at least 1 damage.
                        if (crit_temp <= Game.Npc_Crit_temp)
                        {
                            BeHit_Num =
                         Mathf.Clamp((int)(((Game.Npc_Atk * 2L - Def)) * Lv_Def),
                         1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);

                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (crit_temp > Game.Npc_Crit_temp)
                        {
                            BeHit_Num =
                          Mathf.Clamp((int)(((Game.Npc_Atk - Def)) * Lv_Def),
                          1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }
                        // The hit-reaction animation and chatter are skipped while attacking, so
                        // the attack animation is not interrupted; the damage still applies.
                        if (!Hitting)
                        {
                            if (!State_on)
                            {
                                Warrior_AN.Play("BeHit");
                            }
                            if (State_on)
                            {
                                Warrior_AN.Play("State_BeHit");
                            }
                            Say_Behit();
                        }
                    }
                    else
                    {
                        // A miss shows Game.Miss_text with display type 2 and changes nothing.
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                    }
                    break;
                case 2:
                    if (hitrate_temp <= Game.Npc_Hitrate_temp)
                    {
                        int crit_temp =
                      UnityEngine.Random.Range(0, 100);
                        if (crit_temp <= Game.Npc_Crit_temp)
                        {
                            BeHit_Num =
                             Mathf.Clamp((int)(((Game.Npc_Matk * 2L - Mdef)) * Lv_Def),
                             1, 999999999);

                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (crit_temp > Game.Npc_Crit_temp)
                        {
                            BeHit_Num =
                          Mathf.Clamp((int)(((Game.Npc_Matk - Mdef)) * Lv_Def),
                          1, 999999999);
                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);
                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }
                        if (!Hitting)
                        {
                            if (!State_on)
                            {
                                Warrior_AN.Play("BeHit");
                            }
                            if (State_on)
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
            // Saved after every Npc_Hit, because a recompute reloads Hp from PlayerPrefs.
            PlayerPrefs.SetInt("Warrior_P5_Hp", Hp);
        }
        if (other.tag == "Npc_Hit_buff")
        {
            // Reapplying a debuff restarts its 5 s duration by zeroing timer1; types outside 1 to
            // 6 are ignored.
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

/*
 * Runs one combat unit whose state lives in PlayerPrefs under "Warrior_P4_" keys. LateUpdate
 * checks stored experience every 0.1 s and levels the unit up. Whenever the static ReTurn flag is
 * set, it reloads saved progress and recomputes stats, skill damage, cooldowns, costs and texts.
 * It writes those values back, then places and animates the unit for Game.Scene_Num. FixedUpdate
 * runs auto-attacks, PlayerPrefs-triggered skills, death, the 60 s alternate form, regeneration,
 * the power boost and six timed debuffs, while OnTriggerEnter2D applies enemy hits and debuffs.
 * Anything that changes a stat input must set ReTurn, or the cached stats stay stale.
 */
using UnityEngine;

public class Warrior_P4 : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every Warrior_P4 instance and any class can raise it. While
    /// it is true, the next LateUpdate clears it and runs the full reload-and-recompute block.
    /// Start, level-up, death, boost expiry and debuff changes all set it here.
    /// </summary>
    public static bool ReTurn = true;

    /// <summary>
    /// Accumulates frame time so the level-up check and HP bar refresh run about ten times a second
    /// rather than every frame.
    /// </summary>
    float ReTurnCD;
    /// <summary>
    /// Star level, clamped to 0–3 on reload. It multiplies per-level growth by 1 + Slv², so Slv 3
    /// grows ten times as fast per level as Slv 0. It also picks the name colour and the "Slv"+Slv
    /// effect animation.
    /// </summary>
    int Slv;
    /// <summary>
    /// Experience needed for the next level, 30·(Lv³+1)+350. Lv 1 needs 410 and Lv 10 needs 30 380.
    /// At the cap of Lv 100 it is 30 000 380, well inside int range.
    /// </summary>
    int NextExp;

    int Lv = 1;

    string Name;
    string Rank;

    string icon_Name;

    public GameObject Name_Text;

    public GameObject Hp_Bar;
    public GameObject Hp_Bar_all;

    /// <summary>
    /// Ownership value read from "Warrior_P4_Have", where 1 means owned. The greeting, idle chatter
    /// and regeneration run only when it is 1.
    /// </summary>
    int Have;
    /// <summary>
    /// Mirrors "Warrior_P4_Dead", where 1 stops attacks, regeneration and incoming damage. Within
    /// this class it becomes 1 only through the Hp &lt;= 0 checks in FixedUpdate.
    /// </summary>
    int Dead;

    public Animator Warrior_AN;
    public Animator Slv_Effect_AN;

    public GameObject Effect_lvup;

    int Hp, HpMax;
    int Mp, MpMax;

    int Atk;
    int Matk;
    int Def;
    int Mdef;

    /// <summary>
    /// Auto-attack interval, set to 3 s on every reload; HitCd_temp accumulates physics time toward
    /// it and is reseeded with a random head start after each attack.
    /// </summary>
    float HitCd;
    float HitCd_temp;

    /// <summary>
    /// Regeneration clock. It is reset only when a tick actually heals, so once the unit is owned
    /// and alive again the first tick comes on the next physics step.
    /// </summary>
    float HpMp_UpCd;

    int Skill_Type;
    int Crit;

    int Hitrate;

    int BeHit_Num;
    /// <summary>
    /// Multiplier on incoming damage, 1 − 50·Lv/(50·Lv + Game.Lv_Def_Rate), applied as the last
    /// factor of every damage roll in OnTriggerEnter2D.
    /// </summary>
    float Lv_Def;

    int Skill_0_lv;
    int Skill_1_lv;
    int Skill_2_lv;
    int Skill_3_lv;
    int Skill_4_lv;
    int Skill_5_lv;
    int Skill_6_lv;

    string Skill_0_name = "满月斩";
    string Skill_1_name = "空绝斩";
    string Skill_2_name = "裂魂斩";
    string Skill_3_name = "破魂斩";
    string Skill_4_name = "破灭斩";
    string Skill_5_name = "死亡切割";
    string Skill_6_name = "安魂斩";

    string ContractSkill_0_name = "特性强化";
    string ContractSkill_1_name = "生命强化";
    string ContractSkill_2_name = "法力强化";
    string ContractSkill_3_name = "物理攻击强化";
    string ContractSkill_4_name = "魔法攻击强化";
    string ContractSkill_5_name = "物理防御强化";
    string ContractSkill_6_name = "魔法防御强化";

    string Skill_0_iconName = "icon_P4_S0";
    string Skill_1_iconName = "icon_P4_S1";
    string Skill_2_iconName = "icon_P4_S2";
    string Skill_3_iconName = "icon_P4_S3";
    string Skill_4_iconName = "icon_P4_S4";
    string Skill_5_iconName = "icon_P4_S5";
    string Skill_6_iconName = "icon_P4_S6";

    string ContractSkill_0_iconName = "icon_P4_CS0";
    string ContractSkill_1_iconName = "icon_P1-6_CS1";
    string ContractSkill_2_iconName = "icon_P1-6_CS2";
    string ContractSkill_3_iconName = "icon_P1-6_CS3";
    string ContractSkill_4_iconName = "icon_P1-6_CS4";
    string ContractSkill_5_iconName = "icon_P1-6_CS5";
    string ContractSkill_6_iconName = "icon_P1-6_CS6";

    /// <summary>
    /// Damage values of the seven skills. They are recomputed on every reload from Matk and the
    /// skill levels and clamped to Game.ValueMax.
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

    /// <summary>
    /// Mana costs of skills 1–6; skill 0, the basic attack, has none. In this class these values
    /// are only computed and stored to PlayerPrefs.
    /// </summary>
    int Sk_1_Mp;
    int Sk_2_Mp;
    int Sk_3_Mp;
    int Sk_4_Mp;
    int Sk_5_Mp;
    int Sk_6_Mp;

    int ContractSkill_0_lv;
    int ContractSkill_1_lv;
    int ContractSkill_2_lv;
    int ContractSkill_3_lv;
    int ContractSkill_4_lv;
    int ContractSkill_5_lv;
    int ContractSkill_6_lv;

    string Skill_0_tip;
    string Skill_1_tip;
    string Skill_2_tip;
    string Skill_3_tip;
    string Skill_4_tip;
    string Skill_5_tip;
    string Skill_6_tip;

    string ContractSkill_0_tip;
    string ContractSkill_1_tip;
    string ContractSkill_2_tip;
    string ContractSkill_3_tip;
    string ContractSkill_4_tip;
    string ContractSkill_5_tip;
    string ContractSkill_6_tip;

    /// <summary>
    /// Pending casts of skills 1–6. Each is set in scene 5 when its PlayerPrefs trigger key reads
    /// 1, and cleared when the cast runs. A cast needs the unit alive and Game.Tag1_Num non-zero,
    /// so until then the flag stays pending.
    /// </summary>
    bool Skill_1_on;
    bool Skill_2_on;
    bool Skill_3_on;
    bool Skill_4_on;
    bool Skill_5_on;
    bool Skill_6_on;

    /// <summary>
    /// Alternate-form state for scene 5. State_on mirrors "Warrior_P4_State_on" and State_timer
    /// ends the form after 60 s. State_an_on makes the entry effect and line play once per
    /// activation.
    /// </summary>
    bool State_on;
    float State_timer;
    bool State_an_on;

    /// <summary>
    /// Marks a 0.5 s attack window. While it is true, the scene 1 auto-attack waits, idle
    /// animations are not replayed and hit reactions are skipped.
    /// </summary>
    bool Hitting;
    float Hitting_timer;

    public GameObject HitDian;
    public GameObject HitDian_state;

    public GameObject Hit_Fire;
    public GameObject Hit_Fire_state;

    public GameObject Effect_State_obj;

    public GameObject Hit_Effect_0123;
    public GameObject Hit_Effect_45;
    public GameObject Hit_Effect_6;

    public GameObject Hit_obj;
    public GameObject Hit_buff_obj;

    public GameObject Say_Hit_obj;
    public GameObject Say_BeHit_obj;

    /// <summary>
    /// Loaded from and saved back to PlayerPrefs on each reload, unchanged in between.
    /// </summary>
    int WarriorGaE;
    float WarriorPowerUp_Timer;

    /// <summary>
    /// Each PowerLv adds 20 % to every stat through PowerUp while the boost lasts. It is reset to 0
    /// after 1800 s of accumulated physics time.
    /// </summary>
    int PowerLv;
    float PowerUp;

    /// <summary>
    /// Rebirth count, clamped to 0–5. Each rebirth adds 30 % to every stat through Relife_up, so 5
    /// rebirths give ×2.5.
    /// </summary>
    int Relife;
    float Relife_up;

    /// <summary>
    /// Set by Say_Behit and cleared after 0.5 s. While it is true, scenes 1 and 5 do not replay the
    /// idle animation over the hit reaction.
    /// </summary>
    bool BeHitting;
    float BeHit_timer;

    /// <summary>
    /// Keeps the greeting to once per component lifetime, even though the reload block runs many
    /// times.
    /// </summary>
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
    /// Indexed by the chatter roll, which is 1–5, so the array needs at least six entries. Entry 0
    /// is not indexed by this class.
    /// </summary>
    public GameObject[] Say_obj;

    string Say_Be1;
    string Say_Be2;
    string Say_Be3;

    /// <summary>
    /// Chatter clock. Negative starting values add a random extra delay before the next line.
    /// </summary>
    float Say_timer;

    /// <summary>
    /// Six debuff slots, set by "Npc_Hit_buff" triggers. Each lasts 5 s (timer1) and pulses its
    /// visual every 1 s (timer2). Slot 1 also freezes the unit, slot 5 halves its defences and slot
    /// 6 halves its attacks.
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
    /// While true, the scene 1 auto-attack is held back; in scene 5 it is mirrored into
    /// PlayerPrefs.
    /// </summary>
    bool Frozen_on;

    bool DefDown_on;
    /// <summary>
    /// Starts at 1, so stats are unreduced until FixedUpdate first evaluates the debuffs.
    /// </summary>
    float DefDown_temp = 1;

    bool AtkDown_on;
    float AtkDown_temp = 1;

    /// <summary>
    /// Combat-power score: HpMax/10 + MpMax/10 plus half of each attack and defence stat, saved as
    /// a string.
    /// </summary>
    int Power;

    /// <summary>
    /// Resets per-instance combat state and raises ReTurn so the first LateUpdate loads saved data.
    /// Until that happens, every stat is zero.
    /// </summary>
    void Start()
    {
        // The int overload of Random.Range returns −30 to −1, so with timeScale 1 the first
        // chatter comes 31–60 s after start.
        Say_timer = Random.Range(-30, 0);

        Skill_1_on = false;
        Skill_2_on = false;
        Skill_3_on = false;
        Skill_4_on = false;
        Skill_5_on = false;
        Skill_6_on = false;

        // Hit_buff publishes this value as Game.Warrior_Hit_buff when lifesteal triggers.
        Hit_buff_num = 4;

        State_on = false;
        State_timer = 0;

        ReTurn = true;
    }

    /// <summary>
    /// Runs two parts each frame: a throttled level-up and HP bar check, then the full reload if
    /// ReTurn is set. A level-up raises ReTurn first, so the reload runs in the same frame with the
    /// new level.
    /// </summary>
    void LateUpdate()
    {
        // The compound assignment adds the frame time before testing. The check runs once the
        // total passes 0.1 s, then restarts from 0, dropping any excess.
        if ((ReTurnCD += Time.deltaTime) >= 0.1f)
        {
            ReTurnCD = 0;

            //------------------------------------

            Lv = PlayerPrefs.GetInt("Warrior_P4_Lv", 1);

            // Lv is reread from PlayerPrefs on every tick, so a level written elsewhere is used
            // even before the next reload.
            NextExp = 30 * (Lv * Lv * Lv + 1) + 350;

            // Only one level is gained per tick; surplus experience stays stored and is checked
            // again 0.1 s later. For example, Lv 1 with 1000 Exp becomes Lv 2 with 590 left, then
            // waits for 30·9+350 = 620.
            if (PlayerPrefs.GetInt("Warrior_P4_Exp", 0) >= NextExp && Lv < 100)
            {
                UI_all.Say_lvup_on = true;

                // Refills HP and MP to the current maxima, which still belong to the old level.
                // The reload then computes larger maxima, and its clamp keeps these values.
                Hp = HpMax;
                Mp = MpMax;

                PlayerPrefs.SetInt("Warrior_P4_Hp", Hp);
                PlayerPrefs.SetInt("Warrior_P4_Mp", Mp);

                // Spawns the level-up effect at the unit's current position.
                Instantiate(Effect_lvup, transform.position, Quaternion.identity);

                // Experience is subtracted rather than reset, so any overflow carries into the
                // next level.
                PlayerPrefs.SetInt("Warrior_P4_Exp", PlayerPrefs.GetInt("Warrior_P4_Exp", 0) - NextExp);
                PlayerPrefs.SetInt("Warrior_P4_Lv", PlayerPrefs.GetInt("Warrior_P4_Lv", 1) + 1);

                ReTurn = true;

                // Announces the level-up through the shared chat line in blue.
                UI_say.Say(Game.Color_Blue + Name + " 等级提升");
            }

            // The 0.01 offsets keep the division defined when HpMax is 0, and the bar then shows
            // 0.01/0.01 = 1, full. For example, Hp 50 000 of 134 850 gives a scale of about 0.37.
            Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((Hp + 0.01f) / (HpMax + 0.01f), 0, 1), 1, 1);
        }

        if (ReTurn == true)
        {
            // Cleared first, so any flag raised during or after this pass triggers another pass
            // next frame.
            ReTurn = false;

            //------------------------------

            icon_Name = "icon_Warrior_P4";

            // Stores a default display name the first time. Afterwards the saved name is used,
            // including one written elsewhere.
            if (PlayerPrefs.GetString("Warrior_P4_Name", string.Empty) == string.Empty)
            {
                PlayerPrefs.SetString("Warrior_P4_Name", "绯红地狱");
            }

            Name = PlayerPrefs.GetString("Warrior_P4_Name", string.Empty);

            //----------------------------

            Have = PlayerPrefs.GetInt("Warrior_P4_Have", 0);

            Lv = PlayerPrefs.GetInt("Warrior_P4_Lv", 1);
            Slv = PlayerPrefs.GetInt("Warrior_P4_Slv", 0);

            // The 999999999 defaults make a save with no HP/MP start full, because the values are
            // clamped to HpMax/MpMax below.
            Hp = PlayerPrefs.GetInt("Warrior_P4_Hp", 999999999);
            Mp = PlayerPrefs.GetInt("Warrior_P4_Mp", 999999999);

            Dead = PlayerPrefs.GetInt("Warrior_P4_Dead", 0);

            //----------------------------------------------------

            Skill_0_lv = PlayerPrefs.GetInt("Warrior_P4_Skill_0_lv", 1);

            Skill_1_lv = PlayerPrefs.GetInt("Warrior_P4_Skill_1_lv", 1);
            Skill_2_lv = PlayerPrefs.GetInt("Warrior_P4_Skill_2_lv", 1);
            Skill_3_lv = PlayerPrefs.GetInt("Warrior_P4_Skill_3_lv", 1);

            Skill_4_lv = PlayerPrefs.GetInt("Warrior_P4_Skill_4_lv", 1);
            Skill_5_lv = PlayerPrefs.GetInt("Warrior_P4_Skill_5_lv", 1);
            Skill_6_lv = PlayerPrefs.GetInt("Warrior_P4_Skill_6_lv", 1);

            ContractSkill_0_lv = PlayerPrefs.GetInt("Warrior_P4_ContractSkill_0_lv", 0);

            ContractSkill_1_lv = PlayerPrefs.GetInt("Warrior_P4_ContractSkill_1_lv", 0);
            ContractSkill_2_lv = PlayerPrefs.GetInt("Warrior_P4_ContractSkill_2_lv", 0);
            ContractSkill_3_lv = PlayerPrefs.GetInt("Warrior_P4_ContractSkill_3_lv", 0);
            ContractSkill_4_lv = PlayerPrefs.GetInt("Warrior_P4_ContractSkill_4_lv", 0);
            ContractSkill_5_lv = PlayerPrefs.GetInt("Warrior_P4_ContractSkill_5_lv", 0);
            ContractSkill_6_lv = PlayerPrefs.GetInt("Warrior_P4_ContractSkill_6_lv", 0);

            WarriorGaE = PlayerPrefs.GetInt("Warrior_P4_WarriorGaE", 0);
            WarriorPowerUp_Timer = PlayerPrefs.GetFloat("Warrior_P4_WarriorPowerUp_Timer", 0);

            PowerLv = PlayerPrefs.GetInt("Warrior_P4_PowerLv", 0);

            Relife = PlayerPrefs.GetInt("Warrior_P4_Relife", 0);

            // These clamps bound the saved values: Lv 1–100, Slv 0–3, skill levels 1–100, contract
            // levels 0–100 and rebirths 0–5.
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

            //--------------------------------------------------

            Relife_up = 0.3f * Relife;

            // For example, PowerLv 2 gives PowerUp 0.4, which scales every stat by 1.4.
            PowerUp = 0.2f * PowerLv;

            // Max HP starts from a level base of 134 600 + 250·Lv·(1+Slv²). It is multiplied by
            // the rebirth, global, artifact, boost and contract bonuses (2 % per ContractSkill_1
            // level), then a flat artifact bonus is added and the result clamped to 0–999 999 999.
            // With every bonus at zero, Lv 1 Slv 0 gives 134 850.
            HpMax = Mathf.Clamp((int)((134600 + 250 * Lv * (1 + Slv * Slv)) * (1 + Relife_up) * (1 + Game.HpMax_all) * (1 + Game_Artifact.Artifact_Hp) * (1 + PowerUp) * (1 + ContractSkill_1_lv * 0.02f) + Game_Artifact.Artifact_HpUp), 0, 999999999);
            // Max MP follows the same chain with a base of 2200 + 21·Lv·(1+Slv²) and
            // ContractSkill_2. Lv 1 with no bonuses gives 2221.
            MpMax = Mathf.Clamp((int)((2200 + 21 * Lv * (1 + Slv * Slv)) * (1 + Relife_up) * (1 + Game.MpMax_all) * (1 + Game_Artifact.Artifact_Mp) * (1 + PowerUp) * (1 + ContractSkill_2_lv * 0.02f) + Game_Artifact.Artifact_MpUp), 0, 999999999);

            // AtkDown_temp is 0.5 while the attack-down status is active. It takes effect when
            // this block runs, which a change in it triggers.
            Atk = Mathf.Clamp((int)((74 + 7.5f * Lv * (1 + Slv * Slv)) * (1 + Relife_up) * (1 + Game.Atk_all) * (1 + Game_Artifact.Artifact_Atk) * (1 + PowerUp) * (1 + ContractSkill_3_lv * 0.02f) * AtkDown_temp + Game_Artifact.Artifact_AtkUp), 0, 999999999);
            Matk = Mathf.Clamp((int)((84 + 16.0f * Lv * (1 + Slv * Slv)) * (1 + Relife_up) * (1 + Game.Matk_all) * (1 + Game_Artifact.Artifact_Matk) * (1 + PowerUp) * (1 + ContractSkill_4_lv * 0.02f) * AtkDown_temp + Game_Artifact.Artifact_MatkUp), 0, 999999999);

            // DefDown_temp halves both defences in the same way.
            Def = Mathf.Clamp((int)((8 + 9.8f * Lv * (1 + Slv * Slv)) * (1 + Relife_up) * (1 + Game.Def_all) * (1 + Game_Artifact.Artifact_Def) * (1 + PowerUp) * (1 + ContractSkill_5_lv * 0.02f) * DefDown_temp + Game_Artifact.Artifact_DefUp), 0, 999999999);
            Mdef = Mathf.Clamp((int)((8 + 9.8f * Lv * (1 + Slv * Slv)) * (1 + Relife_up) * (1 + Game.Mdef_all) * (1 + Game_Artifact.Artifact_Mdef) * (1 + PowerUp) * (1 + ContractSkill_6_lv * 0.02f) * DefDown_temp + Game_Artifact.Artifact_MdefUp), 0, 999999999);

            // Evaluated with Lv already clamped to 1–100; OnTriggerEnter2D multiplies every
            // incoming damage roll by it.
            Lv_Def = 1 - 50 * Lv / (50 * Lv + Game.Lv_Def_Rate);

            //-----------------------------------------------

            Power = Mathf.Clamp((int)(HpMax / 10f + MpMax / 10f + Atk / 2f + Matk / 2f + Def / 2f + Mdef / 2f), 0, 999999999);

            //--------------------------------

            Hp = Mathf.Clamp(Hp, 0, HpMax);
            // Saved HP/MP are clamped after the maxima are recomputed. A lower maximum, for
            // example when the power boost expires, therefore trims the current values.
            Mp = Mathf.Clamp(Mp, 0, MpMax);

            //-----------------------------------------

            HitCd = 3f;
            // Hitrate and Crit are published through Game statics before every attack. Crit is
            // taken from the global Game.Crit_all, truncated to int.
            Hitrate = 80;
            Crit = (int)Game.Crit_all;

            // Skill 0 is the basic attack, dealing Matk·(1 + 0.1·level). For example, Matk 100 at
            // level 1 gives 110.
            Sk_0_Attack = (long)Mathf.Clamp(Matk * (1 + Skill_0_lv * 0.1f), 0, Game.ValueMax);
            Sk_1_Attack = (long)Mathf.Clamp(Matk * (1.5f + Skill_1_lv * 0.15f), 0, Game.ValueMax);
            Sk_2_Attack = (long)Mathf.Clamp(Matk * (2.0f + Skill_2_lv * 0.20f), 0, Game.ValueMax);
            Sk_3_Attack = (long)Mathf.Clamp((long)(Matk * (2.8 + Skill_3_lv * 0.28f)), 0, Game.ValueMax);

            // Skills 4–6 scale with the levels of skills 1–3, not their own. The reload also
            // copies those levels into Skill_4–6_lv before saving.
            Sk_4_Attack = (long)Mathf.Clamp((long)(Matk * (2.5 + Skill_1_lv * 0.25f)), 0, Game.ValueMax);
            Sk_5_Attack = (long)Mathf.Clamp((long)(Matk * (4.5 + Skill_2_lv * 0.45f)), 0, Game.ValueMax);
            Sk_6_Attack = (long)Mathf.Clamp((long)(Matk * (8.5 + Skill_3_lv * 0.84f)), 0, Game.ValueMax);

            // Cooldowns shrink by 1 % per skill level plus Game.CDhit_all percent, with a floor of
            // 0.1 s. For example, skill 1 at level 1 with no global reduction gives 6 − 6·0.01 =
            // 5.94 s.
            Sk_0_Cd = Mathf.Clamp(3 - 3f * (Skill_0_lv * 0.01f + Game.CDhit_all / 100f), 0.1f, 3f);

            Sk_1_Cd = Mathf.Clamp(6f - 6.0f * (Skill_1_lv * 0.01f + Game.CDhit_all / 100f), 0.1f, 6f);
            Sk_2_Cd = Mathf.Clamp(9f - 9.0f * (Skill_2_lv * 0.01f + Game.CDhit_all / 100f), 0.1f, 9f);
            Sk_3_Cd = Mathf.Clamp(14f - 14.0f * (Skill_3_lv * 0.01f + Game.CDhit_all / 100f), 0.1f, 14f);

            Sk_4_Cd = Mathf.Clamp(12f - 12.0f * (Skill_1_lv * 0.01f + Game.CDhit_all / 100f), 0.1f, 12f);
            Sk_5_Cd = Mathf.Clamp(16f - 16.0f * (Skill_2_lv * 0.01f + Game.CDhit_all / 100f), 0.1f, 16f);
            Sk_6_Cd = Mathf.Clamp(24f - 24.0f * (Skill_3_lv * 0.01f + Game.CDhit_all / 100f), 0.1f, 24f);

            // Mana cost grows 10 % per level, so skill 1 at level 1 costs (int)(80·1.1) = 88.
            Sk_1_Mp = (int)(80 * (1 + 0.1f * Skill_1_lv));
            Sk_2_Mp = (int)(120 * (1 + 0.1f * Skill_2_lv));
            Sk_3_Mp = (int)(150 * (1 + 0.1f * Skill_3_lv));

            Sk_4_Mp = (int)(180 * (1 + 0.1f * Skill_1_lv));
            Sk_5_Mp = (int)(260 * (1 + 0.1f * Skill_2_lv));
            Sk_6_Mp = (int)(450 * (1 + 0.1f * Skill_3_lv));

            // Tooltips embed the current damage numbers between colour codes, so they are rebuilt
            // on every reload.
            Skill_0_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_0_Attack + Game.Color_Grey + " 魔法攻击力伤害";

            Skill_1_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_1_Attack + Game.Color_Grey + " 魔法攻击力伤害";
            Skill_2_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_2_Attack + Game.Color_Grey + " 魔法攻击力伤害";
            Skill_3_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_3_Attack + Game.Color_Grey + " 魔法攻击力伤害";

            Skill_4_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_4_Attack + Game.Color_Grey + " 魔法攻击力伤害";
            Skill_5_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_5_Attack + Game.Color_Grey + " 魔法攻击力伤害";
            Skill_6_tip = Game.Color_Grey + "对单体目标造成 " + Game.Color_Yellow + Sk_6_Attack + Game.Color_Grey + " 魔法攻击力伤害";

            // The lifesteal tooltip shows the level as a percentage (level 5 → 5%), the same
            // chance Hit_buff rolls. The other contract tooltips show 2 % per level (level 5 →
            // 10%).
            ContractSkill_0_tip = Game.Color_Grey + "提高 " + Game.Color_Green + (ContractSkill_0_lv * 0.01f * 100).ToString("0") + "%" + Game.Color_Grey + " 几率攻击造成吸血效果";

            ContractSkill_1_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_1_lv * 0.02f * 100).ToString("0") + "%" + Game.Color_Grey + " 生命";
            ContractSkill_2_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_2_lv * 0.02f * 100).ToString("0") + "%" + Game.Color_Grey + " 法力";

            ContractSkill_3_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_3_lv * 0.02f * 100).ToString("0") + "%" + Game.Color_Grey + " 物攻";
            ContractSkill_4_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_4_lv * 0.02f * 100).ToString("0") + "%" + Game.Color_Grey + " 魔攻";

            ContractSkill_5_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_5_lv * 0.02f * 100).ToString("0") + "%" + Game.Color_Grey + " 物防";
            ContractSkill_6_tip = Game.Color_Grey + "提高自身 " + Game.Color_Green + (ContractSkill_6_lv * 0.02f * 100).ToString("0") + "%" + Game.Color_Grey + " 魔防";

            //--------------------------------

            PlayerPrefs.SetInt("Warrior_P4_Hp", Hp);
            // All derived values are written back under "Warrior_P4_" keys, where code outside
            // this class can read stats, skill data and texts.
            PlayerPrefs.SetInt("Warrior_P4_Mp", Mp);

            PlayerPrefs.SetInt("Warrior_P4_Skill_0_lv", Skill_0_lv);

            PlayerPrefs.SetInt("Warrior_P4_Skill_1_lv", Skill_1_lv);
            PlayerPrefs.SetInt("Warrior_P4_Skill_2_lv", Skill_2_lv);
            PlayerPrefs.SetInt("Warrior_P4_Skill_3_lv", Skill_3_lv);

            // Makes the saved levels of skills 4–6 always equal those of skills 1–3 after a
            // reload, matching the levels their damage and costs use.
            Skill_4_lv = Skill_1_lv;
            Skill_5_lv = Skill_2_lv;
            Skill_6_lv = Skill_3_lv;

            PlayerPrefs.SetInt("Warrior_P4_Skill_4_lv", Skill_4_lv);
            PlayerPrefs.SetInt("Warrior_P4_Skill_5_lv", Skill_5_lv);
            PlayerPrefs.SetInt("Warrior_P4_Skill_6_lv", Skill_6_lv);

            PlayerPrefs.SetInt("Warrior_P4_Skill_1_Mp", Sk_1_Mp);
            PlayerPrefs.SetInt("Warrior_P4_Skill_2_Mp", Sk_2_Mp);
            PlayerPrefs.SetInt("Warrior_P4_Skill_3_Mp", Sk_3_Mp);

            PlayerPrefs.SetInt("Warrior_P4_Skill_4_Mp", Sk_4_Mp);
            PlayerPrefs.SetInt("Warrior_P4_Skill_5_Mp", Sk_5_Mp);
            PlayerPrefs.SetInt("Warrior_P4_Skill_6_Mp", Sk_6_Mp);

            PlayerPrefs.SetFloat("Warrior_P4_Skill_1_Cd", Sk_1_Cd);
            PlayerPrefs.SetFloat("Warrior_P4_Skill_2_Cd", Sk_2_Cd);
            PlayerPrefs.SetFloat("Warrior_P4_Skill_3_Cd", Sk_3_Cd);

            PlayerPrefs.SetFloat("Warrior_P4_Skill_4_Cd", Sk_4_Cd);
            PlayerPrefs.SetFloat("Warrior_P4_Skill_5_Cd", Sk_5_Cd);
            PlayerPrefs.SetFloat("Warrior_P4_Skill_6_Cd", Sk_6_Cd);

            //-----------------------------------------

            PlayerPrefs.SetInt("Warrior_P4_ContractSkill_0_lv", ContractSkill_0_lv);

            PlayerPrefs.SetInt("Warrior_P4_ContractSkill_1_lv", ContractSkill_1_lv);
            PlayerPrefs.SetInt("Warrior_P4_ContractSkill_2_lv", ContractSkill_2_lv);
            PlayerPrefs.SetInt("Warrior_P4_ContractSkill_3_lv", ContractSkill_3_lv);
            PlayerPrefs.SetInt("Warrior_P4_ContractSkill_4_lv", ContractSkill_4_lv);
            PlayerPrefs.SetInt("Warrior_P4_ContractSkill_5_lv", ContractSkill_5_lv);
            PlayerPrefs.SetInt("Warrior_P4_ContractSkill_6_lv", ContractSkill_6_lv);

            //----------------------------------------- 

            PlayerPrefs.SetInt("Warrior_P4_WarriorGaE", WarriorGaE);

            PlayerPrefs.SetFloat("Warrior_P4_WarriorPowerUp_Timer", WarriorPowerUp_Timer);

            PlayerPrefs.SetInt("Warrior_P4_PowerLv", PowerLv);

            PlayerPrefs.SetInt("Warrior_P4_Relife", Relife);

            //------------------------------------

            PlayerPrefs.SetInt("Warrior_P4_HpMax", HpMax);
            PlayerPrefs.SetInt("Warrior_P4_MpMax", MpMax);

            PlayerPrefs.SetInt("Warrior_P4_Atk", Atk);
            PlayerPrefs.SetInt("Warrior_P4_Matk", Matk);

            PlayerPrefs.SetInt("Warrior_P4_Def", Def);
            PlayerPrefs.SetInt("Warrior_P4_Mdef", Mdef);

            // Power is saved with SetString, unlike the other stats.
            PlayerPrefs.SetString("Warrior_P4_Power", Power.ToString());

            //-------------------------

            PlayerPrefs.SetString("Warrior_P4_Skill_0_iconName", Skill_0_iconName);

            PlayerPrefs.SetString("Warrior_P4_Skill_1_iconName", Skill_1_iconName);
            PlayerPrefs.SetString("Warrior_P4_Skill_2_iconName", Skill_2_iconName);
            PlayerPrefs.SetString("Warrior_P4_Skill_3_iconName", Skill_3_iconName);

            PlayerPrefs.SetString("Warrior_P4_Skill_4_iconName", Skill_4_iconName);
            PlayerPrefs.SetString("Warrior_P4_Skill_5_iconName", Skill_5_iconName);
            PlayerPrefs.SetString("Warrior_P4_Skill_6_iconName", Skill_6_iconName);

            //-------------------------

            PlayerPrefs.SetString("Warrior_P4_Skill_0_name", Skill_0_name);

            PlayerPrefs.SetString("Warrior_P4_Skill_1_name", Skill_1_name);
            PlayerPrefs.SetString("Warrior_P4_Skill_2_name", Skill_2_name);
            PlayerPrefs.SetString("Warrior_P4_Skill_3_name", Skill_3_name);

            PlayerPrefs.SetString("Warrior_P4_Skill_4_name", Skill_4_name);
            PlayerPrefs.SetString("Warrior_P4_Skill_5_name", Skill_5_name);
            PlayerPrefs.SetString("Warrior_P4_Skill_6_name", Skill_6_name);

            //-------------------------

            PlayerPrefs.SetString("Warrior_P4_Skill_0_tip", Skill_0_tip);

            PlayerPrefs.SetString("Warrior_P4_Skill_1_tip", Skill_1_tip);
            PlayerPrefs.SetString("Warrior_P4_Skill_2_tip", Skill_2_tip);
            PlayerPrefs.SetString("Warrior_P4_Skill_3_tip", Skill_3_tip);

            PlayerPrefs.SetString("Warrior_P4_Skill_4_tip", Skill_4_tip);
            PlayerPrefs.SetString("Warrior_P4_Skill_5_tip", Skill_5_tip);
            PlayerPrefs.SetString("Warrior_P4_Skill_6_tip", Skill_6_tip);

            //----------------------------

            PlayerPrefs.SetString("Warrior_P4_ContractSkill_0_iconName", ContractSkill_0_iconName);

            PlayerPrefs.SetString("Warrior_P4_ContractSkill_1_iconName", ContractSkill_1_iconName);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_2_iconName", ContractSkill_2_iconName);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_3_iconName", ContractSkill_3_iconName);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_4_iconName", ContractSkill_4_iconName);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_5_iconName", ContractSkill_5_iconName);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_6_iconName", ContractSkill_6_iconName);

            PlayerPrefs.SetString("Warrior_P4_ContractSkill_0_name", ContractSkill_0_name);

            PlayerPrefs.SetString("Warrior_P4_ContractSkill_1_name", ContractSkill_1_name);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_2_name", ContractSkill_2_name);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_3_name", ContractSkill_3_name);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_4_name", ContractSkill_4_name);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_5_name", ContractSkill_5_name);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_6_name", ContractSkill_6_name);

            PlayerPrefs.SetString("Warrior_P4_ContractSkill_0_tip", ContractSkill_0_tip);

            PlayerPrefs.SetString("Warrior_P4_ContractSkill_1_tip", ContractSkill_1_tip);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_2_tip", ContractSkill_2_tip);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_3_tip", ContractSkill_3_tip);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_4_tip", ContractSkill_4_tip);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_5_tip", ContractSkill_5_tip);
            PlayerPrefs.SetString("Warrior_P4_ContractSkill_6_tip", ContractSkill_6_tip);

            //-------------------------

            Say_0 = Game.Color_White + Name + "：" + Game.Color_Grey + Player.Name + "主人，你回来啦";

            // The chat lines are rebuilt on every reload because they embed the current Name.
            Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "要去清理门口的下等生物吗？";
            Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "哟呵呵……好像又来了几个不错的";
            Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "鲜血的颜色果然是最美的";
            Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "灵魂，好喜欢啊";
            Say_5 = Game.Color_White + Name + "：" + Game.Color_Grey + "一切都奉献给王";

            Say_Sk0 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_0_name + "！";

            Say_Sk1 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_1_name + "！";
            Say_Sk2 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_2_name + "！";
            Say_Sk3 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_3_name + "！";
            Say_Sk4 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_4_name + "！";
            Say_Sk5 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_5_name + "！";
            Say_Sk6 = Game.Color_White + Name + "：" + Game.Color_Red + Skill_6_name + "！";

            Say_SkState = Game.Color_White + Name + "：" + Game.Color_Red + "换个形态和你们玩吧！";

            Say_Be1 = Game.Color_White + Name + "：" + Game.Color_Grey + "哎呀！";
            Say_Be2 = Game.Color_White + Name + "：" + Game.Color_Grey + "痛 痛 痛..";
            Say_Be3 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊...";

            // The greeting is spoken only by an owned, living unit, at most once per component
            // lifetime.
            if (Have == 1 && Dead == 0)
            {
                if (Say_Start_on == false)
                {
                    Say_Start_on = true;

                    UI_say.Say(Say_0);
                }
            }

            //--------------------------------------------------

            if (Game.Scene_Num == 1 && Game.WarriorNum == 4 || Game.Scene_Num == 5)
            {
                // In scene 1 the name and HP bar show only while this unit is selected
                // (Game.WarriorNum 4); in scene 5 they always show. Since && binds tighter than
                // ||, scene 5 ignores WarriorNum.
                Name_Text.SetActive(true);
                Hp_Bar_all.SetActive(true);

                Slv_Effect_AN.Play("Slv" + Slv);

                // Sets the name colour by star level: 0 white, 1 blue, 2 yellow, 3 red.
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
                // When hidden, the star effect falls back to the Slv0 animation.
                Slv_Effect_AN.Play("Slv0");
            }

            //---------------------------

            switch (Game.Scene_Num)
            {
                // Scene 0 parks the unit at its fixed spot, and an unowned or dead unit lies down.
                // A dead unit that is selected is deselected by resetting Game.WarriorNum to 0.
                case 0:

                    transform.position = Game.Main_Warrior_P4_Csys;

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
                            if (Game.WarriorNum == 4)
                            {
                                Game.WarriorNum = 0;
                            }
                        }
                        // An owned unit starts its attack clock at 0, so the first scene 1
                        // auto-attack waits the full HitCd.
                        HitCd_temp = 0f;
                    }

                    break;

                case 1:

                    // In scene 1 only the selected unit is placed on the field; any other unit is
                    // moved to Game.null_Csys.
                    if (Game.WarriorNum != 4)
                    {
                        transform.position = Game.null_Csys;
                    }
                    if (Game.WarriorNum == 4)
                    {

                        // The idle animation is replayed only when no attack or hit reaction is
                        // running, so a reload does not cut those off.
                        if (Dead == 0 && Hitting == false && BeHitting == false)
                        {
                            Warrior_AN.Play("Wait");
                        }

                        transform.position = Game.FB_0_Warrior_Csys;
                    }

                    break;

                // Scene 5 places the unit whether or not it is selected, and picks the idle clip
                // for the current form.
                case 5:

                    if (Dead == 0 && Hitting == false && BeHitting == false)
                    {
                        if (State_on == false)
                        {
                            Warrior_AN.Play("Wait");
                        }
                        if (State_on == true)
                        {
                            Warrior_AN.Play("State_Wait");
                        }
                    }

                    transform.position = Game.FB_1_6_Warrior_Csys;

                    break;

                // Any other scene moves the unit to Game.null_Csys.
                default:

                    transform.position = Game.null_Csys;

                    break;
            }

            //-------------------------------------------
        }
    }

    int Hit_buff_num;
    int Hit_buff_temp;
    /// <summary>
    /// Lifesteal roll after each attack. Random.Range(0, 100) returns 0–99 and the test is ≥ 100 −
    /// level, so the chance is exactly ContractSkill_0_lv percent: level 0 never triggers and level
    /// 100 always does. On success it spawns the buff hit object at the target position and heals 1
    /// % of Value. For example, a 50 000 hit heals 500, capped at HpMax.
    /// </summary>
    void Hit_buff(long Value)
    {
        Hit_buff_temp = Random.Range(0, 100);

        if (Hit_buff_temp >= 100 - ContractSkill_0_lv)
        {
            // The static value and the prefab tag are set before Instantiate, so the spawned copy
            // carries that tag.
            Game.Warrior_Hit_buff = Hit_buff_num;
            Hit_buff_obj.tag = Game.Warrior_HitTag_buff;
            Instantiate(Hit_buff_obj, Game.Tag1_Csys, Quaternion.identity);

            Hp = Mathf.Clamp(Hp + (int)(Value / 100f), 0, HpMax);
            Game_DamageValue.DamageValue_on(3, "吸血 " + (int)(Value / 100f), transform.position);

            // Saved at once so the healed HP survives a reload.
            PlayerPrefs.SetInt("Warrior_P4_Hp", Hp);
        }
    }

    /// <summary>
    /// Each physics step runs the scene-specific part first: chatter in scene 0, auto-attack and
    /// death in scene 1, form, skills, attacks and death in scene 5. Then, in every scene, it
    /// advances the attack and hit windows, regeneration, the power-boost timer, the debuff timers
    /// and the debuff multipliers, which can raise ReTurn.
    /// </summary>
    void FixedUpdate()
    {
        switch (Game.Scene_Num)
        {
            case 0:

                // Being in scene 0 ends the alternate form and clears its saved key on every step.
                State_on = false;
                State_timer = 0;
                PlayerPrefs.SetInt("Warrior_P4_State_on", 0);

                if (Have == 1 && Dead == 0)
                {
                    // The threshold is 30 s multiplied by Time.timeScale. After the first line the
                    // timer restarts at −10 to −1, so with timeScale 1 later lines come every
                    // 31–40 s.
                    if ((Say_timer += Time.deltaTime) >= 30f * Time.timeScale)
                    {
                        Say_timer = Random.Range(-10, 0);

                        // Random.Range(1, 6) yields 1–5, which picks one of five lines and the
                        // matching Say_obj entry.
                        int index = Random.Range(1, 6);

                        switch (index)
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

                        Instantiate(Say_obj[index], transform.position, Quaternion.identity);
                    }
                }

                break;

            case 1:

                if (Game.WarriorNum == 4)
                {
                    if (Dead == 0)
                    {
                        // While the unit is alive, it reasserts its selection and marks a unit as
                        // on the field on every step.
                        Game.Warrior_on = true;

                        Game.WarriorNum = 4;

                        // Attacks happen only while Game.Tag1_Num is non-zero, and Game.Tag1_Csys
                        // is used as the target position.
                        if (Game.Tag1_Num != 0)
                        {
                            // Needs the full HitCd elapsed, no open attack window and no freeze.
                            if ((HitCd_temp += Time.deltaTime) >= HitCd && Hitting == false && Frozen_on == false)
                            {
                                // Gives a random head start of 0–0.666 of HitCd, so with HitCd 3
                                // the next attack follows 1 to 3 s later.
                                HitCd_temp = Random.Range(0, 1000) / 1500f * HitCd;

                                Warrior_AN.Play("Hit");

                                Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

                                Hitting = true;

                                // A roll of 0–3 out of 0–99 speaks the basic attack line, a 4 %
                                // chance.
                                int index = Random.Range(0, 100);

                                if (index <= 3)
                                {
                                    UI_say.Say(Say_Sk0);
                                }

                                // Hit chance and crit are published through Game statics before
                                // the hit object is spawned.
                                Game.Warrior_Hitrate_temp = Hitrate;
                                Game.Warrior_Crit_temp = Crit;

                                // The tag, type, value and effect ID are written onto the Hit_obj
                                // prefab reference itself. Instantiate copies those values into
                                // the spawned hit, so these writes must come before it.
                                Hit_obj.tag = Game.Warrior_HitTag;
                                Hit_obj.GetComponent<Hit_obj>().Type = 2;
                                Hit_obj.GetComponent<Hit_obj>().Value = Sk_0_Attack;
                                Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;

                                Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);

                                Instantiate(Hit_Fire, HitDian.transform.position, HitDian.transform.rotation);
                                Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);

                                Hit_buff(Sk_0_Attack);
                            }
                        }
                    }

                    // In scene 1, death is checked only for the selected unit. It saves Dead and
                    // zeroed HP/MP, and raises ReTurn so the reload refreshes animation and
                    // display.
                    if (Hp <= 0 && Dead == 0)
                    {
                        Game.Warrior_on = false;

                        Dead = 1;
                        PlayerPrefs.SetInt("Warrior_P4_Dead", 1);

                        UI_say.Say(Game.Color_Red + Name + " 已阵亡");

                        Warrior_AN.Play("Dead");

                        Hp = 0;
                        Mp = 0;

                        PlayerPrefs.SetInt("Warrior_P4_Hp", Hp);
                        PlayerPrefs.SetInt("Warrior_P4_Mp", Mp);

                        ReTurn = true;
                    }
                }

                break;

            // Scene 5 reads its inputs from PlayerPrefs on every step: the form flag and six
            // one-shot skill triggers. It also writes back Hitting and Frozen_on.
            case 5:

                // A stored value other than 0 or 1 leaves State_on unchanged.
                switch (PlayerPrefs.GetInt("Warrior_P4_State_on", 0))
                {
                    case 0:
                        State_on = false;
                        break;

                    case 1:
                        State_on = true;
                        break;
                }

                if (Hitting == true)
                {
                    PlayerPrefs.SetInt("Warrior_P4_Hitting", 1);
                }
                if (Hitting == false)
                {
                    PlayerPrefs.SetInt("Warrior_P4_Hitting", 0);
                }

                if (Frozen_on == true)
                {
                    PlayerPrefs.SetInt("Warrior_P4_Frozen_on", 1);
                }
                if (Frozen_on == false)
                {
                    PlayerPrefs.SetInt("Warrior_P4_Frozen_on", 0);
                }

                // Each trigger is consumed by resetting its key to 0, so one write from elsewhere
                // queues one cast. Repeated writes before consumption collapse into a single cast.
                if (PlayerPrefs.GetInt("Warrior_P4_Skill_1_on", 0) == 1)
                {
                    Skill_1_on = true;
                    PlayerPrefs.SetInt("Warrior_P4_Skill_1_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P4_Skill_2_on", 0) == 1)
                {
                    Skill_2_on = true;
                    PlayerPrefs.SetInt("Warrior_P4_Skill_2_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P4_Skill_3_on", 0) == 1)
                {
                    Skill_3_on = true;
                    PlayerPrefs.SetInt("Warrior_P4_Skill_3_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P4_Skill_4_on", 0) == 1)
                {
                    Skill_4_on = true;
                    PlayerPrefs.SetInt("Warrior_P4_Skill_4_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P4_Skill_5_on", 0) == 1)
                {
                    Skill_5_on = true;
                    PlayerPrefs.SetInt("Warrior_P4_Skill_5_on", 0);
                }
                if (PlayerPrefs.GetInt("Warrior_P4_Skill_6_on", 0) == 1)
                {
                    Skill_6_on = true;
                    PlayerPrefs.SetInt("Warrior_P4_Skill_6_on", 0);
                }

                // All attacks below need the unit alive. Pending skill flags stay set while it is
                // dead or no target exists.
                if (Dead == 0)
                {
                    Game.Warrior_Hitrate_temp = Hitrate;
                    Game.Warrior_Crit_temp = Crit;

                    if (Game.Tag1_Num != 0)
                    {
                        // This auto-attack needs only the elapsed cooldown and a closed attack
                        // window, and it opens no window of its own.
                        if ((HitCd_temp += Time.deltaTime) >= HitCd && Hitting == false)
                        {
                            HitCd_temp = Random.Range(0, 1000) / 1500f * HitCd;

                            // The attack animation and muzzle effect follow the current form.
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

                            int index = Random.Range(0, 100);

                            if (index <= 3)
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

                            Hit_buff(Sk_0_Attack);
                        }

                        // Several skill flags can fire in the same step, and each casts in turn,
                        // sending its own hit object and rolling lifesteal. Skills 1–3 use the
                        // normal clip, hit point and impact effect.
                        if (Skill_1_on == true)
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
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);

                            Hit_buff(Sk_1_Attack);
                        }
                        if (Skill_2_on == true)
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
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);

                            Hit_buff(Sk_2_Attack);
                        }
                        if (Skill_3_on == true)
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
                            Instantiate(Hit_Effect_0123, Game.Tag1_Csys, Quaternion.identity);

                            Hit_buff(Sk_3_Attack);
                        }

                        // Skills 4–6 play State_Hit and use the form hit point whatever State_on
                        // is. Skill 6 has its own impact effect.
                        if (Skill_4_on == true)
                        {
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
                            Instantiate(Hit_Effect_45, Game.Tag1_Csys, Quaternion.identity);

                            Hit_buff(Sk_4_Attack);
                        }
                        if (Skill_5_on == true)
                        {
                            Warrior_AN.Play("State_Hit");

                            UI_say.Say(Say_Sk5);

                            Skill_5_on = false;

                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

                            Hitting = true;

                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;

                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type = 2;
                            Hit_obj.GetComponent<Hit_obj>().Value = Sk_5_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;

                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);

                            Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
                            Instantiate(Hit_Effect_45, Game.Tag1_Csys, Quaternion.identity);

                            Hit_buff(Sk_5_Attack);
                        }
                        if (Skill_6_on == true)
                        {
                            Warrior_AN.Play("State_Hit");

                            UI_say.Say(Say_Sk6);

                            Skill_6_on = false;

                            Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

                            Hitting = true;

                            Game.Warrior_Hitrate_temp = Hitrate;
                            Game.Warrior_Crit_temp = Crit;

                            Hit_obj.tag = Game.Warrior_HitTag;
                            Hit_obj.GetComponent<Hit_obj>().Type = 2;
                            Hit_obj.GetComponent<Hit_obj>().Value = Sk_6_Attack;
                            Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 2;

                            Instantiate(Hit_obj, Game.Tag1_Csys, Quaternion.identity);

                            Instantiate(Hit_Fire_state, HitDian_state.transform.position, HitDian_state.transform.rotation);
                            Instantiate(Hit_Effect_6, Game.Tag1_Csys, Quaternion.identity);

                            Hit_buff(Sk_6_Attack);
                        }
                    }

                    // The form entry runs once per activation, then the form lasts 60 s before its
                    // key is cleared. The timer only advances while the unit is alive, because
                    // this block sits inside the Dead == 0 check.
                    if (State_on == true)
                    {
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
                        if ((State_timer += Time.deltaTime) >= 60)
                        {
                            if (Hitting == false)
                            {
                                Warrior_AN.Play("Wait");
                            }

                            State_timer = 0;
                            State_on = false;
                            State_an_on = false;
                            PlayerPrefs.SetInt("Warrior_P4_State_on", 0);
                        }
                    }
                }

                // Scene 5 death also sets Game.Dead_on and clears the form key, besides saving the
                // zeroed state and raising ReTurn.
                if (Hp <= 0 && Dead == 0)
                {
                    Dead = 1;
                    PlayerPrefs.SetInt("Warrior_P4_Dead", 1);

                    UI_say.Say(Game.Color_Red + Name + " 已阵亡");

                    Warrior_AN.Play("Dead");

                    Hp = 0;
                    Mp = 0;

                    PlayerPrefs.SetInt("Warrior_P4_Hp", Hp);
                    PlayerPrefs.SetInt("Warrior_P4_Mp", Mp);

                    Game.Dead_on = true;

                    ReTurn = true;

                    PlayerPrefs.SetInt("Warrior_P4_State_on", 0);
                }

                break;
        }

        //------------------------------

        if (Hitting == true)
        {
            // Attack windows close 0.5 s after they open; hit windows below do the same.
            if ((Hitting_timer += Time.deltaTime) >= 0.5f)
            {
                Hitting_timer = 0;
                Hitting = false;
            }
        }

        if (BeHitting == true)
        {
            if ((BeHit_timer += Time.deltaTime) >= 0.5f)
            {
                BeHit_timer = 0;
                BeHitting = false;
            }
        }

        //-----------------------------

        if ((HpMp_UpCd += Time.deltaTime) >= 1)
        {
            // Each second an owned, living unit regains 0.1 % of its maxima, using integer
            // division. HpMax 134 850 gives +134 HP, and an MpMax below 1000 gives no MP.
            if (Dead == 0)
            {
                if (Have == 1)
                {
                    Hp = Mathf.Clamp(Hp + HpMax / 1000, 0, HpMax);
                    Mp = Mathf.Clamp(Mp + MpMax / 1000, 0, MpMax);
                    HpMp_UpCd = 0;

                    PlayerPrefs.SetInt("Warrior_P4_Hp", Hp);
                    PlayerPrefs.SetInt("Warrior_P4_Mp", Mp);
                }
            }
        }

        //------------

        if (PowerLv != 0)
        {
            // The boost timer is saved every step, so remaining time survives reloads.
            if ((WarriorPowerUp_Timer += Time.deltaTime) >= 1800)
            {
                // After 1800 s the boost ends and its level is saved as 0. ReTurn then removes it
                // from the stats.
                WarriorPowerUp_Timer = 0;

                PowerLv = 0;

                PlayerPrefs.SetInt("Warrior_P4_PowerLv", 0);

                ReTurn = true;
            }
            PlayerPrefs.SetFloat("Warrior_P4_WarriorPowerUp_Timer", WarriorPowerUp_Timer);
        }

        //------------

        if (buff_1_on == true)
        {
            // The freeze is held while slot 1 is active and released when its 5 s run out.
            Frozen_on = true;

            // timer1 counts toward expiry, and each new hit of the same debuff restarts it,
            // extending the debuff. timer2 drives the once-per-second visual and keeps its phase.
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
        if (buff_2_on == true)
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
        if (buff_3_on == true)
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
        if (buff_4_on == true)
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
        if (buff_5_on == true)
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
        if (buff_6_on == true)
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

        // Keeping the previous multipliers means the recompute runs only when a defence or attack
        // debuff starts or ends, not on every step.
        float DefDown_prev = DefDown_temp;
        float AtkDown_prev = AtkDown_temp;
        if (DefDown_on == true)
        {
            DefDown_temp = 0.5f;
        }
        if (DefDown_on == false)
        {
            DefDown_temp = 1f;
        }
        if (AtkDown_on == true)
        {
            AtkDown_temp = 0.5f;
        }
        if (AtkDown_on == false)
        {
            AtkDown_temp = 1f;
        }
        if (DefDown_temp != DefDown_prev || AtkDown_temp != AtkDown_prev)
        {
            ReTurn = true;
        }
    }

    /// <summary>
    /// Opens the 0.5 s hit window and spawns the hit speech object, and 5 % of hits also speak a
    /// line. Random.Range(0, 5) gives 0–4, so the first two lines each have one chance in five and
    /// the last has three in five.
    /// </summary>
    void Say_Behit()
    {
        BeHitting = true;

        Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);

        int index = Random.Range(0, 100);

        if (index < 5)
        {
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

    void OnTriggerEnter2D(Collider2D other)
    {
        // Enemy hits are ignored once Dead is 1. HP is saved after every processed hit, misses
        // included.
        if (other.tag == "Npc_Hit" && Dead == 0)
        {
            // A single 0–99 roll is tested against Game.Npc_Hitrate_temp, and index ≤ the rate is
            // a hit, so a rate of 80 hits on 81 of 100 rolls. Game.Npc_HitType 1 is resolved
            // against Def, 2 against Mdef, and any other type does nothing.
            int index = Random.Range(0, 100);

            switch (Game.Npc_HitType)
            {
                case 1:
                    if (index <= Game.Npc_Hitrate_temp)
                    {
                        // This local Crit shadows the field of the same name, which holds this
                        // unit's own crit chance.
                        int Crit = Random.Range(0, 100);

                        if (Crit <= Game.Npc_Crit_temp)
                        {
                            // A crit doubles the enemy attack before defence is subtracted. For
                            // example, Npc_Atk 1000, Def 300 and Lv_Def 0.5 give 850 on a crit and
                            // 350 otherwise. The result has a floor of 1, so every landed hit
                            // costs at least 1 HP.
                            BeHit_Num = Mathf.Clamp((int)((Game.Npc_Atk * 2 - Def) * Lv_Def), 1, 999999999);

                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);

                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (Crit > Game.Npc_Crit_temp)
                        {
                            BeHit_Num = Mathf.Clamp((int)((Game.Npc_Atk - Def) * Lv_Def), 1, 999999999);

                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);

                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }

                        // The hit reaction plays only when no attack window is open, so attacks
                        // are not interrupted; damage is applied either way.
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
                        // A miss only shows text, and HP does not change.
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                    }
                    break;

                case 2:
                    if (index <= Game.Npc_Hitrate_temp)
                    {
                        int Crit = Random.Range(0, 100);

                        if (Crit <= Game.Npc_Crit_temp)
                        {
                            // Magic hits use the same formula with Npc_Matk and Mdef.
                            BeHit_Num = Mathf.Clamp((int)((Game.Npc_Matk * 2 - Mdef) * Lv_Def), 1, 999999999);

                            Hp = Mathf.Clamp(Hp - BeHit_Num, 0, HpMax);

                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (Crit > Game.Npc_Crit_temp)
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

            PlayerPrefs.SetInt("Warrior_P4_Hp", Hp);
        }

        // Debuff triggers are accepted even while the unit is dead. Game.Npc_Hit_buff selects slot
        // 1–6, each hit restarts that slot's 5 s duration, and other values do nothing.
        if (other.tag == "Npc_Hit_buff")
        {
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

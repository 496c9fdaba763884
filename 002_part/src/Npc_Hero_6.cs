/*
 * Runs one enemy hero in a 2D battle: Start rolls its level and rank tier from ranges in Game,
 * then derives health, rewards and base stats from them. Each LateUpdate rebuilds attack and
 * defence from global modifiers and debuff multipliers, and handles death and loot once. It also
 * publishes name and health to a numbered UI_fire slot chosen by the Npc_HitID component, and
 * while alive runs the attack cooldown, a two-skill attack pattern and the timed status effects.
 * OnTriggerEnter2D changes Hp or switches effects on from incoming hits, buffs and heals, and
 * LateUpdate acts on those values. Destroy_thisObj clears the slot's Game flag before removal.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Must sit on an object that also carries an Npc_HitID component, since LateUpdate and
/// Destroy_thisObj fetch it with GetComponent and read its HitID at once.
/// </summary>
public class Npc_Hero_6 : MonoBehaviour {

    /// <summary>
    /// Slot number from Npc_HitID, reread every LateUpdate; values 1 to 5 pick which
    /// Game.Npc_n_Csys_on flag and which UI_fire slot this boss drives, and any other value drives
    /// none.
    /// </summary>
    private int HitID;

    /// <summary>
    /// Dialogue lines and icon key, filled once in Start; Say_1 to Say_3 are attack chatter and
    /// Say_4 is spoken on death.
    /// </summary>
    private string
        Name = string.Empty,
        Say_1 = string.Empty,
        Say_2 = string.Empty,
        Say_3 = string.Empty,
        Say_4 = string.Empty,
        Icon = string.Empty;

    public Animator
        Npc_An,
        Slv_An;
    /// <summary>
    /// Hitdian1 and Hitdian2_1 to Hitdian2_4 serve only as spawn positions and rotations for the
    /// fire objects; Hit_obj is configured in place and then cloned at the target, so each clone
    /// carries the tag, type, value and effect ID set just before it.
    /// </summary>
    public GameObject
        Name_Text,
        Hp_Bar,
        Hitdian1,
        Hit_Fire_obj1,
        Hit_effect1,
        Hitdian2_1,
        Hitdian2_2,
        Hitdian2_3,
        Hitdian2_4,
        Hit_Fire_obj2,
        Hit_obj,
        Say_Hit_obj,
        Say_BeHit_obj,
        Effect_blood;
    /// <summary>
    /// Slv is the rank tier 1 to 4 derived from SLv_temp; it scales stats by its square and rewards
    /// linearly. Def and Mdef are recomputed each LateUpdate.
    /// </summary>
    private int
        Lv,
        Slv,
        SLv_temp,
        Hp_temp,
        Effect_obj_ID,
        Exp,
        Gold,
        Soul,
        Skill_Type,
        Hit_temp,
        Skill_temp,
        HitOrBuff,
        Buff_temp,
        Hitrate,
        Crit,
        Hitdian2_temp,
        //攻击增益
        Atk_temp,
        Matk_temp,
        //防御增益
        Def_temp,
        Mdef_temp,
        Def,
        Mdef,
        GetArtifact_Temp,
        GetItems_Temp;
    /// <summary>
    /// Atk and Matk are rebuilt every frame; BeHit_Num holds the last damage taken, used only to
    /// apply and display it.
    /// </summary>
    private long
        Hp,
        Hp_Max,
        Atk,
        Matk,
        BeHit_Num;
    /// <summary>
    /// Lv_Def multiplies every incoming damage roll. HitCD is the attack interval in seconds and
    /// HitCD_temp counts up toward it; the timer1 fields measure a status effect's 5-second life,
    /// the timer2 fields its 1-second tick.
    /// </summary>
    private float
        Lv_Def,
        HitCD,
        HitCD_temp,
        Skill2_timer1,
        Skill2_timer2,
        Hittimer,
        buff_1_timer1,
        buff_2_timer1,
        buff_3_timer1,
        buff_5_timer1,
        buff_6_timer1;
    /// <summary>
    /// Dead latches the death sequence so rewards are granted once. Hitting marks an attack in
    /// progress and suppresses the BeHit animation; Skill2_on keeps the volley skill running.
    /// </summary>
    private bool
        Dead,
        Hitting,
        Skill2_on;
    /// <summary>
    /// Target position chosen at the start of each attack; the volley skill keeps firing at it for
    /// its whole duration.
    /// </summary>
    private Vector3 Tag_v3;

    /// <summary>
    /// buff_1 to buff_6 are status effects applied by partner buff hits; Frozen_on, DefDown_on and
    /// AtkDown_on are what they switch on, and these in turn block attacks or set the halving
    /// multipliers.
    /// </summary>
    private bool
        //Buff
        buff_1_on,
        buff_2_on,
        buff_3_on,
        buff_4_on,
        buff_5_on,
        buff_6_on,
        //Debuff
        Frozen_on,
        //攻击减益
        DefDown_on,
        AtkDown_on;

    /// <summary>
    /// DefDown_temp and AtkDown_temp are 1 normally and 0.5 under the matching debuff; they are
    /// written at the end of LateUpdate and read by the next frame's stat formulas, so the first
    /// frame's stats use their default of 0.
    /// </summary>
    private float
        buff_1_timer2,
        buff_2_timer2,
        buff_3_timer2,
        buff_5_timer2,
        buff_6_timer2,
        //防御减益
        DefDown_temp,
        AtkDown_temp;

    void Start()
    {
        // Random.Range with ints excludes its maximum, so Lv falls from Npc_LvMin up to Npc_LvMax
        // minus one before being held to 1..100.
        Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin, Game.Npc_LvMax), 1, 100);
        // SLv_temp is a 1..100 roll that only selects the rank tier below.
        SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin, Game.Npc_SlvMax), 1, 100);

        Name = "白骑士";
        Icon = "icon_WhiteKnight";
        Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "净化一切罪恶的力量！";
        Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "无尽光芒将穿刺你！";
        Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "嘿！";
        Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "有点棘手啊";

        // Base per-level stats; Hitrate and Crit are percentages handed to Game when attacking,
        // Skill_Type and Effect_obj_ID are copied onto every spawned Hit_obj, and HitCD is seconds
        // between attacks.
        Hp_temp = 1460;
        Atk_temp = 82;
        Matk_temp = 44;
        Def_temp = 36;
        Mdef_temp = 46;
        Hitrate = 90;
        Crit = 50;
        Skill_Type = 1;
        Effect_obj_ID = 2;
        HitCD = 4f;

        // Tier split of the 1..100 roll: 1 to 67 gives Slv 1, 68 to 87 Slv 2, 88 to 97 Slv 3 and
        // 98 to 100 Slv 4; the four tests cover every value in range, so Slv is always set.
        if (SLv_temp <= 67)
        {
            Slv = 1;
        }
        if (SLv_temp > 67 && SLv_temp <= 87)
        {
            Slv = 2;
        }
        if (SLv_temp > 87 && SLv_temp <= 97)
        {
            Slv = 3;
        }
        if (SLv_temp > 97)
        {
            Slv = 4;
        }

        // Tier picks the name colour (white, blue, yellow, red) and the matching rank animation
        // state.
        switch (Slv)
        {
            case 1:
                Name_Text.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                Slv_An.Play("Slv0");
                break;
            case 2:
                Name_Text.GetComponent<TextMesh>().color = new Color(0f, 0.4f, 1f);
                Slv_An.Play("Slv1");
                break;
            case 3:
                Name_Text.GetComponent<TextMesh>().color = new Color(1f, 1f, 0f);
                Slv_An.Play("Slv2");
                break;
            case 4:
                Name_Text.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                Slv_An.Play("Slv3");
                break;
        }

        Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;

        // Health grows with level and the square of the tier: with Lv 10, Slv 2, a world
        // multiplier of 1 and no halo or artifact terms, 200 + 1460 × 10 × 4 = 58600. The lower
        // clamp of 1 keeps the health bar division in LateUpdate defined.
        Hp_Max = (long)Mathf.Clamp((float)(long)((200f + Hp_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_HpUp) - Game_Artifact.Artifact_NpcHpDown), 1f, (float)Game.ValueMax);
        Lv_Def = 1f - (50 * Lv / (50 * Lv + Game.Lv_Def_Rate));
        Hp = Hp_Max;

        // Rewards, e.g. World_Num 1, Lv 10, Slv 2: Exp = 10 + 153 × 10 × 2 = 3070 and Gold = 5 +
        // (int)(53 × 1 × 2) = 111.
        Exp = 10 + (150 + Game.World_Num * 3) * Lv * Slv;
        Gold = 5 + (int)((50 + Game.World_Num * 3) * (Lv / 10f) * Slv);

        // Soul grows by one per full 100 of Lv × Slv: Lv 50 at Slv 4 gives 1 + 2 = 3.
        Soul = 1 + (int)(Lv * Slv / 100f);

        // Starting the counter between -HitCD and +HitCD puts the first attack anywhere from 0 to
        // 8 seconds after spawn when HitCD is 4.
        HitCD_temp = Random.Range(HitCD * -1000f, HitCD * 1000f) / 1000f;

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
    /// Frees this boss's numbered slot in Game at once and schedules destruction after timer
    /// seconds; HitID values outside 1..5 clear no flag.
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
        }
        Destroy(gameObject, (float)timer);
    }

    void LateUpdate()
    {
        // Reread every frame, so the slot used below follows the component's current value.
        HitID = GetComponent<Npc_HitID>().HitID;

        // Hp is clamped back into 0..Game.ValueMax every frame before the death check below; the
        // heal and damage paths clamp to Hp_Max.
        Hp = (long)Mathf.Clamp((float)Hp, 0f, (float)Game.ValueMax);
        // Attack stats are rebuilt every frame from level, squared tier, world multiplier and
        // halo/artifact terms, then scaled by AtkDown_temp from the previous frame, so the buff_6
        // halving starts and ends one frame after AtkDown_on changes. The floor of 1 keeps a
        // reduced stat from reaching zero or going negative.
        Atk = (long)Mathf.Clamp((float)(long)((15f + Atk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown) * AtkDown_temp), 1f, (float)Game.ValueMax);
        Matk = (long)Mathf.Clamp((float)(long)((15f + Matk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown) * AtkDown_temp), 1f, (float)Game.ValueMax);
        // Def and Mdef follow the same pattern with a base of 3, DefDown_temp as multiplier and an
        // int clamp of 1 to 999999999.
        Def = Mathf.Clamp((int)((3f + Def_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown) * DefDown_temp), 1, 999999999);
        Mdef = Mathf.Clamp((int)((3f + Mdef_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown) * DefDown_temp), 1, 999999999);

        // On scenes 0, 8 and 9 the boss is removed at once and the rest of this frame is skipped.
        if (Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9)
        {
            Destroy_thisObj(0);
            return;
        }

        // Runs once: Dead is set first, so later frames with Hp still 0 skip rewards and effects.
        if (Hp <= 0 && Dead == false)
        {
            Dead = true;
            UI_say.Say(Say_4);
            Instantiate(Effect_blood, transform.position, Quaternion.identity);
            Npc_An.Play("Dead");

            // The object lives 2 more seconds, during which LateUpdate keeps running but the Dead
            // flag skips the combat block.
            Destroy(gameObject, 2);

            Game.GetExp(Exp);
            Game.GetGold(Gold);
            Game.GetSoul(Soul);
            // Hero soul credit is the tier number itself.
            Game.GetHeroSoul(Slv);

            // Drop chance is 1 in (1000 + Rate/2): the range excludes its maximum and only a roll
            // of 0 drops, so a larger Game_Artifact.Rate makes drops rarer.
            GetArtifact_Temp = Random.Range(0, 1000 + Game_Artifact.Rate / 2);
            if (GetArtifact_Temp == 0)
            {
                // Artifact ID is a multiple of 10 from 0 to 170 plus the world number held to
                // 5..10, e.g. roll 3 in world 7 gives 37; the outer clamp keeps it within 1..180.
                Game_Artifact.GetArtifact((int)Mathf.Clamp((Random.Range(0, 18) * 10 + Mathf.Clamp(Game.World_Num, 5, 10)), 1, 180));
            }

            // Clears the slot flag now; removal is already scheduled 2 seconds out above.
            Destroy_thisObj(2);
        }

        // Bar width is the Hp fraction held to 0..1; Hp_Max is at least 1, so the division is
        // defined.
        Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp / (float)Hp_Max, 0f, 1f), 1f, 1f);

        // Publishes name, icon and health to the UI_fire slot for HitID every frame, including the
        // 2 seconds after death with Hp at 0.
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
        }

        if (Dead == false)
        {

            // The slot flag is raised again every frame while alive and lowered only in
            // Destroy_thisObj.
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
            }

            // The counter keeps growing while frozen or while Game.Dead_on is set; once past
            // HitCD, the attack fires on the first frame neither holds.
            HitCD_temp += Time.deltaTime;
            if (HitCD_temp >= HitCD && Game.Dead_on == false && Frozen_on == false)
            {
                Hitting = true;

                // After an attack the counter restarts at 0 to 0.3996 × HitCD, so with HitCD 4 the
                // next attack comes 2.4 to 4 seconds later.
                HitCD_temp = Random.Range(0, 1000) / 2500f * HitCD;
                Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

                // Chatter chance: rolls 0–10 out of 0–99, so 11%; within it Say_1 and Say_2 get
                // one case in four each and Say_3 the other two.
                int say_temp = Random.Range(0, 100);
                if (say_temp <= 10)
                {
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

                // Hit and crit chances are left in shared Game fields rather than on the Hit_obj.
                Game.Npc_Hitrate_temp = Hitrate;
                Game.Npc_Crit_temp = Crit;

                // Scene 1 chooses between player and partner positions; every other scene reaching
                // here (0, 8 and 9 returned earlier) aims at FB_1_6_Warrior_Csys.
                switch (Game.Scene_Num)
                {
                    case 1:
                        if (Game.Warrior_on == false)
                        {
                            Tag_v3 = Game.FB_0_Player_1_Csys;
                        }
                        // With a partner present: if WarriorNum is non-zero a coin flip picks the
                        // partner (0) or Player_2 (1); if it is 0, Hit_temp is forced to 1 and
                        // Player_2 is the target.
                        if (Game.Warrior_on == true)
                        {
                            if (Game.WarriorNum != 0)
                            {
                                Hit_temp = Random.Range(0, 2);
                            }
                            if (Game.WarriorNum == 0)
                            {
                                Hit_temp = 1;
                            }

                            if (Hit_temp <= 0)
                            {
                                Tag_v3 = Game.FB_0_Warrior_Csys;
                            }
                            if (Hit_temp != 0)
                            {
                                Tag_v3 = Game.FB_0_Player_2_Csys;
                            }
                        }
                        
                        break;
                    default:
                        Tag_v3 = Game.FB_1_6_Warrior_Csys;
                        break;
                }

                // Hit_obj is set up before cloning, so the clones spawned at Tag_v3 carry these
                // values.
                Hit_obj.tag = Game.Npc_HitTag;
                Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
                // Even split between the single strike and the volley skill.
                Skill_temp = Random.Range(0, 2);
                switch (Skill_temp)
                {
                    case 0:
                        // Single strike: one hit for full Atk at the target, plus fire at Hitdian1
                        // and an impact effect.
                        Hit_obj.GetComponent<Hit_obj>().Value = Atk;
                        Npc_An.Play("Hit1");
                        Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;

                        Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);
                        Instantiate(Hit_effect1, Tag_v3, Quaternion.identity);
                        Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
                        break;
                    default:
                        // Volley: only starts the skill; the block below spawns its hits over the
                        // next 5 seconds.
                        Skill2_on = true;
                        Npc_An.Play("Hit2");
                        break;
                }
            }

            // While the volley runs, Hittimer is zeroed every frame, so Hitting stays true
            // throughout and for 0.5 seconds after it ends.
            if (Skill2_on == true)
            {
                Hitting = true;
                Hittimer = 0f;

                // Skill ends after 5 seconds of accumulated frame time.
                Skill2_timer1 += Time.deltaTime;
                if (Skill2_timer1 >= 5)
                {
                    Skill2_timer1 = 0;
                    Skill2_on = false;
                    Npc_An.Play("Wait");
                }
                // Every 0.24 seconds: one fire object from a random one of four spawn points and
                // one hit for half Atk at the saved target, about 20 hits in 5 seconds, roughly 10
                // × Atk in total.
                Skill2_timer2 += Time.deltaTime;
                if (Skill2_timer2 >= 0.24f)
                {
                    Skill2_timer2 = 0;
                    Hitdian2_temp = Random.Range(0, 4);
                    switch (Hitdian2_temp)
                    {
                        case 0:
                            Instantiate(Hit_Fire_obj2, Hitdian2_1.transform.position, Hitdian2_1.transform.rotation);
                            break;
                        case 1:
                            Instantiate(Hit_Fire_obj2, Hitdian2_2.transform.position, Hitdian2_2.transform.rotation);
                            break;
                        case 2:
                            Instantiate(Hit_Fire_obj2, Hitdian2_3.transform.position, Hitdian2_3.transform.rotation);
                            break;
                        default:
                            Instantiate(Hit_Fire_obj2, Hitdian2_4.transform.position, Hitdian2_4.transform.rotation);
                            break;
                    }

                    Hit_obj.tag = Game.Npc_HitTag;
                    Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
                    Hit_obj.GetComponent<Hit_obj>().Value = (int)(Atk * 0.5f);
                    Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;

                    Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
                }
            }

            // Hitting clears 0.5 seconds after it was last set.
            if (Hitting == true)
            {
                Hittimer += Time.deltaTime;
                if (Hittimer >= 0.5f)
                {
                    Hitting = false;
                    Hittimer = 0;
                }
            }


            // Freeze: for 5 seconds Frozen_on stays set and blocks new attacks, with effect 1
            // shown once a second; it is re-set each frame while active, so it ends only through
            // the timer.
            if (buff_1_on == true)
            {
                Frozen_on = true;
                buff_1_timer1 += Time.deltaTime;
                if (buff_1_timer1 >= 5f)
                {
                    buff_1_timer1 = 0;
                    buff_1_on = false;
                    Frozen_on = false;
                }
                buff_1_timer2 += Time.deltaTime;
                if (buff_1_timer2 >= 1f)
                {
                    buff_1_timer2 = 0;
                    Game_Effect.Effect_on(1, transform.position);
                }
            }
            if (buff_2_on == true)
            {
                // Damage over time: 2% of Hp_Max per second for 5 seconds, e.g. 1172 a tick at
                // Hp_Max 58600. Hp is held at 0 or more, and the death check in the next
                // LateUpdate picks up a kill.
                buff_2_timer1 += Time.deltaTime;
                if (buff_2_timer1 >= 5)
                {
                    buff_2_timer1 = 0;
                    buff_2_on = false;
                }
                buff_2_timer2 += Time.deltaTime;
                if (buff_2_timer2 >= 1f)
                {
                    Hp = (long)Mathf.Clamp(Hp - Hp_Max / 50f, 0f, (float)Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 50f).ToString(), transform.position);
                    buff_2_timer2 = 0;
                    Game_Effect.Effect_on(2, transform.position);
                }
            }
            // Same as buff_2 at 1/40 of Hp_Max, 2.5% a tick, 1465 at Hp_Max 58600.
            if (buff_3_on == true)
            {
                buff_3_timer1 += Time.deltaTime;
                if (buff_3_timer1 >= 5)
                {
                    buff_3_timer1 = 0;
                    buff_3_on = false;
                }
                buff_3_timer2 += Time.deltaTime;
                if (buff_3_timer2 >= 1f)
                {
                    Hp = (long)Mathf.Clamp(Hp - Hp_Max / 40f, 0f, (float)Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 40f).ToString(), transform.position);
                    buff_3_timer2 = 0;
                    Game_Effect.Effect_on(3, transform.position);
                }
            }
            // Instant effect: shows effect 4 once and clears itself in the same frame, with no
            // timer.
            if (buff_4_on == true)
            {
                Game_Effect.Effect_on(4, transform.position);
                buff_4_on = false;
            }
            // Defence break: DefDown_on for 5 seconds halves Def and Mdef through DefDown_temp
            // below.
            if (buff_5_on == true)
            {
                DefDown_on = true;

                buff_5_timer1 += Time.deltaTime;
                if (buff_5_timer1 >= 5f)
                {
                    buff_5_timer1 = 0;
                    buff_5_on = false;
                    DefDown_on = false;
                }
                buff_5_timer2 += Time.deltaTime;
                if (buff_5_timer2 >= 1f)
                {
                    buff_5_timer2 = 0;
                    Game_Effect.Effect_on(5, transform.position);
                }
            }
            // Attack break: same pattern, halving Atk and Matk through AtkDown_temp.
            if (buff_6_on == true)
            {
                AtkDown_on = true;

                buff_6_timer1 += Time.deltaTime;
                if (buff_6_timer1 >= 5f)
                {
                    buff_6_timer1 = 0;
                    buff_6_on = false;
                    AtkDown_on = false;
                }
                buff_6_timer2 += Time.deltaTime;
                if (buff_6_timer2 >= 1f)
                {
                    buff_6_timer2 = 0;
                    Game_Effect.Effect_on(6, transform.position);
                }
            }

            // Multipliers are written last, so they feed the stat lines at the top of the next
            // LateUpdate.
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
        }
    }

    /// <summary>
    /// Resolves what touches this boss while alive: player and partner hits roll to hit, then to
    /// crit, and subtract damage; buff hits switch status effects on; Npc_HpUp colliders heal.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        if (Dead == false)
        {
            //主角碰撞
            if (other.CompareTag("Player_Hit"))
            {
                // Hit roll 0–99 against Player_Hitrate_temp with <=, so a rate of 90 hits on 91
                // rolls of 100 and a rate of 100 or more never misses.
                int hitrate_temp = (int)Random.Range(0, 100);
                //物理
                if (Game.Player_HitType == 1)
                {
                    if (hitrate_temp <= Game.Player_Hitrate_temp)
                    {
                        int crit_temp = (int)Random.Range(0, 100);
                        // A crit doubles the attacker's stat before defence is subtracted:
                        // Player_Atk 500 against Def 300 gives 700 × Lv_Def on a crit and 200 ×
                        // Lv_Def otherwise; a stat below Def still deals the minimum of 1.
                        if (crit_temp <= Game.Player_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)(((Game.Player_Atk * 2) - Def) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        // Exact complement of the crit test above, so exactly one of the two
                        // branches runs per hit.
                        if (crit_temp > Game.Player_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)((Game.Player_Atk - Def) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }

                        // BeHit only plays when not mid-attack, so it does not replace the attack
                        // animation.
                        if (Hitting == false)
                        {
                            Npc_An.Play("BeHit");
                        }
                        Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        // Misses show Game.Miss_text instead of a number; the first argument is 0
                        // for normal damage, 1 for crits, 2 for misses and 3 for heals throughout
                        // this class.
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                    }
                }

                //魔法
                if (Game.Player_HitType == 2)
                {
                    // Magic mirrors the physical branch with Player_Matk against Mdef; a HitType
                    // other than 1 or 2 does nothing, not even a miss popup.
                    if (hitrate_temp <= Game.Player_Hitrate_temp)
                    {
                        int crit_temp = (int)Random.Range(0, 100);
                        if (crit_temp <= Game.Player_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)(((Game.Player_Matk * 2) - Mdef) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (crit_temp > Game.Player_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)((Game.Player_Matk - Mdef) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }

                        if (Hitting == false)
                        {
                            Npc_An.Play("BeHit");
                        }
                        Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                    }
                }
            }

            //伙伴碰撞
            if (other.CompareTag("Warrior_Hit"))
            {
                // Partner hits follow the same rules with the Warrior_* stats, hit type and
                // chances from Game.
                int hitrate_temp = (int)Random.Range(0, 100);
                //物理
                if (Game.Warrior_HitType == 1)
                {
                    if (hitrate_temp <= Game.Warrior_Hitrate_temp)
                    {
                        int crit_temp = (int)Random.Range(0, 100);
                        if (crit_temp <= Game.Warrior_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)(((Game.Warrior_Atk * 2) - Def) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (crit_temp > Game.Warrior_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)((Game.Warrior_Atk - Def) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }

                        if (Hitting == false)
                        {
                            Npc_An.Play("BeHit");
                        }
                        Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                    }
                }

                //魔法
                if (Game.Warrior_HitType == 2)
                {
                    if (hitrate_temp <= Game.Warrior_Hitrate_temp)
                    {
                        int crit_temp = (int)Random.Range(0, 100);
                        if (crit_temp <= Game.Warrior_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)(((Game.Warrior_Matk * 2) - Mdef) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                        }
                        if (crit_temp > Game.Warrior_Crit_temp)
                        {
                            BeHit_Num = (long)Mathf.Clamp((float)(long)((Game.Warrior_Matk - Mdef) * Lv_Def), 1f, (float)Game.ValueMax);
                            Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, (float)Hp_Max);

                            Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                        }

                        if (Hitting == false)
                        {
                            Npc_An.Play("BeHit");
                        }
                        Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                    }
                }

            }

            //主角buff碰撞
            if (other.CompareTag("Warrior_Hit_buff"))
            {
                // Game.Warrior_Hit_buff picks the status effect; a repeat hit restarts its
                // 5-second timer1 while its timer2 tick keeps its phase. buff_4 has no timer and
                // just re-arms. Values outside 1..6 are ignored.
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
                }
                
            }

            

            //增益碰撞
            if (other.CompareTag("Npc_HpUp"))
            {
                // Heal is Npc_HpUp/100 times a factor from 0.7 to 1.699, at least 1: with Npc_HpUp
                // 10000 and a roll of 500, 100 × 1.2 = 120. Hp is capped at Hp_Max.
                Buff_temp = (int)Random.Range(0, 1000);
                Hp = (long)Mathf.Clamp(Hp + Mathf.Clamp((int)((Game.Npc_HpUp / 100f) * ((float)Buff_temp / 1000f + 0.7f)), 1, 999999999), 0, Hp_Max);
                // The popup recomputes the same amount from the same Buff_temp, so it shows the
                // rolled heal even when the Hp_Max cap absorbed part of it.
                Game_DamageValue.DamageValue_on(3, (Mathf.Clamp((int)((Game.Npc_HpUp / 100f) * ((float)Buff_temp / 1000f + 0.7f)), 1, 999999999)).ToString(), transform.position);
            }
        }
    
    }

}

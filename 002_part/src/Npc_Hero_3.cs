/*
 * Runs one enemy unit in a 2D battle. Start rolls its level and rarity tier, then derives health,
 * rewards and a random first-attack delay. LateUpdate rebuilds attack and defense each frame,
 * attacks on a timer, ticks status effects and handles death. OnTriggerEnter2D applies incoming
 * hits, status effects and heals. The unit reads its slot 1..5 from an Npc_HitID component, uses
 * it to raise a matching occupied flag in Game and to push its name, icon and health into matching
 * UI_fire fields, and Destroy_thisObj clears that flag when the unit goes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Npc_Hero_3 : MonoBehaviour {

    /// <summary>
    /// Slot number read from Npc_HitID; 1..5 select the per-slot Game and UI_fire fields, and any
    /// other value matches no case, so nothing is written.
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
    public GameObject Hit_effect1;
    public GameObject Hitdian2;
    public GameObject Hit_Fire_obj2;
    public GameObject Hit_effect2;
    public GameObject Hit_obj;
    /// <summary>
    /// Written onto Hit_obj before each attack is instantiated.
    /// </summary>
    int Effect_obj_ID;

    public GameObject Say_Hit_obj;
    /// <summary>
    /// Say_1..Say_3 are random chatter on attacks; Say_4 is spoken only on death.
    /// </summary>
    string Say_1 = string.Empty;
    string Say_2 = string.Empty;
    string Say_3 = string.Empty;
    string Say_4 = string.Empty;
    public GameObject Say_BeHit_obj;


    int Lv;
    int Slv;
    /// <summary>
    /// Raw 1..100 roll that Start maps onto the tier Slv 1..4.
    /// </summary>
    int SLv_temp;
    long Hp;
    long Hp_Max;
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
    /// Attack countdown: grows by frame time, and an attack fires once it reaches HitCD.
    /// </summary>
    float HitCD_temp;
    float HitCD;
    int Skill_Type;//0魔法，1物理
    int Hit_temp;
    int Skill_temp;
    Vector3 Tag_v3;


    int HitOrBuff;//0为攻击，1为辅助
    int Buff_temp;

    /// <summary>
    /// True for 0.5 s after an attack starts; while set, incoming hits do not play the BeHit
    /// animation.
    /// </summary>
    bool Hitting;

    float Hittimer;

    int Crit;
    int Hitrate;

    long BeHit_Num;
    /// <summary>
    /// Multiplier applied to every incoming damage value in OnTriggerEnter2D, fixed once in Start
    /// from the level.
    /// </summary>
    float Lv_Def;

    int GetArtifact_Temp;
    int GetItems_Temp;

    //怪物的buff系统
    //1冰冻
    //2腐蚀
    //3灼烧
    //5屏障
    //6力量大地
    bool buff_1_on;
    bool buff_2_on;
    bool buff_3_on;
    bool buff_4_on;
    bool buff_5_on;
    bool buff_6_on;
    /// <summary>
    /// While set, the unit cannot start an attack.
    /// </summary>
    bool Frozen_on;
    bool DefDown_on;
    /// <summary>
    /// Either 0.5 or 1; LateUpdate multiplies Def and Mdef by it.
    /// </summary>
    float DefDown_temp;
    bool AtkDown_on;
    /// <summary>
    /// Either 0.5 or 1; LateUpdate multiplies Atk and Matk by it.
    /// </summary>
    float AtkDown_temp;

    /// <summary>
    /// timer1 fields track how long an effect has lasted and end it at 5 s; buff 4 has no timers
    /// because it lasts one frame.
    /// </summary>
    float buff_1_timer1;
    float buff_2_timer1;
    float buff_3_timer1;
    float buff_5_timer1;
    float buff_6_timer1;

    /// <summary>
    /// timer2 fields drive the once-per-second visual or damage tick of each effect.
    /// </summary>
    float buff_1_timer2;
    float buff_2_timer2;
    float buff_3_timer2;
    float buff_5_timer2;
    float buff_6_timer2;

    // Use this for initialization
    void Start ()
    {
        // The integer Random.Range excludes its upper bound, and the clamp keeps the level in
        // 1..100 whatever the Game limits are.
        Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin, Game.Npc_LvMax), 1, 100);
        SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin, Game.Npc_SlvMax), 1, 100);
        Name = "赏金猎人";
        Icon = "icon_RedWolf";

        //对话句子
        Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "你是变异生物吗？！";
        Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "这里不是我的世界吧";
        Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "在哪的战斗都是一样呢";
        Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "有趣的战斗";

        //怪物基础数值
        Hp_temp = 1680;
        Atk_temp = 62;
        Matk_temp = 24;
        Def_temp = 56;
        Mdef_temp = 36;
        Hitrate = 90;
        Crit = 50;
        Skill_Type = 1;
        Effect_obj_ID = 2;
        HitCD = 5f;

        //怪物稀有度判定
        if (SLv_temp <= 67)
        {
            // Because SLv_temp is clamped to 1..100, exactly one of these four branches matches.
            // Over the full range the tiers cover 67, 20, 10 and 3 of the 100 values.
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
        //怪物稀有度设置
        switch (Slv) {
            // Tier 1..4 picks the name colour (white, blue, yellow, red) and the Slv0..Slv3
            // animation.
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
        }
        //怪物名称
        Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv.ToString() + " " + Name;

        //怪物参数公式
        Hp_Max = (long)Mathf.Clamp((long)(200 + Hp_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_HpUp - Game_Artifact.Artifact_NpcHpDown), 1, Game.ValueMax);
        // The fraction 50*Lv/(50*Lv + Lv_Def_Rate) is subtracted from 1, so the damage taken
        // shrinks as the level rises.
        Lv_Def = 1 - (50 * Lv) / (50 * Lv + Game.Lv_Def_Rate);
        Hp = Hp_Max;
        //怪物奖励公式
        Exp = 10 + (150 + Game.World_Num * 3) * Lv * Slv;
        Gold = 5 + (int)((50 + Game.World_Num * 3) * (Lv / 10.0f) * Slv);
        Soul = 1 + (int)(Lv * Slv / 100.0f);
        //怪物出手时间偏移值
        HitCD_temp = Random.Range(HitCD * -1000, HitCD * 1000) / 1000.0f;


        //各种状态初始化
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
    /// Clears this unit's occupied flag for its slot and schedules destruction after timer seconds.
    /// A slot outside 1..5 leaves every flag alone.
    /// </summary>
    void Destroy_thisObj(int timer)
    {
        HitID = GetComponent<Npc_HitID>().HitID;
        switch (HitID) {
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
        Destroy(gameObject, timer);
    }

    // Update is called once per frame
    void LateUpdate ()
    {
        // Read every frame, so the slot fields written below follow whatever Npc_HitID currently
        // holds.
        HitID = GetComponent<Npc_HitID>().HitID;

        Hp = (long)Mathf.Clamp(Hp, 0, Game.ValueMax);
        // The four stats are rebuilt from base values each frame. The debuff factors are set at
        // the end of the living block, so a debuff change takes effect on the next frame. Example
        // for Def with Lv 10, Slv 2, power-up 1 and adjustments 0: 3 + 56*40 = 2243, or 1121 while
        // DefDown_temp is 0.5.
        Atk = (long)Mathf.Clamp((long)((15 + Atk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown) * AtkDown_temp), 1, Game.ValueMax);
        Matk = (long)Mathf.Clamp((long)((15 + Matk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown) * AtkDown_temp), 1, Game.ValueMax);
        Def = Mathf.Clamp((int)((3 + Def_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown) * DefDown_temp), 1, 999999999);
        Mdef = Mathf.Clamp((int)((3 + Mdef_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown) * DefDown_temp), 1, 999999999);

        // In scenes 0, 8 and 9 the unit removes itself at once and grants no rewards.
        if (Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9)
        {
            Destroy_thisObj(0);
            return;
        }

        // Dead latches, so rewards are granted once. Damage-over-time ticks lower Hp later in this
        // method, so a death they cause is caught at the start of the next LateUpdate.
        if (Hp <= 0 && !Dead)
        {
            Dead = true;
            UI_say.Say(Say_4);
            Instantiate(Effect_blood, transform.position, Quaternion.identity);
            Npc_An.Play("Dead");
            // The 2 s delay lets the Dead animation play; Destroy_thisObj(2) below schedules the
            // same delay and also clears the slot flag.
            Destroy(gameObject, 2f);

            //掉落品
            Game.GetExp(Exp);
            Game.GetGold(Gold);
            Game.GetSoul(Soul);
            Game.GetHeroSoul(Slv);

            // Chance of 1 in (1000 + Rate/2); with Rate 0 that is 1 in 1000.
            GetArtifact_Temp = Random.Range(0, 1000 + Game_Artifact.Rate / 2);
            if (GetArtifact_Temp == 0)
            {
                // The id is a multiple of ten from 0..170 plus World_Num held to 5..10, giving
                // 5..180. Example: a roll of 3 in world 7 gives 37.
                Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0, 18) * 10 + Mathf.Clamp(Game.World_Num, 5, 10), 1, 180));
            }

            // From here on the living block is skipped, so the flag cleared here is not raised
            // again.
            Destroy_thisObj(2);
        }

        // The bar width is clamped to 0..1.
        Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp / (float)Hp_Max, 0, 1), 1, 1);
        // These fields are refreshed every frame, also during the 2 s after death, so the UI sees
        // Hp 0 until the object is gone.
        switch (HitID)
        {
            case 1:
                UI_fire.Fire_NpcTagName_1 = "Lv." + Lv.ToString() + " " + Name;
                UI_fire.Fire_NpcTagIcon_1 = Icon;
                UI_fire.Fire_NpcTagHp_1 = Hp;
                UI_fire.Fire_NpcTagHpMax_1 = Hp_Max;
                break;
            case 2:
                UI_fire.Fire_NpcTagName_2 = "Lv." + Lv.ToString() + " " + Name;
                UI_fire.Fire_NpcTagIcon_2 = Icon;
                UI_fire.Fire_NpcTagHp_2 = Hp;
                UI_fire.Fire_NpcTagHpMax_2 = Hp_Max;
                break;
            case 3:
                UI_fire.Fire_NpcTagName_3 = "Lv." + Lv.ToString() + " " + Name;
                UI_fire.Fire_NpcTagIcon_3 = Icon;
                UI_fire.Fire_NpcTagHp_3 = Hp;
                UI_fire.Fire_NpcTagHpMax_3 = Hp_Max;
                break;
            case 4:
                UI_fire.Fire_NpcTagName_4 = "Lv." + Lv.ToString() + " " + Name;
                UI_fire.Fire_NpcTagIcon_4 = Icon;
                UI_fire.Fire_NpcTagHp_4 = Hp;
                UI_fire.Fire_NpcTagHpMax_4 = Hp_Max;
                break;
            case 5:
                UI_fire.Fire_NpcTagName_5 = "Lv." + Lv.ToString() + " " + Name;
                UI_fire.Fire_NpcTagIcon_5 = Icon;
                UI_fire.Fire_NpcTagHp_5 = Hp;
                UI_fire.Fire_NpcTagHpMax_5 = Hp_Max;
                break;
        }

        if (!Dead)
        {
            // Rewritten every frame while alive, so the slot stays marked as occupied.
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

            // The counter keeps growing while frozen or while Game.Dead_on is set. If it is
            // already past HitCD, the attack fires on the first frame both clear.
            HitCD_temp += Time.deltaTime;
            if (HitCD_temp >= HitCD && !Game.Dead_on && !Frozen_on) {
                Hitting = true;
                // The next countdown starts at 0..999/1500*5 ≈ 0..3.33 s, so attacks come 1.67..5
                // s apart.
                HitCD_temp = Random.Range(0, 1000) / 1500.0f * HitCD;
                Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

                // 11 of the 100 values 0..99 pass, an 11% chance to speak.
                if (Random.Range(0, 100) <= 10) {
                    // Values 2 and 3 both fall to default, so Say_3 is picked half of the time.
                    switch (Random.Range(0, 4)) {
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

                // Hit rate and crit are published to Game before the hit objects are spawned.
                Game.Npc_Hitrate_temp = Hitrate;
                Game.Npc_Crit_temp = Crit;
                // In scene 1 the target is player 1 when no warrior is present. With a warrior it
                // is a coin flip between warrior and player 2, or player 2 alone when WarriorNum
                // is 0. Every other scene targets the warrior position.
                switch (Game.Scene_Num){
                    case 1:
                        if (!Game.Warrior_on)
                        {
                            Tag_v3 = Game.FB_0_Player_1_Csys;
                        }
                        if (Game.Warrior_on)
                        {
                            if (Game.WarriorNum != 0) { Hit_temp = Random.Range(0, 2); }
                            if (Game.WarriorNum == 0) { Hit_temp = 1; }
                            switch (Hit_temp)
                            {
                                case 0:
                                    Tag_v3 = Game.FB_0_Warrior_Csys;
                                    break;
                                case 1:
                                    Tag_v3 = Game.FB_0_Player_2_Csys;
                                    break;
                            }
                        }
                        break;
                    default:
                        Tag_v3 = Game.FB_1_6_Warrior_Csys;
                        break;
                }
                
                // Tag, damage type, damage value and effect id are written onto Hit_obj itself,
                // and the copies are made right after.
                Hit_obj.tag = Game.Npc_HitTag;
                Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
                // The two skills are equally likely.
                Skill_temp = Random.Range(0, 2);
                switch (Skill_temp) {
                    case 0:
                        Hit_obj.GetComponent<Hit_obj>().Value = Atk;
                        Npc_An.Play("Hit1");
                        Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
                        Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);
                        Instantiate(Hit_effect1, Tag_v3, Quaternion.identity);         
                        Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
                        break;
                    case 1:
                        // Skill 1 deals triple Atk, and Hit_effect2 is spawned at its own stored
                        // position rather than at the target.
                        Hit_obj.GetComponent<Hit_obj>().Value = Atk * 3;
                        Npc_An.Play("Hit2");
                        Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
                        Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);
                        Instantiate(Hit_effect2, Hit_effect2.transform.position, Quaternion.identity); 
                        // In scene 1 skill 1 ignores Tag_v3: it hits player 1 alone, or both the
                        // warrior and player 2.
                        if (Game.Scene_Num != 1)
                        {
                            Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
                        }
                        if (Game.Scene_Num == 1 && !Game.Warrior_on)
                        {
                            Instantiate(Hit_obj, Game.FB_0_Player_1_Csys, Quaternion.identity);
						}
                        if (Game.Scene_Num == 1 && Game.Warrior_on)
                        {
                            Instantiate(Hit_obj, Game.FB_0_Warrior_Csys, Quaternion.identity);
                            Instantiate(Hit_obj, Game.FB_0_Player_2_Csys, Quaternion.identity);
                        }
                        break;
                }                
            }
            if (Hitting)
            {
                Hittimer += Time.deltaTime;
                // The attack window lasts 0.5 s.
                if (Hittimer >= 0.5)
                {
                    Hitting = false;
                    Hittimer = 0f;
                }
            }

            // Freeze lasts 5 s and shows its effect once a second.
            if (buff_1_on){
                Frozen_on = true;
                buff_1_timer1 += Time.deltaTime;
                if (buff_1_timer1 >= 5)
                {
                    buff_1_timer1 = 0f;
                    buff_1_on = false;
                    Frozen_on = false;
                }
                buff_1_timer2 += Time.deltaTime;
                if (buff_1_timer2 >= 1) {
                    buff_1_timer2 = 0f;
                    Game_Effect.Effect_on(1, transform.position);
                }
            }
            if (buff_2_on)
            {
                buff_2_timer1 += Time.deltaTime;
                if (buff_2_timer1 >= 5)
                {
                    buff_2_timer1 = 0f;
                    buff_2_on = false;
                }
                buff_2_timer2 += Time.deltaTime;
                if (buff_2_timer2 >= 1)
                {
                    // Removes 2% of Hp_Max per second; with Hp_Max 67400 that is 1348 per tick.
                    // timer2 is not reset when the effect ends, so a partial second carries over
                    // into the next application. The shown number is the float quotient, so it can
                    // have decimals, for example 20.02 for Hp_Max 1001.
                    Hp = (long)Mathf.Clamp((long)(Hp - (Hp_Max / 50.0f)), 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 50.0f).ToString(), transform.position);
                    buff_2_timer2 = 0f;
                    Game_Effect.Effect_on(2, transform.position);
                }
            }
            if (buff_3_on)
            {
                buff_3_timer1 += Time.deltaTime;
                if (buff_3_timer1 >= 5)
                {
                    buff_3_timer1 = 0f;
                    buff_3_on = false;
                }
                buff_3_timer2 += Time.deltaTime;
                if (buff_3_timer2 >= 1)
                {
                    // Removes 2.5% of Hp_Max per second; with Hp_Max 67400 that is 1685 per tick.
                    Hp = (long)Mathf.Clamp((long)(Hp - (Hp_Max / 40.0f)), 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 40.0f).ToString(), transform.position);
                    buff_3_timer2 = 0f;
                    Game_Effect.Effect_on(3, transform.position);
                }
            }
            // Effect 4 only plays its visual and clears in the same frame.
            if (buff_4_on)
            {
                Game_Effect.Effect_on(4, transform.position);
                buff_4_on = false;
            }
            // Halves Def and Mdef for 5 s through DefDown_temp.
            if (buff_5_on){
                DefDown_on = true;
                buff_5_timer1 += Time.deltaTime;
                if (buff_5_timer1 >= 5)
                {
                    buff_5_timer1 = 0f;
                    buff_5_on = false;
                    DefDown_on = false;
                }
                buff_5_timer2 += Time.deltaTime;
                if (buff_5_timer2 >= 1) {
                    buff_5_timer2 = 0f;
                    Game_Effect.Effect_on(5, transform.position);
                }
            }
            // Halves Atk and Matk for 5 s through AtkDown_temp.
            if (buff_6_on)
            {
                AtkDown_on = true;
                buff_6_timer1 += Time.deltaTime;
                if (buff_6_timer1 >= 5)
                {
                    buff_6_timer1 = 0f;
                    buff_6_on = false;
                    AtkDown_on = false;
                }
                buff_6_timer2 += Time.deltaTime;
                if (buff_6_timer2 >= 1)
                {
                    buff_6_timer2 = 0f;
                    Game_Effect.Effect_on(6, transform.position);
                }
            }
            if (DefDown_on) {
                DefDown_temp = 0.5f;
            }
            if (!DefDown_on)
            {
                DefDown_temp = 1f;
            }
            if (AtkDown_on)
            {
                AtkDown_temp = 0.5f;
            }
            if (!AtkDown_on)
            {
                AtkDown_temp = 1f;
            }
        }        
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Once Dead is set, every trigger is ignored.
        if (!Dead) {
            if (other.CompareTag("Player_Hit"))
            {
                // This first roll decides hit or miss: it hits when the value in 0..99 is at or
                // below the hit rate, so a rate of 90 hits on 91 of 100 values. The second roll
                // decides a crit the same way.
                int Player_Crit_temp = Random.Range(0, 100);
                // Type 1 is attack against Def and type 2 is magic attack against Mdef; any other
                // type does nothing.
                switch (Game.Player_HitType)
                {
                    case 1:
                        if (Player_Crit_temp <= Game.Player_Hitrate_temp)
                        {
                            int tag_temp = Random.Range(0, 100);
                            if (tag_temp <= Game.Player_Crit_temp)
                            {
                                // The result is never below 1, even when defense exceeds attack.
                                // Example with Player_Atk 500, Def 200 and Lv_Def 0.5: a crit
                                // deals (1000-200)*0.5 = 400 and a normal hit (500-200)*0.5 = 150.
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk * 2 - Def) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (tag_temp > Game.Player_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk - Def) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                            }
                            // Skipped during the Hitting window so BeHit does not replace Hit1 or
                            // Hit2.
                            if (!Hitting)
                            {
                                Npc_An.Play("BeHit");
                            }
                            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                        }
                        else
                        {
                            Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                        }
                        break;
                    case 2:
                        if (Player_Crit_temp <= Game.Player_Hitrate_temp)
                        {
                            int tag_temp = Random.Range(0, 100);
                            if (tag_temp <= Game.Player_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk * 2 - Mdef) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (tag_temp > Game.Player_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk - Mdef) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                            }
                            if (!Hitting)
                            {
                                Npc_An.Play("BeHit");
                            }
                            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                        }
                        else
                        {
                            Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                        }
                        break;
                }

            }

            // Same rules as the player branch, using the Warrior_* values from Game.
            if (other.CompareTag("Warrior_Hit"))
            {
                int War_Crit_temp = Random.Range(0, 100);
                switch (Game.Warrior_HitType)
                {
                    case 1:
                        if (War_Crit_temp <= Game.Warrior_Hitrate_temp)
                        {
                            int tag_temp = Random.Range(0, 100);
                            if (tag_temp <= Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk * 2 - Def) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (tag_temp > Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk - Def) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                            }
                            if (!Hitting)
                            {
                                Npc_An.Play("BeHit");
                            }
                            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                        }
                        else
                        {
                            Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                        }
                        break;
                    case 2:
                        if (War_Crit_temp <= Game.Warrior_Hitrate_temp)
                        {
                            int tag_temp = Random.Range(0, 100);
                            if (tag_temp <= Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk * 2 - Mdef) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (tag_temp > Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk - Mdef) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                            }
                            if (!Hitting)
                            {
                                Npc_An.Play("BeHit");
                            }
                            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                        }
                        else
                        {
                            Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                        }
                        break;
                }               
            }

            // The effect id comes from Game.Warrior_Hit_buff, and ids outside 1..6 are ignored.
            // Reapplying an effect restarts its 5 s duration but keeps its tick timer.
            if (other.CompareTag("Warrior_Hit_buff"))
            {
                switch (Game.Warrior_Hit_buff)
                {
                    case 1:
                        buff_1_on = true;
                        buff_1_timer1 = 0f;
                        break;
                    case 2:
                        buff_2_on = true;
                        buff_2_timer1 = 0f;
                        break;
                    case 3:
                        buff_3_on = true;
                        buff_3_timer1 = 0f;
                        break;
                    case 4:
                        buff_4_on = true;
                        break;
                    case 5:
                        buff_5_on = true;
                        buff_5_timer1 = 0f;
                        break;
                    case 6:
                        buff_6_on = true;
                        buff_6_timer1 = 0f;
                        break;
                }
            }

            if (other.CompareTag("Npc_HpUp"))
            {
                Buff_temp = Random.Range(0, 1000);

                // Heals Npc_HpUp/100 multiplied by 0.7..1.699, and always at least 1. Example with
                // Npc_HpUp 1000: 7 to 16 Hp. This heal is clamped to Hp_Max.
                Hp = (long)Mathf.Clamp(Hp + Mathf.Clamp((int)(Game.Npc_HpUp / 100.0f * (0.7f + Buff_temp / 1000.0f)), 1, 999999999), 0, Hp_Max);
                // The same Buff_temp is used, so the shown number matches the rolled heal. It is
                // not reduced when the Hp_Max cap absorbs part of the heal.
                Game_DamageValue.DamageValue_on(3, Mathf.Clamp((int)(Game.Npc_HpUp / 100.0f * (0.7f + Buff_temp / 1000.0f)), 1, 999999999).ToString(), transform.position);
            }
        }
    }
}

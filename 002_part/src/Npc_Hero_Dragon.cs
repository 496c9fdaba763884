/*
 * Runs one dragon enemy from spawn to removal. Start rolls a level and a grade (Slv), derives HP
 * and rewards, and adds one of five halo bonuses to a shared Game total; Destroy_Halo_NpcBuff
 * takes that same amount back out. LateUpdate recomputes stats every frame and handles scene exit,
 * death rewards and the HP bar, and it publishes this dragon's data to the UI_fire slot chosen by
 * Npc_HitID. While alive, it also fires attacks on a randomized cooldown, counts down an escape
 * timer and ticks status effects. OnTriggerEnter2D turns player and warrior hits, buff hits and
 * heal hits into HP changes and status flags that LateUpdate reads on later frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class Npc_Hero_Dragon : MonoBehaviour
{
    /// <summary>
    /// Slot number read from the sibling Npc_HitID every frame. It picks which Game.Npc_N_Csys_on
    /// flag and which UI_fire fields this dragon writes; values outside 1 to 5 match no case, so
    /// nothing is written.
    /// </summary>
    private int HitID;

    private string Name;
    private string Icon;

    /// <summary>
    /// Say_1 to Say_3 are random lines spoken on attacking, and Say_4 is spoken only on death.
    /// </summary>
    private string Say_1=string.Empty;
    private string Say_2=string.Empty;
    private string Say_3=string.Empty;
    private string Say_4=string.Empty;

    public Animator Npc_An;
    public Animator Slv_An;
    public GameObject Name_Text;
    public GameObject Hp_Bar;

    /// <summary>
    /// Spawn point and rotation for the Hit_Fire_obj launched with each attack.
    /// </summary>
    public GameObject Hitdian;
    public GameObject Hit_Fire_obj;
    public GameObject Hit_obj;
    public GameObject Hit_effect;
    
    private int Effect_obj_ID;

    public GameObject Say_Hit_obj;
    public GameObject Say_BeHit_obj;

    private int Lv;
    private int Slv;
    /// <summary>
    /// Raw roll clamped to 1..100; Start maps it onto the grade Slv in 1..4.
    /// </summary>
    private int SLv_temp;

    private long Hp;
    private long Hp_Max;   
    /// <summary>
    /// Per-level base multipliers that the stat formulas scale by Lv and Slv squared.
    /// </summary>
    private int Hp_temp;
    private long Atk;
    private int Atk_temp;
    private long Matk;
    private int Matk_temp;
    private int Def;
    private int Def_temp;
    private int Mdef;
    private int Mdef_temp;
    private bool Dead;
    public GameObject Effect_blood;
    private int Exp;
    private int Gold;
    private int Soul;

    /// <summary>
    /// Attack cooldown accumulator; an attack fires once it reaches HitCD seconds.
    /// </summary>
    private float HitCD_temp;
    private float HitCD;
    private int Skill_Type;
    private int Hit_temp;
    /// <summary>
    /// World position where the next attack object spawns.
    /// </summary>
    private Vector3 Tag_v3;
    private int HitOrBuff;
    private int Buff_temp;
    /// <summary>
    /// True for 0.5 s after an attack, so the BeHit animation does not interrupt the attack
    /// animation.
    /// </summary>
    private bool Hitting;
    private float Hittimer;
    private int Crit;
    private int Hitrate;
    private long BeHit_Num;
    /// <summary>
    /// Multiplier applied to every incoming hit in OnTriggerEnter2D; it is computed once from Lv in
    /// Start.
    /// </summary>
    private float Lv_Def;
    private int GetArtifact_Temp;
    private int GetItems_Temp;

    //去除BUFF参数
    private bool buff_1_on, buff_2_on, buff_3_on, buff_4_on, buff_5_on, buff_6_on;
    /// <summary>
    /// Each timer1 counts a status effect's 5-second lifetime and each timer2 counts its 1-second
    /// pulses; buff 4 has neither because it lasts one frame.
    /// </summary>
    private float buff_1_timer1,buff_2_timer1,buff_3_timer1,buff_5_timer1,buff_6_timer1;  //buff显示时间
    private float buff_1_timer2, buff_2_timer2, buff_3_timer2, buff_5_timer2, buff_6_timer2; //buff效果跳动时间
    private bool Frozen_on;
    private bool DefDown_on;
    /// <summary>
    /// 0.5 while defense is lowered and 1 otherwise. It is set at the end of a live LateUpdate and
    /// read by the next frame's Def and Mdef formulas.
    /// </summary>
    private float DefDown_temp;
    private bool AtkDown_on;
    private float AtkDown_temp;

    /// <summary>
    /// Chosen halo bonus, 1..5. Halo_NpcBuff_Up keeps the exact amount added so removal can
    /// subtract the same number.
    /// </summary>
    private int Halo_NpcBuff_temp;
    private int Halo_NpcBuff_Up;    
    /// <summary>
    /// Visuals indexed by halo number 1..5.
    /// </summary>
    public GameObject[] Halo_NpcBuff_obj;

    /// <summary>
    /// Seconds left before the dragon escapes without giving rewards; it starts at 180.
    /// </summary>
    private float Out_timer;
    public GameObject text_timer;

    void Start()
    {
        // The int overload of Random.Range excludes its max, so Npc_LvMax itself is only reached
        // through the clamp.
        Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin, Game.Npc_LvMax), 1, 100);
        SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin, Game.Npc_SlvMax), 1, 100);

        Name = "圣光巨龙"; Icon = "icon_Dragon";
        Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "愚蠢的恶魔！";
        Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "哇！哇！";
        Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "……";
        Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "居……然……";

        Hp_temp = 3800; Atk_temp = 60; Matk_temp = 60; Def_temp = 50; Mdef_temp = 80;
        Hitrate = 90; Crit = 50;
        Skill_Type = 2; Effect_obj_ID = 2; HitCD = 4.0f;

        // Grade bands: 1–67 gives 1, 68–87 gives 2, 88–97 gives 3, and 98–100 gives 4; for
        // example, a roll of 90 gives Slv 3.
        if (SLv_temp <= 67)
        { Slv = 1; }
        if (SLv_temp > 67 && SLv_temp <= 87)
        { Slv = 2; }
        if (SLv_temp > 87 && SLv_temp <= 97)
        { Slv = 3; }
        if (SLv_temp > 97)
        { Slv = 4; }

        // The grade picks the name colour (white, blue, yellow or red) and the matching Slv0–Slv3
        // aura animation.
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

        // Hides every halo visual before the chosen one is shown.
        Halo_NpcBuff_obj[1].SetActive(false); Halo_NpcBuff_obj[2].SetActive(false); Halo_NpcBuff_obj[3].SetActive(false);
        Halo_NpcBuff_obj[4].SetActive(false); Halo_NpcBuff_obj[5].SetActive(false);
        // The max is exclusive, so the roll is 1..5 and always hits one case.
        Halo_NpcBuff_temp = Random.Range(1, 6);
        switch (Halo_NpcBuff_temp)
        {
            case 1:
                // For example, with Lv 10, Slv 2 and Npc_PowerUp_World 1, the bonus is
                // 10·2·2·2·106 = 8480. Because the addition happens before Hp_Max is computed, the
                // dragon's own Hp_Max also includes this bonus.
                Halo_NpcBuff_Up = Lv * Slv * Slv * Slv * (int)(100 + 6 * Game.Npc_PowerUp_World); Game.Halo_NpcBuff_HpUp += Halo_NpcBuff_Up;
                Game_DamageValue.DamageValue_on(1, "生命之息！", transform.position);
                UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "生命之息！");
                UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "生命值");
                Halo_NpcBuff_obj[1].SetActive(true);
                break;
            case 2:
                // The same shape with one less Slv factor; for example, Lv 10, Slv 2 and world
                // factor 1 give 10·2·2·21 = 840.
                Halo_NpcBuff_Up = Lv * Slv * Slv * (int)(20 + Game.Npc_PowerUp_World); Game.Halo_NpcBuff_AtkUp += Halo_NpcBuff_Up;
                Game_DamageValue.DamageValue_on(1, "战神之力", transform.position);
                UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "战神之力！");
                UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "物理攻击力");
                Halo_NpcBuff_obj[2].SetActive(true);
                break;
            case 3:
                Halo_NpcBuff_Up = Lv * Slv * Slv * (int)(20 + Game.Npc_PowerUp_World); Game.Halo_NpcBuff_MatkUp += Halo_NpcBuff_Up;
                Game_DamageValue.DamageValue_on(1, "天使之赐", transform.position);
                UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "天使之赐！");
                UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "魔法攻击力");
                Halo_NpcBuff_obj[3].SetActive(true);
                break;
            case 4:
                Halo_NpcBuff_Up = Lv * Slv * Slv * (int)(20 + Game.Npc_PowerUp_World); Game.Halo_NpcBuff_DefUp += Halo_NpcBuff_Up;
                Game_DamageValue.DamageValue_on(1, "圣光战盾！", transform.position);
                UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "圣光战盾！");
                UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "物理防御力");
                Halo_NpcBuff_obj[4].SetActive(true);
                break;
            case 5:
                Halo_NpcBuff_Up = Lv * Slv * Slv * (int)(20 + Game.Npc_PowerUp_World); Game.Halo_NpcBuff_MdefUp += Halo_NpcBuff_Up;
                Game_DamageValue.DamageValue_on(1, "净化领域！", transform.position);
                UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "净化领域！");
                UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "魔法防御力");
                Halo_NpcBuff_obj[5].SetActive(true);
                break;
        }

        Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;

        // Clamped to at least 1 and Game.ValueMax. For example, with Lv 10, Slv 2, world factor 1
        // and no halo or artifact terms, it is 200 + 3800·10·4 = 152200.
        Hp_Max = (long)Mathf.Clamp((long)(200 + Hp_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_HpUp - Game_Artifact.Artifact_NpcHpDown), 1, Game.ValueMax);
        Lv_Def = 1f - 50 * Lv / (50 * Lv + Game.Lv_Def_Rate);
        Hp = Hp_Max;
        // For example, with World_Num 0, Lv 10 and Slv 2: Exp is 10 + 150·20 = 3010, Gold is 5 +
        // 50·1·2 = 105, and Soul is 1 + (int)0.2 = 1.
        Exp = 10 + (150 + Game.World_Num * 3) * Lv * Slv;
        Gold = 5 + (int)((50 + Game.World_Num * 3) * (Lv / 10f) * Slv);
        Soul = 1 + (int)((Lv * Slv) / 100f);
        // Starting the cooldown anywhere in −4..4 s delays the first attack by 0 to 8 s, which
        // keeps spawned enemies out of step.
        HitCD_temp = (Random.Range(HitCD * -1000, HitCD * 1000)) / 1000f;
        Dead = false; Hitting = false;        

        buff_1_on= false; buff_2_on= false; buff_3_on= false; buff_4_on= false; buff_5_on= false; buff_6_on= false;
        buff_1_timer1 = 0; buff_2_timer1 = 0; buff_3_timer1 = 0; buff_5_timer1 = 0; buff_6_timer1 = 0;        
        Frozen_on = false; DefDown_on = false; AtkDown_on = false;

        Out_timer = 180;       
    }    

    /// <summary>
    /// Clears this slot's active flag, schedules destruction after timer seconds and withdraws the
    /// halo bonus. This is the shared exit for scene change, death and escape.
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
        Destroy(gameObject, timer);

        Destroy_Halo_NpcBuff();
    }

    /// <summary>
    /// Subtracts the stored Halo_NpcBuff_Up from the same Game total that Start raised and
    /// announces the loss. If this runs more than once, the amount is subtracted again.
    /// </summary>
    void Destroy_Halo_NpcBuff()
    {
        Halo_NpcBuff_obj[1].SetActive(false); Halo_NpcBuff_obj[2].SetActive(false); Halo_NpcBuff_obj[3].SetActive(false);
        Halo_NpcBuff_obj[4].SetActive(false); Halo_NpcBuff_obj[5].SetActive(false);

        switch (Halo_NpcBuff_temp)
        {
            case 1: Game.Halo_NpcBuff_HpUp -= Halo_NpcBuff_Up;
                UI_say.Say(Game.Color_Purple + "生命之息效果已消失");
                break;
            case 2: Game.Halo_NpcBuff_AtkUp -= Halo_NpcBuff_Up;
                UI_say.Say(Game.Color_Purple + "战神之力效果已消失");
                break;
            case 3: Game.Halo_NpcBuff_MatkUp -= Halo_NpcBuff_Up;
                UI_say.Say(Game.Color_Purple + "天使之赐效果已消失");
                break;
            case 4: Game.Halo_NpcBuff_DefUp -= Halo_NpcBuff_Up;
                UI_say.Say(Game.Color_Purple + "圣光战盾效果已消失");
                break;
            case 5: Game.Halo_NpcBuff_MdefUp -= Halo_NpcBuff_Up;
                UI_say.Say(Game.Color_Purple + "净化领域效果已消失");
                break;
        }
    }

    void LateUpdate()
    {
        // Read every frame, so changing Npc_HitID.HitID at runtime moves which slot this dragon
        // reports to.
        HitID = GetComponent<Npc_HitID>().HitID;

        Hp = (long)Mathf.Clamp(Hp, 0, Game.ValueMax);
        // Attack and defense are rebuilt every frame, so changes to halo totals, artifact
        // reductions or the halving multipliers apply on the next frame. For example, Matk with Lv
        // 10, Slv 2, world factor 1, no extras and AtkDown_temp 1 is 15 + 60·40 = 2415.
        Atk = (long)Mathf.Clamp((long)((15 + Atk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown) * AtkDown_temp), 1, Game.ValueMax);
        Matk = (long)Mathf.Clamp((long)((15 + Matk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown) * AtkDown_temp), 1, Game.ValueMax);
        // Def and Mdef are ints capped at 999999999, unlike the long attack values.
        Def = Mathf.Clamp((int)((3 + Def_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown) * DefDown_temp), 1, 999999999);
        Mdef = Mathf.Clamp((int)((3 + Mdef_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown) * DefDown_temp), 1, 999999999);

        // These scene numbers remove the dragon immediately. Dead makes this run once and skips
        // the live-frame work that follows.
        if ((Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9) && !Dead)
        {
            Dead = true;
            Destroy_thisObj(0);
        }

        // Dead is set before rewards are granted, so they are given once; the death animation
        // plays during the 2-second destroy delay.
        if (Hp <= 0 && !Dead)
        {
            Dead = true;
            UI_say.Say(Say_4);
            Instantiate(Effect_blood, transform.position, Quaternion.identity);
            Npc_An.Play("Dead");
            Destroy(gameObject, 2);
            Game.GetExp(Exp);
            Game.GetGold(Gold);
            Game.GetSoul(Soul);
            Game.GetHeroSoul(Slv);
            // Artifact id is 10 × (0..17) + World_Num clamped to 1..10; for example, a roll of 17
            // in world 3 gives 173, so the result stays within 1..180.
            Game_Artifact.GetArtifact(Mathf.Clamp((Random.Range(0, 18) * 10 + Mathf.Clamp(Game.World_Num, 1, 10)),1,180));
            Destroy_thisObj(2);
        }

        // HP fraction as the bar's x scale; for example, 76100 of 152200 gives 0.5.
        Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp / (float)Hp_Max, 0f, 1f), 1, 1);

        // Runs even after death, so the fire panel shows 0 HP until the object is destroyed.
        switch (HitID)
        {
            case 1: UI_fire.Fire_NpcTagName_1 = "Lv." + Lv + " " + Name;
                UI_fire.Fire_NpcTagIcon_1 = Icon;
                UI_fire.Fire_NpcTagHp_1 = Hp; UI_fire.Fire_NpcTagHpMax_1 = Hp_Max;
                break;
            case 2: UI_fire.Fire_NpcTagName_2 = "Lv." + Lv + " " + Name;
                UI_fire.Fire_NpcTagIcon_2 = Icon;
                UI_fire.Fire_NpcTagHp_2 = Hp; UI_fire.Fire_NpcTagHpMax_2 = Hp_Max;
                break;
            case 3: UI_fire.Fire_NpcTagName_3 = "Lv." + Lv + " " + Name;
                UI_fire.Fire_NpcTagIcon_3 = Icon;
                UI_fire.Fire_NpcTagHp_3 = Hp; UI_fire.Fire_NpcTagHpMax_3 = Hp_Max;
                break;
            case 4: UI_fire.Fire_NpcTagName_4 = "Lv." + Lv + " " + Name;
                UI_fire.Fire_NpcTagIcon_4 = Icon;
                UI_fire.Fire_NpcTagHp_4 = Hp; UI_fire.Fire_NpcTagHpMax_4 = Hp_Max;
                break;
            case 5: UI_fire.Fire_NpcTagName_5 = "Lv." + Lv + " " + Name;
                UI_fire.Fire_NpcTagIcon_5 = Icon;
                UI_fire.Fire_NpcTagHp_5 = Hp; UI_fire.Fire_NpcTagHpMax_5 = Hp_Max;
                break;
        }

        if (!Dead)
        {
            // Reasserted every live frame; Destroy_thisObj sets it back to false.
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

            // The += runs before the other checks, so the cooldown keeps filling while frozen or
            // while Game.Dead_on is set, and an attack fires on the first frame both clear.
            if ((HitCD_temp += Time.deltaTime) >= HitCD && !Game.Dead_on && !Frozen_on)
            {
                Hitting = true;
                // The next cooldown starts at 0 to about 0.4·HitCD, so with HitCD 4 the next
                // attack comes 2.4 to 4 s later.
                HitCD_temp = Random.Range(0, 1000) / 2500f * HitCD;

                Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);

                // Rolls 0–10 (11 of 100) trigger a taunt. Within that, 0 picks Say_1, 1 picks
                // Say_2, and 2 or 3 pick Say_3.
                int SayRandom = Random.Range(0, 100);
                if (SayRandom <= 10)
                {
                    int SayRandom2 = Random.Range(0, 4);
                    switch (SayRandom2)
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
                
                // The dragon's hit and crit rates are published globally just before its attack
                // object is spawned.
                Game.Npc_Hitrate_temp = Hitrate;
                Game.Npc_Crit_temp = Crit;
                switch (Game.Scene_Num)
                {
                    case 1:
                        if (!Game.Warrior_on)
                        {
                            // Outside scene 1 the spawn below goes to Tag_v3; in scene 1 with a
                            // warrior, both targets are always hit.
                            Tag_v3 = Game.FB_0_Player_1_Csys;
                        }
                        if (Game.Warrior_on)
                        {
                            if (Game.WarriorNum != 0)
                            {
                                Hit_temp = Random.Range(0, 2);   //随机仇恨
                            }
                            if (Game.WarriorNum == 0)
                            {
                                Hit_temp = 1;  //如果只出战一个角色则必然攻击勇者
                            }
                            // Hit_temp 0 aims at the warrior; any other value aims at player 2.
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
                        // In every scene except 1, the attack aims at the warrior position.
                        Tag_v3 = Game.FB_1_6_Warrior_Csys;
                        break;
                }

                // These fields are set on Hit_obj before Instantiate, so each spawned copy carries
                // the tag, skill type, Matk as damage and the effect id.
                Hit_obj.tag = Game.Npc_HitTag;
                Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
                Hit_obj.GetComponent<Hit_obj>().Value = Matk;
                Npc_An.Play("Hit");
                Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
                Instantiate(Hit_Fire_obj, Hitdian.transform.position, Hitdian.transform.rotation);
                // Spawned at the effect object's own stored position, not at the dragon.
                Instantiate(Hit_effect, Hit_effect.transform.position, Quaternion.identity);
                // This condition and the next are exact opposites, so each attack takes exactly
                // one spawn path.
                if (!Game.Warrior_on || Game.Scene_Num != 1)
                {
                    Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
                }
                if (Game.Warrior_on && Game.Scene_Num == 1)
                {
                    Instantiate(Hit_obj, Game.FB_0_Warrior_Csys, Quaternion.identity);
                    Instantiate(Hit_obj, Game.FB_0_Player_2_Csys, Quaternion.identity);
                }
            }

            //超时回场
            if (!buff_1_on)
            {
                // Skipped while frozen, so a freeze pauses the escape countdown.
                Out_timer -= Time.deltaTime;
                // For example, 125 s left shows "[02:05]".
                text_timer.GetComponent<TextMesh>().text = "[" + (Out_timer / 60).ToString("00") + ":" + (Out_timer % 60).ToString("00") + "]";
                // Escape removes the dragon and its halo immediately without granting any reward.
                if (Out_timer <= 0)
                {
                    Out_timer = 0;
                    Destroy_thisObj(0);

                    UI_say.Say(Game.Color_Purple + Name + " 逃跑了");
                }
            }

            // Ends the attack window 0.5 s after it starts and resets the timer for the next
            // attack.
            if (Hitting)
            {
                if ((Hittimer += Time.deltaTime) >= 0.5f)
                {
                    Hitting = false;
                    Hittimer = 0;
                }
            }

            // Freeze lasts 5 s from its latest application. It blocks attacks through Frozen_on
            // and shows effect 1 each second.
            if (buff_1_on)
            {
                Frozen_on = true;
                if ((buff_1_timer1 += Time.deltaTime) >= 5f)
                {
                    buff_1_timer1 = 0;
                    buff_1_on = false;
                    Frozen_on = false;
                }
                if ((buff_1_timer2 += Time.deltaTime) >= 1f)
                {
                    buff_1_timer2 = 0;
                    Game_Effect.Effect_on(1, transform.position);
                }
            }

            // Poison deals Hp_Max/50 per second for 5 s; for example, 152200/50 = 3044 per tick,
            // or up to 10% of Hp_Max in total. Hp is floored at 0, so death is handled on a later
            // frame.
            if (buff_2_on)
            {
                if ((buff_2_timer1 += Time.deltaTime) >= 5f)
                {
                    buff_2_timer1 = 0;
                    buff_2_on = false;
                }
                if ((buff_2_timer2 += Time.deltaTime) >= 1f)
                {
                    Hp = (long)Mathf.Clamp(Hp - Hp_Max / 50f, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 50f).ToString(), transform.position);
                    buff_2_timer2 = 0;
                    Game_Effect.Effect_on(2, transform.position);
                }
            }

            // Deals Hp_Max/40 per second; for example, 152200/40 = 3805 per tick.
            if (buff_3_on)
            {
                if ((buff_3_timer1 += Time.deltaTime) >= 5f)
                {
                    buff_3_timer1 = 0;
                    buff_3_on = false;
                }
                if ((buff_3_timer2 += Time.deltaTime) >= 1f)
                {
                    Hp = (long)Mathf.Clamp(Hp - Hp_Max / 40f, 0, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 40f).ToString(), transform.position);
                    buff_3_timer2 = 0;
                    Game_Effect.Effect_on(3, transform.position);
                }
            }

            // One-shot visual; the flag clears on the same frame it is handled.
            if (buff_4_on)
            {
                Game_Effect.Effect_on(4, transform.position);
                buff_4_on = false;
            }

            // Halves Def and Mdef for 5 s through DefDown_temp.
            if (buff_5_on)
            {
                DefDown_on = true;
                if ((buff_5_timer1 += Time.deltaTime) >= 5f)
                {
                    buff_5_timer1 = 0;
                    buff_5_on = false;
                    DefDown_on = false;
                }
                if ((buff_5_timer2 += Time.deltaTime) >= 1f)
                {
                    buff_5_timer2 = 0;
                    Game_Effect.Effect_on(5, transform.position);
                }
            }

            // Halves Atk and Matk for 5 s through AtkDown_temp, which also halves the damage
            // carried by the next attack.
            if (buff_6_on)
            {
                AtkDown_on = true;
                if ((buff_6_timer1 += Time.deltaTime) >= 5f)
                {
                    buff_6_timer1 = 0;
                    buff_6_on = false;
                    AtkDown_on = false;
                }
                if ((buff_6_timer2 += Time.deltaTime) >= 1f)
                {
                    buff_6_timer2 = 0;
                    Game_Effect.Effect_on(6, transform.position);
                }
            }

            // Only these lines turn the flags into multipliers; the stat formulas at the top of
            // the next LateUpdate read them.
            if (DefDown_on)
            {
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
        // Once Dead is set, hits, buffs and heals are ignored.
        if (!Dead)
        {
            if (other.CompareTag("Player_Hit"))
            {
                // This local shadows the Hitrate field. A roll of 0..99 hits when it is at most
                // the player's rate, so a rate of 90 hits on 91 of 100 rolls.
                int Hitrate = Random.Range(0, 100);
                // Hit type 1 uses Player_Atk against Def and type 2 uses Player_Matk against Mdef;
                // any other type does nothing.
                switch (Game.Player_HitType)
                {
                    case 1:
                        if (Hitrate <= Game.Player_Hitrate_temp)
                        {
                            int Crit = Random.Range(0, 100);
                            // A crit doubles the attack before subtracting defense. For example,
                            // with Atk 5000, Def 2000 and Lv_Def 1, a crit deals 8000 against 3000
                            // for a normal hit, and damage is never below 1.
                            if (Crit <= Game.Player_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Player_Atk * 2L - Def) * Lv_Def), 1, Game.ValueMax));
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (Crit > Game.Player_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Player_Atk - Def) * Lv_Def), 1, Game.ValueMax));
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                            }

                            // The flinch animation is skipped while the attack animation is
                            // running.
                            if (!Hitting)
                            {
                                Npc_An.Play("BeHit");
                            }
                            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                        }
                        else
                        {
                            // A miss shows Game.Miss_text using style 2 instead of a number.
                            Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                        }
                        break;
                    case 2:
                        if (Hitrate <= Game.Player_Hitrate_temp)
                        {
                            int Crit = Random.Range(0, 100);
                            if (Crit <= Game.Player_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Player_Matk * 2L - Mdef) * Lv_Def), 1, Game.ValueMax));
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (Crit > Game.Player_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Player_Matk - Mdef) * Lv_Def), 1, Game.ValueMax));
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

            // The same rules as player hits, using the warrior's attack, rate and crit values.
            if (other.CompareTag("Warrior_Hit"))
            {
                int Hitrate = Random.Range(0, 100);
                switch (Game.Warrior_HitType)
                {
                    case 1:
                        if (Hitrate <= Game.Warrior_Hitrate_temp)
                        {
                            int Crit = Random.Range(0, 100);
                            if (Crit <= Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Warrior_Atk * 2L - Def) * Lv_Def), 1, Game.ValueMax));
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (Crit > Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Warrior_Atk - Def) * Lv_Def), 1, Game.ValueMax));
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
                        if (Hitrate <= Game.Warrior_Hitrate_temp)
                        {
                            int Crit = Random.Range(0, 100);
                            if (Crit <= Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Warrior_Matk * 2L - Mdef) * Lv_Def), 1, Game.ValueMax));
                                Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num), 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (Crit > Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)(Mathf.Clamp((long)((Game.Warrior_Matk - Mdef) * Lv_Def), 1, Game.ValueMax));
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

            //BUFF
            if (other.CompareTag("Warrior_Hit_buff"))
            {
                // Each hit sets the flag and restarts the 5-second lifetime, so reapplying an
                // effect refreshes its duration rather than stacking.
                switch (Game.Warrior_Hit_buff)
                {
                    case 1: buff_1_on = true; buff_1_timer1 = 0; break;
                    case 2: buff_2_on = true; buff_2_timer1 = 0; break;
                    case 3: buff_3_on = true; buff_3_timer1 = 0; break;
                    case 4: buff_4_on = true; break;
                    case 5: buff_5_on = true; buff_5_timer1 = 0; break;
                    case 6: buff_6_on = true; buff_6_timer1 = 0; break;
                }
            }

            if (other.CompareTag("Npc_HpUp"))
            {
                // Roll 0..999 that sets where in the heal range this heal falls.
                Buff_temp = Random.Range(0, 1000);
                // Heals 0.7 to 1.7 percent of Game.Npc_HpUp, at least 1, and HP is capped at Hp_Max.
                Hp = (long)Mathf.Clamp(Hp + Mathf.Clamp((int)((Game.Npc_HpUp / 100f) * (0.7f + (float)Buff_temp / 1000f)), 1, 999999999), 0, Hp_Max);
                // Recomputes the same amount from the same Buff_temp, so the number shown is the
                // heal before the Hp_Max cap.
                Game_DamageValue.DamageValue_on(3, Mathf.Clamp((int)((Game.Npc_HpUp / 100f) * (0.7f + (float)Buff_temp / 1000f)), 1, 999999999).ToString(), transform.position);
            }
        }
    }
}

/*
 * Runs one elite enemy in combat. Start rolls its level and star rank, picks one of six preset
 * archetypes by Npc_ID, and works out its max HP and kill rewards. LateUpdate recomputes attack
 * and defense every frame, then runs the attack timer, status effects and death. OnTriggerEnter2D
 * applies incoming hits, status effects and heals. The enemy holds one of five slots given by the
 * HitID of its Npc_HitID component: while it is alive, LateUpdate writes its name, icon and HP
 * into the matching UI_fire fields and raises the matching Game.Npc_n_Csys_on flag, and
 * Destroy_thisObj lowers that flag again.
 */
using UnityEngine;
/// <summary>
/// Start and LateUpdate use Name_Text, Slv_An, Npc_An, Hp_Bar and an Npc_HitID component on the
/// same object without null checks, so all of them must be present before the enemy spawns.
/// </summary>
public class Npc_Elite : MonoBehaviour
{
    //敌人ID分配
    private int HitID;
    //NPC类型
    public int Npc_ID;
    //NPC名称
    private string Name;
    //NPC图片
    private string Icon;


    //NPC贴图对象
    public Animator Npc_An;


    //NPC星级贴图对象
    public Animator Slv_An;
    //NPC名称控件对象
    public GameObject Name_Text;
    //NPC血量控件对象
    public GameObject Hp_Bar;
    //讲话对象
    private string Say_1 = "";
    /// <summary>
    /// With Say_1 above: Say_1 to Say_3 are the lines spoken at random when attacking, and Say_4 is
    /// spoken once on death. They stay empty unless Start matches a known Npc_ID.
    /// </summary>
    private string Say_2 = "";
    private string Say_3 = "";
    private string Say_4 = "";
    //讲话对象――攻击说话控件对象
    public GameObject Say_Hit_obj;
    //讲话对象――被攻击说话控件对象
    public GameObject Say_BeHit_obj;
    //NPC等级
    private int Lv;
    //等级
    private int Slv;
    //等级――计算用变量
    private int SLv_temp;
    //HP
    private long Hp;
    //HP最大值
    private long Hp_Max;
    //HP――计算用变量
    private int Hp_temp;
    //ATK
    private long Atk;
    //ATK――计算用变量
    private int Atk_temp;
    //MATK
    private long Matk;
    //MATK――计算用变量
    private int Matk_temp;
    //DEF
    private int Def;
    //DEF――计算用变量
    private int Def_temp;
    //MDEF
    private int Mdef;
    //MDEF――计算用变量
    private int Mdef_temp;
    //死亡标识
    private bool Dead;
    //血液特效对象
    public GameObject Effect_blood;
    //EXP
    private int Exp;
    //GOLD
    private int Gold;
    //SOUL
    private int Soul;
    //武器攻击1对象
    public GameObject Hitdian1;
    //武器攻击1对象――火花
    public GameObject Hit_Fire_obj1;
    //武器攻击1对象――伤害类型
    public GameObject Hit_Effect_obj1;
    //武器攻击2对象
    public GameObject Hitdian2;
    //武器攻击2对象――火花
    public GameObject Hit_Fire_obj2;
    //武器攻击2对象――伤害类型
    public GameObject Hit_Effect_obj2;
    //攻击间隔――计算用变量
    private float HitCD_temp;
    //攻击间隔
    private float HitCD;
    //攻击伤对象
    public GameObject Hit_obj;
    //使用技能――ID
    private int Skill_Type;
    //HIT――计算用变量
    private int Hit_temp;
    //技能释放概率――计算用变量
    private int Skill_temp;
    //攻击坐标
    private Vector3 Tag_v3;
    //攻击类型
    private int HitOrBuff;
    //BUFF――计算用变量
    private int Buff_temp;
    //技能释放概率选择器――普攻1
    private int Skill_HitTimer_1;
    //技能释放概率选择器――普攻2
    private int Skill_HitTimer_2;
    //技能释放概率选择器
    private int Skill_HitTimer;
    //攻击效果ID
    private int Effect_obj_ID;
    //攻击状态
    private bool Hitting;
    //攻击状态定时器
    private float Hittimer;
    //暴击
    private int Crit;
    //命中率
    private int Hitrate;
    //被攻击伤害值
    private long BeHit_Num;
    //防御――减免系数
    private float Lv_Def;
    //科技――飞贼稀有度
    private int GetArtifact_Temp;
    //掉落系统
    private int GetItems_Temp;
    /// <summary>
    /// The numbers match the values of Game.Warrior_Hit_buff read in OnTriggerEnter2D. 1 freezes, 2
    /// and 3 deal damage over time, 4 plays one effect, 5 halves defense and 6 halves attack. Buff
    /// 4 has no timers because LateUpdate clears it in the same frame it is handled.
    /// </summary>
    private bool buff_1_on;
    private bool buff_2_on;
    private bool buff_3_on;
    private bool buff_4_on;
    private bool buff_5_on;
    private bool buff_6_on;
    /// <summary>
    /// timer1 measures each buff's five-second duration. A new hit of the same buff sets it back to
    /// 0, so the duration restarts.
    /// </summary>
    private float buff_1_timer1;
    private float buff_2_timer1;
    private float buff_3_timer1;
    private float buff_5_timer1;
    private float buff_6_timer1;
    /// <summary>
    /// timer2 drives the once-per-second tick (effect or damage) of each timed buff. A new hit does
    /// not reset it, and it keeps its leftover value between applications.
    /// </summary>
    private float buff_1_timer2;
    private float buff_2_timer2;
    private float buff_3_timer2;
    private float buff_5_timer2;
    private float buff_6_timer2;
    /// <summary>
    /// While Frozen_on is true the attack check in LateUpdate fails, but HitCD_temp keeps counting
    /// up. An attack can therefore fire as soon as the freeze ends.
    /// </summary>
    private bool Frozen_on;
    private bool DefDown_on;
    /// <summary>
    /// DefDown_temp multiplies Def and Mdef: 0.5 while buff 5 is active, otherwise 1. It is set at
    /// the end of LateUpdate, so the stat lines at the top of the next LateUpdate use it one frame
    /// later.
    /// </summary>
    private float DefDown_temp;
    private bool AtkDown_on;
    /// <summary>
    /// AtkDown_temp multiplies Atk and Matk in the same way: 0.5 under buff 6, otherwise 1, applied
    /// from the following frame.
    /// </summary>
    private float AtkDown_temp;
    // Use this for initialization
    void Start()
    {
        //NPC等级初始化
        Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin, Game.Npc_LvMax), 1, 100);
        //NPC星级初始化
        SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin, Game.Npc_SlvMax), 1, 100);
        // Each archetype sets its name, icon and lines, plus per-stat bases that grow with
        // Game.World_Num. Example: type 1 at World_Num 2 gives Hp_temp 280 + 24 = 304 and
        // Matk_temp 32 + 6 = 38.
        switch (Npc_ID)
        {
            // Skill_Type 1 makes attacks use Atk and 2 makes them use Matk. Hitrate and Crit are
            // percentages checked against 0-99 rolls on the receiving side. HitCD is the attack
            // interval in seconds.
            case 1:
                //类型1――大法师               
                Name = "大法师";
                Icon = "icon_ArchMage";
                Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "魔法之顶端，与远古神的誓约";
                Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "第四阶，元素魔法";
                Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "这等级的魔法，一定能消灭你们";
                Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "不可能的！！";
                //基础值计算
                Hp_temp = 280 + Game.World_Num * 12;
                Atk_temp = 8 + Game.World_Num * 2;
                Matk_temp = 32 + Game.World_Num * 3;
                Def_temp = 5 + Game.World_Num * 2;
                Mdef_temp = 12 + Game.World_Num * 3;
                Hitrate = 80;
                Crit = 50;
                // Type 1 is a magic attacker. Its Effect_obj_ID 2 is sent with skill attacks only;
                // normal attacks always send 0.
                Skill_Type = 2;
                Effect_obj_ID = 2;
                HitCD = 3;
                break;

            case 2:
                //类型2――降临之子              
                Name = "降临之子";
                Icon = "icon_Cloud";
                Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "这里是异世界吗？突然就被吸进来了";
                Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "你们身上充满着邪恶啊";
                Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "来吧！不要退缩";
                Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "异世界的强者啊！！";
                Hp_temp = 350 + Game.World_Num * 18;
                Atk_temp = 38 + Game.World_Num * 3;
                Matk_temp = 8 + Game.World_Num * 2;
                Def_temp = 15 + Game.World_Num * 3;
                Mdef_temp = 8 + Game.World_Num * 3;
                Hitrate = 90;
                Crit = 50;
                Skill_Type = 1;
                Effect_obj_ID = 2;
                HitCD = 3;
                break;

            case 3:
                //类型3――大祭司      
                Name = "大祭司";
                Icon = "icon_HighPriest";
                Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "第三阶，治疗魔法";
                Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "勇者啊，圣光会为你们驱散黑暗";
                Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "生命源泉将赐予你们战斗的力量";
                Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "感觉不行了……";
                Hp_temp = 250 + Game.World_Num * 14;
                Atk_temp = 8 + Game.World_Num * 2;
                Matk_temp = 35 + Game.World_Num * 3;
                Def_temp = 15 + Game.World_Num * 3;
                Mdef_temp = 18 + Game.World_Num * 3;
                Hitrate = 100;
                Crit = 50;
                Skill_Type = 2;
                //攻击方式为BUFF
                HitOrBuff = 1;
                Effect_obj_ID = 5;
                HitCD = 5;
                break;

            case 4:
                //类型4――威斯兰迪战士
                Name = "威斯兰迪战士";
                Icon = "icon_MachineCorps";
                Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "滴滴……滴……";
                Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "锁定目标！";
                Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "发动攻击！";
                Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "滴滴……";
                Hp_temp = 420 + Game.World_Num * 20;
                Atk_temp = 28 + Game.World_Num * 3;
                Matk_temp = 8 + Game.World_Num * 3;
                Def_temp = 24 + Game.World_Num * 4;
                Mdef_temp = 3 + Game.World_Num * 3;
                Hitrate = 90;
                Crit = 50;
                Skill_Type = 1;
                //设定技能发动概率
                Skill_HitTimer_1 = 3;
                Effect_obj_ID = 2;
                HitCD = 3;
                break;

            case 5:
                //类型5――耶斯提杰战士
                Name = "耶斯提杰战士";
                Icon = "icon_Sparta";
                Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "这就是斯巴达！！";
                Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "防御！";
                Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "进攻！";
                Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "训练不足！";
                Hp_temp = 330 + Game.World_Num * 16;
                Atk_temp = 42 + Game.World_Num * 3;
                Matk_temp = 8 + Game.World_Num * 3;
                Def_temp = 16 + Game.World_Num * 4;
                Mdef_temp = 3 + Game.World_Num * 3;
                Hitrate = 90;
                Crit = 80;
                Skill_Type = 1;
                Effect_obj_ID = 2;
                HitCD = 3;
                break;

            case 6:
                //类型6――钢铁骑士
                Name = "钢铁骑士";
                Icon = "icon_SteelKnight";
                Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "最强的防御术……";
                Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "你是无法击破的！";
                Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "继续啊";
                Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "可恶，居然用魔法！！";
                // This type's HP base starts low but gains 26 per world, the steepest rise of the
                // six types.
                Hp_temp = 56 + Game.World_Num * 26;
                Atk_temp = 62 + Game.World_Num * 4;
                Matk_temp = 8 + Game.World_Num * 3;
                Def_temp = 32 + Game.World_Num * 4;
                Mdef_temp = 13 + Game.World_Num * 3;
                Hitrate = 90;
                Crit = 80;
                Skill_Type = 1;
                Effect_obj_ID = 2;
                HitCD = 5;
                break;                                                                                                                                                
                    
            default:
                // An unknown Npc_ID frees this enemy's slot and schedules its destruction. Start
                // still continues with the star rank and stat setup for the rest of the frame.
                Destroy_thisObj(0);
                break;

        }
        //星级框
        if (SLv_temp <= 67)
        {
            // Star rank comes from the 1-100 roll: 1-67 gives rank 1, 68-87 rank 2, 88-97 rank 3
            // and 98-100 rank 4. For example, a roll of 90 gives rank 3. HP, attack and defense
            // scale with the rank squared, so a rank 4 enemy has 16 times the scaled part of a
            // rank 1 enemy.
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
        //根据星级――变换名称颜色
        switch (Slv)
        {
            case 1:
                // Color takes 0-1 components, hence the division by 255. Rank 1 is white, 2 blue,
                // 3 yellow and 4 red, and the frame animation is named "Slv" plus the rank minus
                // one.
                Name_Text.GetComponent<TextMesh>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
                Slv_An.Play("Slv0");
                break;
            case 2:
                Name_Text.GetComponent<TextMesh>().color = new Color(0f / 255f, 102f / 255f, 255f / 255f);
                Slv_An.Play("Slv1");
                break;
            case 3:
                Name_Text.GetComponent<TextMesh>().color = new Color(255f / 255f, 255f / 255f, 0f);
                Slv_An.Play("Slv2");
                break;
            case 4:
                Name_Text.GetComponent<TextMesh>().color = new Color(255f / 255f, 0f, 0f);
                Slv_An.Play("Slv3");
                break;
        }
        //物体名称
        Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;
        //HP计算
        Hp_Max = (long)Mathf.Clamp((long)(200f + Hp_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_HpUp - Game_Artifact.Artifact_NpcHpDown), 1, Game.ValueMax);
        //防御系数计算
        Lv_Def = 1f - 50 * Lv / (50 * Lv + Game.Lv_Def_Rate);
        //HP数值
        Hp = Hp_Max;
        //EXP
        Exp = 10 + (30 + Game.World_Num * 3) * Lv * Slv;
        //GOLD
        Gold = 5 + (int)((20 + Game.World_Num * 3) * (Lv / 10f) * Slv);
        //SOUL
        Soul = 1 + (int)(Lv * Slv / 100f);
        //攻击间隔
        HitCD_temp = Random.Range(HitCD * -1000, HitCD * 1000) / 1000f;
        //死亡标识
        Dead = false;
        //攻击状态
        Hitting = false;
        //BUFF
        buff_1_on = false;
        // From here on Hp_Max, Exp, Gold and Soul are fixed for the enemy's life. Example with
        // World_Num 2, Lv 10 and Slv 2: Exp = 10 + 36 * 20 = 730, Gold = 5 + (int)(26 * 1.0 * 2) =
        // 57, Soul = 1 + (int)(0.2) = 1.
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
    //销毁
    private void Destroy_thisObj(int timer)
    {
        // The slot comes from the Npc_HitID component rather than a field set here, so the
        // matching Game flag is cleared even if no LateUpdate has run yet. HitID values outside
        // 1-5 clear no flag.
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
        // The delay is in seconds. The death path passes 2 so the death animation can play, and
        // scene exits pass 0.
        Destroy(gameObject, timer);
    }
    void LateUpdate()
    {
        // HitID is read again every frame, so the UI slot and flag used below always follow the
        // current Npc_HitID value.
        HitID = GetComponent<Npc_HitID>().HitID;
        // Keeps HP non-negative after damage from both OnTriggerEnter2D and the buff ticks. A
        // value of 0 is what triggers the death branch below.
        Hp = (long)Mathf.Clamp(Hp, 0, Game.ValueMax);
        //计算HP、ATK、MATK、DEF、MDEF数值
        Atk = (long)Mathf.Clamp((long)((15f + Atk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown) * AtkDown_temp), 1, Game.ValueMax);
        Matk = (long)Mathf.Clamp((long)((15f + Matk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown) * AtkDown_temp), 1, Game.ValueMax);
        // Defense works the same way but uses a base of 3, an int result and an upper limit of
        // 999999999. Under buff 5 the whole sum is halved.
        Def = Mathf.Clamp((int)((3f + Def_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown) * DefDown_temp), 1, 999999999);
        Mdef = Mathf.Clamp((int)((3f + Mdef_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown) * DefDown_temp), 1, 999999999);
        //返回村子――销毁
        if (Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9)
        {
            // Scene numbers 0, 8 and 9 remove the enemy at once, with no rewards. The return skips
            // the death, UI and attack logic for this frame.
            Destroy_thisObj(0);
            return;
        }
        //死亡静态对象生成
        if (Hp <= 0 && !Dead)
        {
            //死亡标识设为true
            Dead = true;
            // The Dead flag makes this block run only once, so rewards are paid a single time even
            // though LateUpdate keeps running until the delayed Destroy takes effect.
            UI_say.Say(Say_4);
            //血液特效生成
            Instantiate(Effect_blood, transform.position, Quaternion.identity);
            //播放死亡动画
            Npc_An.Play("Dead");
            //销毁NPC
            Destroy(gameObject, 2);
            //信息提示-击杀获得经验
            Game.GetExp(Exp);
            //信息提示-击杀获得金币
            Game.GetGold(Gold);
            //信息提示-击杀获得魂
            Game.GetSoul(Soul);
            //信息提示-击杀获得英雄碎片
            Game.GetHeroSoul(Slv);
            //科技――飞贼概率
            GetArtifact_Temp = Random.Range(0, 1200 + Game_Artifact.Rate / 2);
            // Range's upper bound is exclusive, so the artifact drops with chance 1 in (1200 +
            // Game_Artifact.Rate / 2). The id is a random multiple of 10 from 0 to 170, plus the
            // world number limited to 1-7. For example, 5 and world 3 give 53.
            if (GetArtifact_Temp == 0)
            {
                //调用获得科技系统
                Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0, 18) * 10 + Mathf.Clamp(Game.World_Num, 1, 7), 1, 180));
            }
            // This frees the slot flag. The !Dead guard below then stops the flag from being
            // raised again on later frames, while the HP bar and UI slot keep updating until the
            // object is gone.
            Destroy_thisObj(2);
        }
        //HP条
        Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp / Hp_Max, 0f, 1f), 1f, 1f);
        //信息系统ID对应
        switch (HitID)
        {
            case 1:
                // Each slot has its own set of UI_fire fields. The HP written here is the clamped
                // value from this frame, so the panel shows 0 after death.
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
        //信息系统ID对应
        if (!Dead)
        {
            // The flag is raised again every frame while alive. Destroy_thisObj lowering it only
            // lasts once Dead is set or the object is destroyed.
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
            //NPC攻击间隔计算
            HitCD_temp += Time.deltaTime;
            // In Start, HitCD_temp begins at a random value between -HitCD and HitCD, so the first
            // attack comes 0 to 2 * HitCD seconds after spawn and enemies spawned together do not
            // strike in sync. After an attack it resets to a value in [0, 0.666 * HitCD), so with
            // HitCD 3 the next attack comes 1.002 to 3 seconds later.
            if (HitCD_temp >= HitCD && !Game.Dead_on && !Frozen_on)
            {
                //攻击状态
                Hitting = true;
                //重置NPC攻击间隔计算
                HitCD_temp = Random.Range(0, 1000) / 1500f * HitCD;
                //说话
                Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
                // Range(0, 100) with <= 10 gives an 11 in 100 chance of speaking.
                if (Random.Range(0, 100) <= 10)
                {

                    // The roll is 0-3: 0 picks Say_1, 1 picks Say_2, and both 2 and 3 pick Say_3,
                    // so Say_3 is twice as likely. Say_4 is kept for death.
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
                //命中判定
                Game.Npc_Hitrate_temp = Hitrate;
                //暴击判定
                Game.Npc_Crit_temp = Crit;
                // Hitrate and Crit were just published through Game's shared fields for whichever
                // target the hit lands on. Case 0 attacks one target; case 1 is the buff mode that
                // sends Hit_obj to all five enemy slots.
                switch (HitOrBuff)
                {
                    case 0:
                        // Outside scene 1 there is a single target position. In scene 1 the player
                        // is the target unless a warrior is active; then Hit_temp picks the
                        // warrior on 0 and the second player position on 1, each with equal
                        // chance. With WarriorNum 0, Hit_temp is forced to 1.
                        if (Game.Scene_Num != 1)
                        {
                            Tag_v3 = Game.FB_1_6_Warrior_Csys;
                        }
                        else
                        {
                            if (!Game.Warrior_on)
                            {
                                Tag_v3 = Game.FB_0_Player_1_Csys;
                            }
                            if (Game.Warrior_on)
                            {
                                //判定Warrior数量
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
                        }
                        //生成攻击tag
                        Hit_obj.tag = Game.Npc_HitTag;
                        // Hit_obj is a prefab reference. Its tag, Type, Value and Effect_obj_ID
                        // are written before each Instantiate, so the clone carries this attack's
                        // values. Setting them after Instantiate would only change the prefab for
                        // the next attack.
                        Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
                        //技能执行概率计算
                        if (Skill_HitTimer <= 0)
                        {
                            // A new roll happens only when the run counter has reached 0. Roll 0
                            // loads Skill_HitTimer_1 and roll 1 loads Skill_HitTimer_2, which
                            // nothing here assigns and so stays 0.
                            Skill_temp = Random.Range(0, 2);
                            switch (Skill_temp)
                            {
                                case 0:
                                    Skill_HitTimer = Skill_HitTimer_1;
                                    break;
                                default:
                                    Skill_HitTimer = Skill_HitTimer_2;
                                    break;
                            }
                        }

                        //一般攻击
                        if (Skill_HitTimer > 0)
                        {
                            //技能执行概率计算
                            Skill_HitTimer -= 1;
                            //NPC攻击间隔计算――攻速提升
                            HitCD_temp = HitCD - 0.2f;
                        }
                        // Skill_temp keeps its last roll while a run is in progress. While the
                        // counter is above 0, HitCD_temp is set to HitCD - 0.2, so the next attack
                        // comes 0.2 s later. Example for type 4: a roll of 0 loads 3 and counts
                        // down 3, 2, 1, giving three quick normal hits before a new roll. A roll
                        // of 1 gives a single skill hit at the normal interval.
                        switch (Skill_temp)
                        {
                            //一般攻击
                            case 0:
                                switch (Skill_Type)
                                {
                                    //物理类伤害
                                    case 1:
                                        // Normal hits use plain Atk or Matk chosen by Skill_Type.
                                        // A Skill_Type other than 1 or 2 would leave the prefab's
                                        // previous Value in place.
                                        Hit_obj.GetComponent<Hit_obj>().Value = Atk;
                                        break;
                                    //魔法类伤害
                                    case 2:
                                        Hit_obj.GetComponent<Hit_obj>().Value = Matk;
                                        break;
                                }
                                //播放Hit1动画
                                Npc_An.Play("Hit1");
                                //判别标签赋值
                                Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = 0;
                                //生成武器特效
                                Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);
                                //生成攻击对象
                                Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
                                //生成攻击对象特效
                                Instantiate(Hit_Effect_obj1, Tag_v3, Quaternion.identity);
                                // Normal attacks use the first weapon point and effects, and skill
                                // attacks use the second. The fire effect spawns at the weapon
                                // point, and both the hit object and its impact effect spawn at
                                // the target.
                                break;

                            //技能攻击
                            default:
                                switch (Skill_Type)
                                {
                                    //物理类伤害
                                    case 1:
                                        // Skill hits deal three times the stat. For example, Atk
                                        // 1775 sends a Value of 5325.
                                        Hit_obj.GetComponent<Hit_obj>().Value = Atk * 3;
                                        break;
                                    //魔法类伤害
                                    case 2:
                                        Hit_obj.GetComponent<Hit_obj>().Value = Matk * 3;
                                        break;
                                }
                                //播放Hit2动画
                                Npc_An.Play("Hit2");
                                //判别标签赋值
                                Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
                                //生成武器特效
                                Instantiate(Hit_Fire_obj2, Hitdian2.transform.position, Hitdian2.transform.rotation);
                                //生成攻击对象
                                Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
                                //生成攻击对象特效
                                Instantiate(Hit_Effect_obj2, Tag_v3, Quaternion.identity);
                                break;
                        }
                        break;
                    case 1:
                        // Buff mode rolls normal or skill on every cast with equal chance and no
                        // run counter. Value is set the same way as for attacks, but no weapon
                        // effects are spawned.
                        Hit_obj.tag = Game.Npc_buff_HpUp;
                        Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
                        Skill_temp = Random.Range(0, 2);
                        switch (Skill_temp)
                        {
                            case 0:
                                switch (Skill_Type)
                                {
                                    case 1:
                                        Hit_obj.GetComponent<Hit_obj>().Value = Atk;
                                        break;
                                    case 2:
                                        Hit_obj.GetComponent<Hit_obj>().Value = Matk;
                                        break;
                                }
                                Npc_An.Play("Hit1");
                                break;
                            default:
                                switch (Skill_Type)
                                {
                                    case 1:
                                        Hit_obj.GetComponent<Hit_obj>().Value = Atk * 3;
                                        break;
                                    case 2:
                                        Hit_obj.GetComponent<Hit_obj>().Value = Matk * 3;
                                        break;
                                }
                                Npc_An.Play("Hit2");
                                break;
                        }
                        Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
                        // One copy goes to each of the five enemy slot positions in Game, whether
                        // or not that slot currently holds an enemy. The copy near this enemy can
                        // hit the enemy itself.
                        Instantiate(Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
                        Instantiate(Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
                        Instantiate(Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
                        Instantiate(Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
                        Instantiate(Hit_obj, Game.Npc_5_Csys, Quaternion.identity);
                        break;
                }
            }
            //攻击状态计时器
            if (Hitting)
            {
                // Hitting lasts 0.5 s after each attack, and during that time incoming hits skip
                // the BeHit animation so the attack animation is not cut off.
                Hittimer += Time.deltaTime;
                if (Hittimer >= 0.5)
                {
                    Hitting = false;
                    Hittimer = 0;
                }
            }

            // The freeze lasts 5 s from the last application, and its visual effect repeats about
            // once per second through timer2.
            if (buff_1_on)
            {
                Frozen_on = true;
                buff_1_timer1 += Time.deltaTime;
                if (buff_1_timer1 >= 5)
                {
                    buff_1_timer1 = 0;
                    buff_1_on = false;
                    Frozen_on = false;
                }
                buff_1_timer2 += Time.deltaTime;
                if (buff_1_timer2 >= 1)
                {
                    buff_1_timer2 = 0;
                    Game_Effect.Effect_on(1, transform.position);
                }

            }
            if (buff_2_on)
            {
                buff_2_timer1 += Time.deltaTime;
                if (buff_2_timer1 >= 5)
                {
                    buff_2_timer1 = 0;
                    buff_2_on = false;
                }
                buff_2_timer2 += Time.deltaTime;
                if (buff_2_timer2 >= 1)
                {
                    // The poison tick removes 2% of max HP, limited to the range 0 to Hp_Max and
                    // then truncated by the cast. Example: Hp_Max 12360 removes 247.2 and takes Hp
                    // from 12360 to 12112, while the popup shows "247.2". Ticks run about once per
                    // second for the 5 s duration.
                    Hp = (long)Mathf.Clamp(Hp - Hp_Max / 50f, 0f, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 50f).ToString(), transform.position);
                    buff_2_timer2 = 0;
                    Game_Effect.Effect_on(2, transform.position);
                }

            }
            if (buff_3_on)
            {
                buff_3_timer1 += Time.deltaTime;
                if (buff_3_timer1 >= 5)
                {
                    buff_3_timer1 = 0;
                    buff_3_on = false;
                }
                buff_3_timer2 += Time.deltaTime;
                if (buff_3_timer2 >= 1)
                {
                    // Same as buff 2 but removes 2.5% of max HP per tick; Hp_Max 12360 loses 309
                    // per tick.
                    Hp = (long)Mathf.Clamp(Hp - Hp_Max / 40f, 0f, Hp_Max);
                    Game_DamageValue.DamageValue_on(0, (Hp_Max / 40f).ToString(), transform.position);
                    buff_3_timer2 = 0;
                    Game_Effect.Effect_on(3, transform.position);
                }

            }
            if (buff_4_on)
            {
                // Buff 4 only plays its effect once and clears itself. It changes no stats.
                Game_Effect.Effect_on(4, transform.position);
                buff_4_on = false;
            }
            if (buff_5_on)
            {
                // The DefDown_on and AtkDown_on flags set by buffs 5 and 6 are turned into the 0.5
                // or 1 multipliers just below, which the stat formulas read on the next frame.
                DefDown_on = true;
                buff_5_timer1 += Time.deltaTime;
                if (buff_5_timer1 >= 5)
                {
                    buff_5_timer1 = 0;
                    buff_5_on = false;
                    DefDown_on = false;
                }
                buff_5_timer2 += Time.deltaTime;
                if (buff_5_timer2 >= 1)
                {
                    buff_5_timer2 = 0;
                    Game_Effect.Effect_on(5, transform.position);
                }

            }
            if (buff_6_on)
            {
                AtkDown_on = true;
                buff_6_timer1 += Time.deltaTime;
                if (buff_6_timer1 >= 5)
                {
                    buff_6_timer1 = 0;
                    buff_6_on = false;
                    AtkDown_on = false;
                }
                buff_6_timer2 += Time.deltaTime;
                if (buff_6_timer2 >= 1)
                {
                    buff_6_timer2 = 0;
                    Game_Effect.Effect_on(6, transform.position);
                }

            }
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
    //碰撞体检测
    void OnTriggerEnter2D(Collider2D other)
    {
        // A dead enemy ignores all triggers, so a body that is still playing its death animation
        // cannot take damage, buffs or heals.
        if (!Dead)
        {
            //碰撞检测――玩家
            if (other.CompareTag("Player_Hit"))
            {
                //NPC命中随机数
                int rand1 = Random.Range(0, 100);
                    // rand1 is 0-99 and the hit lands when it is at most the attacker's hit rate,
                    // so a rate of 80 hits 81 times in 100. A hit type other than 1 or 2 does
                    // nothing.
                    switch (Game.Player_HitType)
                    {
                        //物理类伤害
                        case 1:
                            if (rand1 <= Game.Player_Hitrate_temp)
                            {
                                //暴击随机数
                                int rand2 = Random.Range(0, 100);
                                if (rand2 <= Game.Player_Crit_temp)
                                {
                                    // A crit doubles the attacker's stat before defense is
                                    // subtracted, then the result is scaled by Lv_Def and never
                                    // goes below 1. Example: Player_Atk 500, Def 100, Lv_Def 0.8
                                    // gives (1000 - 100) * 0.8 = 720 on a crit and (500 - 100) *
                                    // 0.8 = 320 otherwise. If the stat is below Def, the minimum
                                    // of 1 applies.
                                    BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk * 2 - Def) * Lv_Def), 1, Game.ValueMax);
                                    Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                    Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                                }
                                if (rand2 > Game.Player_Crit_temp)
                                {
                                    // rand2 is rolled once, so exactly one of the crit and normal
                                    // branches runs. The first argument of DamageValue_on is 1 for
                                    // crits, 0 for normal hits, 2 for misses and 3 for heals.
                                    BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk - Def) * Lv_Def), 1, Game.ValueMax);
                                    Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                    Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                                }
                                //播放BeHit
                                if (!Hitting)
                                {
                                    // Hit reactions wait while the enemy is in its 0.5 s attack
                                    // window. HP is still reduced either way.
                                    Npc_An.Play("BeHit");
                                }
                                //说话
                                Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                            }
                            else
                            {
                                // A miss only shows Game.Miss_text; HP, the animation and the hit
                                // speech object are left alone.
                                Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                            }
                            break;
                        //魔法类伤害
                        case 2:
                            if (rand1 <= Game.Player_Hitrate_temp)
                            {
                                int rand2 = Random.Range(0, 100);
                                if (rand2 <= Game.Player_Crit_temp)
                                {
                                    BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk * 2 - Mdef) * Lv_Def), 1, Game.ValueMax);
                                    Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                    Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                                }
                                if (rand2 > Game.Player_Crit_temp)
                                {
                                    BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk - Mdef) * Lv_Def), 1, Game.ValueMax);
                                    Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                    Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                                }
                                //播放BeHit
                                if (!Hitting)
                                {
                                    Npc_An.Play("BeHit");
                                }
                                //说话
                                Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                            }
                            else
                            {
                                Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                            }
                            break;
                    }
               
            }
            //碰撞检测――伙伴
            if (other.CompareTag("Warrior_Hit"))
            {
                //NPC命中随机数
                int rand1 = Random.Range(0, 100);
                // Warrior hits follow the same hit, crit and damage rules as player hits, but read
                // the Game.Warrior_* stats.
                switch (Game.Warrior_HitType)
                {
                    //物理类伤害
                    case 1:
                        if (rand1 <= Game.Warrior_Hitrate_temp)
                        {
                            //暴击随机数
                            int rand2 = Random.Range(0, 100);
                            if (rand2 <= Game.Warrior_Crit_temp)
                            {
                                // Same formula as the player's physical crit, with
                                // Game.Warrior_Atk in place of Game.Player_Atk.
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk * 2 - Def) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (rand2 > Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk - Def) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                            }
                            //播放BeHit
                            if (!Hitting)
                            {
                                Npc_An.Play("BeHit");
                            }
                            //说话
                            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                        }
                        else
                        {
                            Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                        }
                        break;
                    //魔法类伤害
                    case 2:
                        if (rand1 <= Game.Warrior_Hitrate_temp)
                        {
                            int rand2 = Random.Range(0, 100);
                            if (rand2 <= Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk * 2 - Mdef) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
                            }
                            if (rand2 > Game.Warrior_Crit_temp)
                            {
                                BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk - Mdef) * Lv_Def), 1, Game.ValueMax);
                                Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
                                Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
                            }
                            //播放BeHit
                            if (!Hitting)
                            {
                                Npc_An.Play("BeHit");
                            }
                            //说话
                            Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
                        }
                        else
                        {
                            Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
                        }
                        break;
                }
            }
            //碰撞检测――战士BUFF
            if (other.CompareTag("Warrior_Hit_buff"))
            {
                // The buff number comes from the shared Game.Warrior_Hit_buff value at the moment
                // of contact. Setting an on flag and clearing timer1 restarts that buff's 5 s
                // duration. Values outside 1-6 are ignored.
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

            //碰撞检测――NPC增血BUFF
            if (other.CompareTag("Npc_HpUp"))
            {
                //Buff触发随机数
                Buff_temp = Random.Range(0, 1000);
                // The heal is Npc_HpUp/100 times a random factor of 0.70..1.699. Example: Npc_HpUp
                // 10000 heals 70 to 169, and always at least 1. HP is capped at Hp_Max.
                long HpUpTemp = (long)Mathf.Clamp((long)(Game.Npc_HpUp / 100f * (0.7f + Buff_temp / 1000f)), 1, Game.ValueMax);
                Hp = (long)Mathf.Clamp(Hp + HpUpTemp, 0, Hp_Max);
                // The popup shows the amount healed before the Hp_Max limit is applied, so it can
                // be larger than the HP actually gained.
                Game_DamageValue.DamageValue_on(3, HpUpTemp.ToString(), transform.position);

            }

        }
    }
}

/*
 * Runs one ordinary enemy in combat. Start rolls a level and a rarity tier, loads that type's
 * stats, lines and visuals from Npc_ID, and derives max HP and rewards. Every frame, LateUpdate
 * rebuilds attack and defense from the base stats, the global modifiers and the debuff factors. It
 * also handles death and rewards, writes name and HP into the UI_fire slot picked by Npc_HitID,
 * and fires attacks or ally heals on a randomized cooldown while ticking debuff timers.
 * OnTriggerEnter2D applies player and warrior hits, warrior debuffs and heals. The
 * Game.Npc_N_Csys_on slot flags are set each frame while alive and cleared by Destroy_thisObj.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Npc_ordinary : MonoBehaviour {

/// <summary>
/// Slot number read from the sibling Npc_HitID component. Values 1 to 5 select which UI_fire fields
/// and which Game.Npc_N_Csys_on flag this enemy writes; any other value writes none of them.
/// </summary>
private int HitID;
/// <summary>
/// Selects the stat block in Start. An ID outside 1 to 26 hits the default case, which destroys the
/// object at once.
/// </summary>
public int Npc_ID;
private string Name;
private string Icon;
public Animator Npc_An;
public Animator Slv_An;
public GameObject Name_Text;
public GameObject Hp_Bar;
public GameObject Hitdian;
public GameObject Hit_Fire_obj;
public GameObject Hit_obj;
/// <summary>
/// Copied onto Hit_obj before each attack or heal is spawned.
/// </summary>
private int Effect_obj_ID;
public GameObject Say_Hit_obj;
public GameObject Say_BeHit_obj;

/// <summary>
/// Say_1 to Say_3 are the attack lines picked at random in LateUpdate; Say_4 is spoken once on
/// death.
/// </summary>
private string Say_1= string.Empty,Say_2=string.Empty,Say_3=string.Empty,Say_4=string.Empty;
private int Lv;
private int Slv;
/// <summary>
/// Raw rarity roll, clamped to 1..100 and mapped in Start to the tier Slv 1..4.
/// </summary>
private int SLv_temp;
private long Hp;
private long Hp_Max;
/// <summary>
/// The *_temp stat fields are per-type bases. Hp_Max, Atk, Matk, Def and Mdef scale them by Lv
/// times Slv squared.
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
/// Seconds accumulated toward the next attack. An attack fires once it reaches HitCD.
/// </summary>
private float HitCD_temp;
private float HitCD;
private int Skill_Type;
/// <summary>
/// Chooses the target in scene 1 while a warrior is present: 0 targets the warrior, any other value
/// targets player 2.
/// </summary>
private int Hit_temp;
private Vector3 Tag_v3;
/// <summary>
/// 0 sends an attack at a hero, 1 heals every enemy slot. Only types 8 and 13 set it to 1; the rest
/// keep the default 0.
/// </summary>
private int HitOrBuff;
private int Buff_temp;
/// <summary>
/// True for 0.5 s after an attack starts. While it is true the BeHit animation is skipped, so the
/// Hit animation is not cut off.
/// </summary>
private bool Hitting;
private float Hittimer;
private int Crit;
private int Hitrate;
private long BeHit_Num;
/// <summary>
/// Multiplier applied to every incoming hit after defense is subtracted.
/// </summary>
private float Lv_Def;
private int GetArtifact_Temp;
private int GetItems_Temp;
/// <summary>
/// Set by warrior debuffs in OnTriggerEnter2D and consumed by the timer blocks at the end of
/// LateUpdate.
/// </summary>
private bool buff_1_on,buff_2_on,buff_3_on,buff_4_on,buff_5_on,buff_6_on;
/// <summary>
/// timer1 counts each debuff's 5 s duration. buff_4 has no timers because it only plays an effect
/// once.
/// </summary>
private float buff_1_timer1,buff_2_timer1,buff_3_timer1,buff_5_timer1,buff_6_timer1;
/// <summary>
/// timer2 counts the 1 s interval between each debuff's periodic effects and damage ticks.
/// </summary>
private float buff_1_timer2,buff_2_timer2,buff_3_timer2,buff_5_timer2,buff_6_timer2;
private bool Frozen_on;
private bool DefDown_on;
/// <summary>
/// 0.5 while the defense debuff is active, otherwise 1. It multiplies Def and Mdef when they are
/// rebuilt in LateUpdate.
/// </summary>
private float DefDown_temp;
private bool AtkDown_on;
private float AtkDown_temp;



void Start () {
// Random.Range with ints excludes its upper bound, so Npc_LvMax itself is never rolled unless it
// equals Npc_LvMin. The clamp keeps the level in 1..100.
Lv = Mathf.Clamp (Random.Range (Game.Npc_LvMin,Game.Npc_LvMax),1,100);
SLv_temp = Mathf.Clamp (Random.Range (Game.Npc_SlvMin,Game.Npc_SlvMax),1,100);


// Each case fills name, icon, lines and base stats for one enemy type. Any case that does not set
// HitOrBuff leaves it at 0.
switch (Npc_ID) {
case 1 :
Name = "白银剑士";
Icon = "icon_BYSwordsman";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "帝国之剑！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "接招吧！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "看到你的破绽了！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "可恶！！";
Hp_temp = 50;
Atk_temp = 8;
Matk_temp = 2;
Def_temp = 3;
Mdef_temp = 1;
Hitrate = 80;
Crit = 50;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 2 :
Name = "古格斗家";
Icon = "icon_Gugedou";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "千年前的招式！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "接招吧！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "流水碎岩！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊！！";
Hp_temp = 43;
Atk_temp = 6;
Matk_temp = 4;
Def_temp = 5;
Mdef_temp = 3;
Hitrate = 70;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 2.5f;
break;

case 3 :
Name = "岚之剑士";
Icon = "icon_PTSwordsman";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "暴风式！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "刀斩肉身";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "全身颤抖，好可怕呢";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "风之斩击！";
Hp_temp = 56;
Atk_temp = 6;
Matk_temp = 4;
Def_temp = 5;
Mdef_temp = 3;
Hitrate = 70;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3.5f;
break;

case 4 :
Name = "斧手";
Icon = "icon_LowAxeman";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "吃我一斧头！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "嘿呀！砍中了！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "用力！好重啊";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "有种别躲啊！";
Hp_temp = 60;
Atk_temp = 10;
Matk_temp = 1;
Def_temp = 5;
Mdef_temp = 2;
Hitrate = 90;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 5.5f;
break;

case 5 :
Name = "惩戒者";
Icon = "icon_LowAxeman";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "你们这些扰乱世界的恶魔！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "神的光芒照耀！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "黑暗的生物！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "果然让人恐惧";
Hp_temp = 42;
Atk_temp = 9;
Matk_temp = 2;
Def_temp = 6;
Mdef_temp = 2;
Hitrate = 90;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3.5f;
break;

case 6 :
Name = "火炮猎人";
Icon = "icon_CannonHunter";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "领教一下火炮的威力吧！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "帝国的武器还不错";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "嗖嗖~嗖~";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "哟，躲开了？";
Hp_temp = 40;
Atk_temp = 12;
Matk_temp = 2;
Def_temp = 4;
Mdef_temp = 2;
Hitrate = 100;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3.5f;
break;

case 7 :
Name = "火枪猎人";
Icon = "icon_FireHunter";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "有顺手的武器，我是不会怕你们的";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "嘿！中了吧";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "一点点压制你";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "怪物！！";
Hp_temp = 40;
Atk_temp = 9;
Matk_temp = 4;
Def_temp = 4;
Mdef_temp = 5;
Hitrate = 100;
Crit = 40;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 2f;
break;

case 8 :
Name = "牧师";
Icon = "icon_AdvancedMinister";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "神啊！赐予我们力量吧";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "净化黑暗！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "勇者，坚持住";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "光明将带领我们！";
Hp_temp = 40;
Atk_temp = 2;
Matk_temp = 12;
Def_temp = 7;
Mdef_temp = 7;
Hitrate = 100;
Crit = 40;
Skill_Type = 2;
HitOrBuff = 1;
Effect_obj_ID = 5;
HitCD = 5f;
break;

case 9 :
Name = "帝国弓箭手";
Icon = "icon_EmpireArcher";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "百发百中！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "以帝国之名，打败你们！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "看到你的破绽了！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "就这样了吗";
Hp_temp = 52;
Atk_temp = 10;
Matk_temp = 4;
Def_temp = 4;
Mdef_temp = 5;
Hitrate = 100;
Crit = 50;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 2f;
break;

case 10 :
Name = "帝国火枪手";
Icon = "icon_EmpireHackbuteer";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "射击！射击！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "让你们见识一下帝国的精英力量！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "急速射击枪法";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "看来得提升弹药的威力";
Hp_temp = 58;
Atk_temp = 12;
Matk_temp = 2;
Def_temp = 3;
Mdef_temp = 5;
Hitrate = 80;
Crit = 80;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 11 :
Name = "帝国魔法师";
Icon = "icon_EmpireMage";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "远古的传说魔法精灵啊";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "聚集吧，消灭我眼前的恶魔";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "再来一击！这么强力的攻击也不行吗";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "可惜了，只差一点就可以……";
Hp_temp = 58;
Atk_temp = 3;
Matk_temp = 12;
Def_temp = 3;
Mdef_temp = 8;
Hitrate = 100;
Crit = 80;
Skill_Type = 2;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 12 :
Name = "帝国佣兵";
Icon = "icon_EmpireMercenary";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "没想到居然要来讨伐恶魔";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "烈焰缠绕吧，附加魔法的斩击";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "嘿呀！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "可怕的东西……";
Hp_temp = 78;
Atk_temp = 13;
Matk_temp = 2;
Def_temp = 9;
Mdef_temp = 4;
Hitrate = 80;
Crit = 40;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 4f;
break;

case 13 :
Name = "帝国修女";
Icon = "icon_EmpireNun";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "坚持住，为了帝国的人们";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "退下吧，邪恶的灵魂";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "圣光！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "如此肆意妄为，如此骄纵轻狂，必须惩罚你们";
Hp_temp = 58;
Atk_temp = 3;
Matk_temp = 13;
Def_temp = 4;
Mdef_temp = 8;
Hitrate = 100;
Crit = 80;
Skill_Type = 2;
HitOrBuff = 1;
Effect_obj_ID = 5;
HitCD = 5f;
break;

case 14 :
Name = "巨斧制裁者";
Icon = "icon_HierodulaSanctions";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "武器的大小就是威力的大小！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "碎裂一击！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "有点沉啊，没力气了吗";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "极恶世代，难道无法制裁你们吗";
Hp_temp = 72;
Atk_temp = 15;
Matk_temp = 2;
Def_temp = 9;
Mdef_temp = 4;
Hitrate = 80;
Crit = 50;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 4.5f;
break;

case 15 :
Name = "伊娜团魔导士";
Icon = "icon_YiNaMagician";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "这可是伊娜老师教的招式！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "集中意识，命中目标";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "纯粹的魔力攻击，不依靠精灵";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "还是差太远了吗";
Hp_temp = 64;
Atk_temp = 3;
Matk_temp = 13;
Def_temp = 4;
Mdef_temp = 8;
Hitrate = 100;
Crit = 50;
Skill_Type = 2;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 16 :
Name = "伊娜团女魔导士";
Icon = "icon_YiNaMagicianGril";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "蓝色，紫色，红色……";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "绿色，黄色，黑色……";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "混合起来了，远古的魔力";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "哎呀……无法继续了";
Hp_temp = 54;
Atk_temp = 3;
Matk_temp = 15;
Def_temp = 4;
Mdef_temp = 8;
Hitrate = 100;
Crit = 50;
Skill_Type = 2;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 17 :
Name = "深渊之矛";
Icon = "icon_AbyssSpear";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "螺旋刺击！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "穿透！在你身上留个洞吧！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "嘿呀！刺啊刺啊！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "又要回到这个痛苦的地方了吗";
Hp_temp = 78;
Atk_temp = 16;
Matk_temp = 13;
Def_temp = 7;
Mdef_temp = 8;
Hitrate = 70;
Crit = 50;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3.5f;
break;

case 18 :
Name = "野蛮拳师";
Icon = "icon_Brutalboxer";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "强劲的拳法比兵器更具破坏力";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "左勾拳！右勾拳！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "一击必杀！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "我还能打！！";
Hp_temp = 78;
Atk_temp = 18;
Matk_temp = 2;
Def_temp = 7;
Mdef_temp = 4;
Hitrate = 70;
Crit = 100;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 4.5f;
break;

case 19 :
Name = "暗杀者";
Icon = "icon_Assassin";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "在寂静中击败你！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "静悄悄的……";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "如同影子一般的存在，不知不觉的接近";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "行动失败了……";
Hp_temp = 68;
Atk_temp = 12;
Matk_temp = 2;
Def_temp = 7;
Mdef_temp = 4;
Hitrate = 70;
Crit = 100;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 1.8f;
break;

case 20 :
Name = "狩猎者";
Icon = "icon_Amazons";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "如同野兽狩猎一样，需要时机";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "对准猎物的要害";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "时机来了";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "经验还是不足吗";
Hp_temp = 88;
Atk_temp = 12;
Matk_temp = 2;
Def_temp = 13;
Mdef_temp = 8;
Hitrate = 70;
Crit = 100;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 2.8f;
break;

case 21 :
Name = "正义之拳";
Icon = "icon_FistofJustice";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "坚守信仰！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "正义力量是无穷无尽的！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "邪恶，快倒下吧";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "正义最终会胜利的！！";
Hp_temp = 95;
Atk_temp = 20;
Matk_temp = 4;
Def_temp = 10;
Mdef_temp = 8;
Hitrate = 80;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 22 :
Name = "大惩戒者";
Icon = "icon_SeniorChastener";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "面对黑暗，清除黑暗";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "既然你们是罪恶的，那么就来接受惩戒吧";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "其实无论是人还是恶魔，都一样";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "你们应该是邪恶的吧……";
Hp_temp = 85;
Atk_temp = 16;
Matk_temp = 4;
Def_temp = 15;
Mdef_temp = 18;
Hitrate = 80;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 23 :
Name = "苍穹之眼";
Icon = "icon_SkyEyes";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "如翱翔在天空的雄鹰";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "这里全部都看在眼中，你们是逃不出我的视野的";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "击中吧！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "怪物……！！";
Hp_temp = 85;
Atk_temp = 16;
Matk_temp = 4;
Def_temp = 9;
Mdef_temp = 9;
Hitrate = 100;
Crit = 60;
Skill_Type = 1;
Effect_obj_ID = 2;
HitCD = 2f;
break;

case 24 :
Name = "魔剑士";
Icon = "icon_Spellsword";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "剑只是纯粹的工具而已";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "剑要是附上魔力的话，威力将是飞跃的差距";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "来吧，能接下这一击吗";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "……恶魔";
Hp_temp = 85;
Atk_temp = 12;
Matk_temp = 18;
Def_temp = 9;
Mdef_temp = 14;
Hitrate = 90;
Crit = 60;
Skill_Type = 2;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 25 :
Name = "巨剑骑士";
Icon = "icon_SwordKnight";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "王国骑士团前来参战！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "裂地斩！";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "破空斩击！";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "骑士是不会倒下的！！";
Hp_temp = 85;
Atk_temp = 12;
Matk_temp = 18;
Def_temp = 9;
Mdef_temp = 14;
Hitrate = 90;
Crit = 60;
Skill_Type = 2;
Effect_obj_ID = 2;
HitCD = 3f;
break;

case 26 :
Name = "重锤骑士";
Icon = "icon_Theknighthammer";
Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "王国骑士团前来参战！";
Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "锤子没有利刃，也就没弱点";
Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "咳咳……老了呢";
Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "身体不能动了……";
Hp_temp = 85;
Atk_temp = 12;
Matk_temp = 18;
Def_temp = 9;
Mdef_temp = 14;
Hitrate = 90;
Crit = 60;
Skill_Type = 2;
Effect_obj_ID = 2;
HitCD = 3f;
break;
// Destroy with delay 0 only takes effect at the end of the frame. Disabling the component stops
// LateUpdate from running on the empty stats, but the rest of Start still runs this frame.
default:
Destroy_thisObj(0);
enabled = false;
break;
}


// Because the roll is clamped to 1..100, exactly one of these four tests matches. Rolls 1–67 give
// tier 1, 68–87 tier 2, 88–97 tier 3 and 98–100 tier 4.
if (SLv_temp <= 67) {
Slv = 1;
}

if (SLv_temp > 67 && SLv_temp <= 87) {
Slv = 2;
}

if (SLv_temp > 87 && SLv_temp <= 97) {
Slv = 3;
}

if (SLv_temp > 97) {
Slv = 4;
}

// The tier sets the name color (white, blue, yellow, red) and the matching rarity animation.
switch (Slv) {

case 1:
Name_Text.GetComponent<TextMesh>().color = new Color (1f,1f,1f);
Slv_An.Play ("Slv0");
break;

case 2:
Name_Text.GetComponent<TextMesh>().color = new Color (0f,0.4f,1f);
Slv_An.Play ("Slv1");
break;

case 3:
Name_Text.GetComponent<TextMesh>().color = new Color (1f,1f,0f);
Slv_An.Play ("Slv2");
break;

case 4:
Name_Text.GetComponent<TextMesh>().color = new Color (1f,0f,0f);
Slv_An.Play ("Slv3");
break;
}


Name_Text.GetComponent<TextMesh> ().text = "Lv." + Lv + " " + Name;


//npc血量计算公式
Hp_Max = (long)Mathf.Clamp((long)(200 + Hp_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_HpUp - Game_Artifact.Artifact_NpcHpDown), 1, Game.ValueMax);
//npc防御减免系数
Lv_Def = 1 - (50 * Lv) / (50 * Lv + Game.Lv_Def_Rate);

// The enemy starts at full health. For example, type 1 (Hp_temp 50) at Lv 10, tier 2, world
// multiplier 1 and no halo or artifact gives 200 + 50·10·2·2 = 2200.
Hp = Hp_Max;
// Rewards grow with level and tier. With World_Num 1, Lv 10 and Slv 2: Exp = 10 + 6·10·2 = 130,
// Gold = 5 + (int)(4·1.0·2) = 13, Soul = 1 + (int)(20/100) = 1.
Exp = 10 + (5+Game.World_Num) * Lv * Slv;
Gold = 5 + (int)((3+Game.World_Num) * (Lv / 10f) * Slv);
Soul = 1 + (int)(Lv*Slv/100f);
// The cooldown starts anywhere from −HitCD to +HitCD, so the first attack comes between 0 and
// 2·HitCD seconds after spawning. With HitCD 3 that is 0 to 6 s, which staggers enemies spawned
// together.
HitCD_temp = Random.Range(HitCD*-1000f,HitCD*1000f)/1000f;
// Dead must be false here, or the death block in LateUpdate and all trigger handling would never
// run.
Dead = false;
Hitting = false;
buff_1_on = false;
buff_2_on = false;
buff_3_on = false;
buff_4_on = false;
buff_5_on = false;
buff_6_on = false;
buff_1_timer1 = 0f;
buff_2_timer1 = 0f;
buff_3_timer1 = 0f;
buff_5_timer1 = 0f;
buff_6_timer1 = 0f;
Frozen_on = false;
DefDown_on = false;
AtkDown_on = false;
}


/// <summary>
/// Clears this enemy's slot flag, then destroys the object after timer seconds. It reads HitID
/// again because it can be called from Start, before LateUpdate has ever set it.
/// </summary>
void Destroy_thisObj(int timer){		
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
Destroy (this.gameObject, timer);
}


void LateUpdate () {
// Read every frame, so a changed slot number on Npc_HitID takes effect at once.
HitID = GetComponent<Npc_HitID>().HitID;
Hp = (long)Mathf.Clamp((float)Hp, 0, Game.ValueMax);
// Attack stats are rebuilt every frame, so halo, artifact and debuff changes apply without
// caching. Example: type 1, Lv 10, Slv 2, multiplier 1 gives 15 + 8·40 = 335 Atk, or 167 under
// AtkDown_temp 0.5. The floor is 1.
Atk = (long)Mathf.Clamp(((15 + Atk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown) * AtkDown_temp), 1, Game.ValueMax);
Matk = (long)Mathf.Clamp(((15 + Matk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown) * AtkDown_temp), 1, Game.ValueMax);
// Defense is truncated to int before clamping to 1..999999999, and DefDown_temp halves it while
// the defense debuff is active.
Def = Mathf.Clamp((int)((3 + Def_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown) *DefDown_temp), 1, 999999999);
Mdef = Mathf.Clamp((int)((3 + Mdef_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown) *DefDown_temp), 1, 999999999);

// In scenes 0, 8 and 9 any enemy frees its slot and is removed at once, with no rewards.
if (Game.Scene_Num == 0 ||Game.Scene_Num == 8 || Game.Scene_Num == 9) {
	 Destroy_thisObj (0);
	 return;
}

// The Dead flag makes this block run only once. It blocks further triggers and attacks, and the
// object is scheduled for removal after 2 s.
if (Hp <= 0 && Dead == false) {
	Dead = true;
	UI_say.Say (Say_4);
	Instantiate (Effect_blood, this.transform.position, Quaternion.identity);	
	Npc_An.Play ("Dead");
	Destroy (this.gameObject, 2);
	Game.GetExp (Exp);
	Game.GetGold (Gold);
	Game.GetSoul (Soul);
	Game.GetHeroSoul (Slv);
	// An artifact drops only when the roll is exactly 0. With Game_Artifact.Rate 0 that is 1 in
	// 2000 normally and 1 in 1500 while Game.Helling is set; a higher Rate lowers both chances.
	if (!Game.Helling) {
		GetArtifact_Temp = Random.Range (0,2000 + Game_Artifact.Rate);
	}
	if (Game.Helling) {
		GetArtifact_Temp = Random.Range (0,1500 + Game_Artifact.Rate/2);
	}

	if (GetArtifact_Temp == 0) {
	// The ID is 10·k plus the world number clamped to 1..5, with k in 0..17. For example, k = 3 in
	// world 2 gives artifact 32. The outer clamp keeps the result in 1..180.
	Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0,18)*10+Mathf.Clamp(Game.World_Num,1,5),1,180));
	}



	// Also clears the slot flag, so the slot reads as free while the death animation plays.
	Destroy_thisObj (2);
}

// The bar's x scale is the HP fraction clamped to 0..1. For example, 1100 of 2200 gives 0.5.
Hp_Bar.transform.localScale = new Vector3 (Mathf.Clamp ((float)Hp / (float)Hp_Max, 0f, 1f), 1, 1);


// This is not gated on Dead, so during the 2 s death delay the slot keeps showing this enemy with
// 0 HP.
switch (HitID) {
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


// While alive, the slot flag is raised again every frame. That undoes any clearing elsewhere until
// Destroy_thisObj runs on death.
if (Dead == false) {
	switch (HitID) {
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


	//计时器工作
	HitCD_temp += Time.deltaTime;
	// An attack needs the cooldown to have elapsed, Game.Dead_on to be false and no freeze. After
	// firing, the cooldown restarts at 0 to about two thirds of HitCD, so the next attack waits
	// between a third of HitCD and all of it. With HitCD 3 that is 1 to 3 s.
	if (HitCD_temp>=HitCD && Game.Dead_on == false && Frozen_on == false) {
		Hitting = true;
		HitCD_temp = Random.Range (0,1000)/1500f * HitCD;
		Npc_An.Play ("Hit");
		Instantiate (Say_Hit_obj, this.transform.position, Quaternion.identity);
			// Values 0..10 pass, which is an 11% chance of a line. The inner roll maps 0 to Say_1
			// and 1 to Say_2; both 2 and 3 fall to default, so Say_3 is twice as likely.
			if (Random.Range (0,100) <= 10) {
			switch (Random.Range (0,4)) {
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
		// These are shared globals, so with several enemies they hold the values of whichever
		// enemy attacked last.
		Game.Npc_Hitrate_temp = Hitrate;
		Game.Npc_Crit_temp = Crit;	


			switch (HitOrBuff) {
	
				case 0:

					// In scene 1 with no warrior, the target is always player 1. With a warrior
					// and WarriorNum 0, the target is always player 2; otherwise it is a 50/50
					// roll between warrior and player 2. Every other scene targets
					// FB_1_6_Warrior_Csys.
					switch(Game.Scene_Num){
						case 1:
						if (Game.Warrior_on == false) {
							Tag_v3 = Game.FB_0_Player_1_Csys;
						}
						if (Game.Warrior_on == true) {
							if (Game.WarriorNum!=0) {
								Hit_temp = Random.Range(0,2);
							}
							if (Game.WarriorNum==0) {
								Hit_temp = 1;
							}
							if (Hit_temp<=0) {
								Tag_v3 = Game.FB_0_Warrior_Csys;
							}
							if(Hit_temp!=0) {
								Tag_v3 = Game.FB_0_Player_2_Csys;
							}
						}
						break;

						default:
						Tag_v3 = Game.FB_1_6_Warrior_Csys;
						break;
					}

			// The referenced Hit_obj is set up before it is instantiated, so the spawned copy
			// carries this tag, type, damage value and effect ID. Type 1 sends Atk and type 2
			// sends Matk.
			Hit_obj.tag = Game.Npc_HitTag;
			Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
			switch (Skill_Type) {
				case 1:
				Hit_obj.GetComponent<Hit_obj>().Value = Atk;
				break;

				case 2:
				Hit_obj.GetComponent<Hit_obj>().Value = Matk;
				break;
			}	
			Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
			Instantiate (Hit_Fire_obj, Hitdian.transform.position, Hitdian.transform.rotation);
			Instantiate (Hit_obj, Tag_v3, Quaternion.identity);

			break;

			// The heal object is spawned at all five enemy slot positions, tagged with
			// Game.Npc_buff_HpUp. The amount restored in OnTriggerEnter2D comes from
			// Game.Npc_HpUp, not from the Value set here.
			case 1:
			Hit_obj.tag = Game.Npc_buff_HpUp;
			Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
			switch (Skill_Type) {
				case 1:
				Hit_obj.GetComponent<Hit_obj>().Value = Atk;
				break;

				case 2:
				Hit_obj.GetComponent<Hit_obj>().Value = Matk;
				break;
			}	
			Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
			Instantiate (Hit_Fire_obj, Hitdian.transform.position, Hitdian.transform.rotation);
			Instantiate (Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
			Instantiate (Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
			Instantiate (Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
			Instantiate (Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
			Instantiate (Hit_obj, Game.Npc_5_Csys, Quaternion.identity);
			break;
		}

	}


	//攻击判定计时器
	if (Hitting == true) {
		// Ends the attack window 0.5 s after it started, allowing BeHit animations again.
		Hittimer += Time.deltaTime;
		if (Hittimer>=0.5) {
			Hitting = false;
			Hittimer = 0;
		}
	}


	//Buff计时器
	if (buff_1_on == true) {
		Frozen_on = true;
		buff_1_timer1 += Time.deltaTime;
		if (buff_1_timer1 >= 5) {
			buff_1_timer1 = 0;
			buff_1_on = false;
			Frozen_on = false;
		}
		buff_1_timer2 += Time.deltaTime;
		if (buff_1_timer2 >= 1) {
			buff_1_timer2 = 0;
			Game_Effect.Effect_on(1,this.transform.position);
		}
	}

	// Burns 1/50 of Hp_Max each second for 5 s, roughly 10% in total. With Hp_Max 2200 each tick
	// deals 44. HP is clamped at 0; the death check then runs on the next frame.
	if (buff_2_on == true) {
		buff_2_timer1 += Time.deltaTime;
		if (buff_2_timer1 >= 5) {
			buff_2_timer1 = 0;
			buff_2_on = false;
		}
		buff_2_timer2 += Time.deltaTime;
		if (buff_2_timer2 >= 1) {
			Hp = (long)Mathf.Clamp(Hp-Hp_Max/50f,0,Hp_Max);
			Game_DamageValue.DamageValue_on (0,(Hp_Max/50f).ToString(),this.transform.position);
			buff_2_timer2 = 0;
			Game_Effect.Effect_on(2,this.transform.position);
		}
	}

	// Same pattern at 1/40 of Hp_Max per second, for example 55 per tick on 2200 HP.
	if (buff_3_on == true) {
		buff_3_timer1 += Time.deltaTime;
		if (buff_3_timer1 >= 5) {
			buff_3_timer1 = 0;
			buff_3_on = false;
		}
		buff_3_timer2 += Time.deltaTime;
		if (buff_3_timer2 >= 1) {
			Hp = (long)Mathf.Clamp(Hp-Hp_Max/40f,0,Hp_Max);
			Game_DamageValue.DamageValue_on (0,(Hp_Max/40f).ToString(),this.transform.position);
			buff_3_timer2 = 0;
			Game_Effect.Effect_on(3,this.transform.position);
		}
	}

	// One-shot debuff that only plays effect 4 and clears itself on the same frame.
	if (buff_4_on == true) {
		Game_Effect.Effect_on(4,this.transform.position);
		buff_4_on = false;
	}

	// Halves Def and Mdef for 5 s by way of DefDown_on and plays effect 5 each second.
	if (buff_5_on == true) {
		DefDown_on = true;
		buff_5_timer1 += Time.deltaTime;
		if (buff_5_timer1 >= 5) {
			buff_5_timer1 = 0;
			buff_5_on = false;
			DefDown_on = false;
		}
		buff_5_timer2 += Time.deltaTime;
		if (buff_5_timer2 >= 1) {
			buff_5_timer2 = 0;
			Game_Effect.Effect_on(5,this.transform.position);
		}
	}

	// Halves Atk and Matk for 5 s by way of AtkDown_on and plays effect 6 each second.
	if (buff_6_on == true) {
		AtkDown_on = true;
		buff_6_timer1 += Time.deltaTime;
		if (buff_6_timer1 >= 5) {
			buff_6_timer1 = 0;
			buff_6_on = false;
			AtkDown_on = false;
		}
		buff_6_timer2 += Time.deltaTime;
		if (buff_6_timer2 >= 1) {
			buff_6_timer2 = 0;
			Game_Effect.Effect_on(6,this.transform.position);
		}
	}



	//DefDown
	if (DefDown_on == true) {
		// These factors are set at the end of the frame and used when stats are rebuilt at the top
		// of the next LateUpdate, so a debuff changes stats one frame late.
		DefDown_temp = 0.5f;
	}
	if (DefDown_on == false) {
		DefDown_temp = 1f;
	}

	if (AtkDown_on == true) {
		AtkDown_temp = 0.5f;
	}
	if (AtkDown_on == false) {
		AtkDown_temp = 1f;
	}
}

}


/// <summary>
/// Dead enemies ignore all triggers, so nothing lands during the 2 s death delay.
/// </summary>
void OnTriggerEnter2D (Collider2D other){
if (Dead == false) {
	//接受玩家1伤害
	if (other.CompareTag ("Player_Hit")) {
		// A hit lands when the 0..99 roll is at or below the hit rate. A rate of 70 therefore hits
		// 71% of the time, and any rate of 99 or more always hits. Crit uses the same comparison.
		int Hit_Num = Random.Range(0,100);
		// Type 1 is physical and uses Player_Atk against Def; type 2 is magic and uses Player_Matk
		// against Mdef. Any other type does nothing.
		switch (Game.Player_HitType) {
			case 1:
			if (Hit_Num <= Game.Player_Hitrate_temp) { 
				int Crit_Num = Random.Range(0,100);
				if (Crit_Num <= Game.Player_Crit_temp){
				// A crit doubles the attack before defense is subtracted, and every hit deals at
				// least 1. Example: Atk 100, Def 30, Lv_Def 0.5 gives (200−30)·0.5 = 85 on a crit
				// and (100−30)·0.5 = 35 otherwise.
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Player_Atk*2-Def)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				// Damage number style 1 marks a crit, 0 a normal hit, 2 a miss and 3 a heal.
				Game_DamageValue.DamageValue_on (1,BeHit_Num.ToString(),this.transform.position);
				}
				if (Crit_Num > Game.Player_Crit_temp) {
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Player_Atk-Def)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				Game_DamageValue.DamageValue_on (0,BeHit_Num.ToString(),this.transform.position);
				}

					// Skipped during the 0.5 s attack window so the Hit animation keeps playing.
					if (Hitting == false) {
						Npc_An.Play ("BeHit");
					}
				Instantiate (Say_BeHit_obj, this.transform.position, Quaternion.identity);
			}
			else {
				Game_DamageValue.DamageValue_on (2,Game.Miss_text,this.transform.position);
			}
			break;

			case 2:
			if (Hit_Num <= Game.Player_Hitrate_temp) { 
				int Crit_Num = Random.Range(0,100);
				if (Crit_Num <= Game.Player_Crit_temp){
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Player_Matk*2-Mdef)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				Game_DamageValue.DamageValue_on (1,BeHit_Num.ToString(),this.transform.position);
				}
				if (Crit_Num > Game.Player_Crit_temp) {
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Player_Matk-Mdef)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				Game_DamageValue.DamageValue_on (0,BeHit_Num.ToString(),this.transform.position);
				}

					if (Hitting == false) {
						Npc_An.Play ("BeHit");
					}
				Instantiate (Say_BeHit_obj, this.transform.position, Quaternion.identity);
			}
			else {
				Game_DamageValue.DamageValue_on (2,Game.Miss_text,this.transform.position);
			}
			break;
		}
	}



	//接受战将伤害
	if (other.CompareTag ("Warrior_Hit")) {
		// Warrior hits follow the same rolls and formulas as player hits, using the warrior's hit
		// rate, crit chance and attack values.
		int Hit_Num = Random.Range(0,100);
		switch (Game.Warrior_HitType) {
			case 1:
			if (Hit_Num <= Game.Warrior_Hitrate_temp) { 
				int Crit_Num = Random.Range(0,100);
				if (Crit_Num <= Game.Warrior_Crit_temp){
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Warrior_Atk*2-Def)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				Game_DamageValue.DamageValue_on (1,BeHit_Num.ToString(),this.transform.position);
				}
				if (Crit_Num > Game.Warrior_Crit_temp) {
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Warrior_Atk-Def)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				Game_DamageValue.DamageValue_on (0,BeHit_Num.ToString(),this.transform.position);
				}

					if (Hitting == false) {
						Npc_An.Play ("BeHit");
					}
				Instantiate (Say_BeHit_obj, this.transform.position, Quaternion.identity);
			}
			else {
				Game_DamageValue.DamageValue_on (2,Game.Miss_text,this.transform.position);
			}
			break;

			case 2:
			if (Hit_Num <= Game.Warrior_Hitrate_temp) { 
				int Crit_Num = Random.Range(0,100);
				if (Crit_Num <= Game.Warrior_Crit_temp){
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Warrior_Matk*2-Mdef)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				Game_DamageValue.DamageValue_on (1,BeHit_Num.ToString(),this.transform.position);
				}
				if (Crit_Num > Game.Warrior_Crit_temp) {
				BeHit_Num = (long)Mathf.Clamp ((long)((Game.Warrior_Matk-Mdef)*Lv_Def),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0,Hp_Max);
				Game_DamageValue.DamageValue_on (0,BeHit_Num.ToString(),this.transform.position);
				}

					if (Hitting == false) {
						Npc_An.Play ("BeHit");
					}
				Instantiate (Say_BeHit_obj, this.transform.position, Quaternion.identity);
			}
			else {
				Game_DamageValue.DamageValue_on (2,Game.Miss_text,this.transform.position);
			}
			break;
		}
	}



	//接受战将Buff
	if (other.CompareTag ("Warrior_Hit_buff")) {
		// Each debuff sets its flag and restarts its 5 s duration. The 1 s tick timers are not
		// reset, so an early tick can follow a reapplication.
		switch (Game.Warrior_Hit_buff) {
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



	//接受道具生效
	if (other.CompareTag ("Npc_HpUp")) {
		// A roll of 0..999 picks the heal factor used on the next line.
		Buff_temp = Random.Range(0,1000);
		// The heal is Npc_HpUp/100 times a factor from 0.7 to 1.699. With Npc_HpUp 1000 that gives
		// 7 to 16, and the minimum is 1. Hp is capped at Hp_Max.
		long HpUp = (long)Mathf.Clamp((long)(Game.Npc_HpUp/100f * (0.7f + Buff_temp/1000f)),1,Game.ValueMax);
		Hp = (long)Mathf.Clamp(Hp + HpUp, 0, Hp_Max);
		Game_DamageValue.DamageValue_on (3,HpUp.ToString(),this.transform.position);
		}
	}
}
}

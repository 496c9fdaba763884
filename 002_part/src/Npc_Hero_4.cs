/*
 * Drives one enemy in a Unity battle scene: it rolls its level and tier, fights on a cooldown,
 * takes hits and status effects, and pays out rewards when killed. Start fixes level, tier, name
 * colour, maximum HP and rewards once. LateUpdate runs every frame: it recomputes attack and
 * defence, handles death, and refreshes the HP bar and this slot's entries in UI_fire. It also
 * fires attacks and advances buff timers. OnTriggerEnter2D lowers Hp or switches buffs on, and
 * LateUpdate acts on those fields the next frame. Almost all other input and output goes through
 * static fields on Game, Game_Artifact and UI_fire, keyed by the slot number in HitID.
 */
using UnityEngine;
using UnityEngine.UI;

public class Npc_Hero_4 : MonoBehaviour {

	/// <summary>
	/// Slot number from the sibling Npc_HitID component, re-read in LateUpdate and Destroy_thisObj;
	/// only values 1 to 5 map to a Game flag and a UI_fire slot, and other values are ignored by
	/// those switches.
	/// </summary>
	private int HitID;

	private string Name = "";
	private string Icon = "";
	public Animator Npc_An;//动画

	private string Say_1 = "";
	private string Say_2 = "";
	private string Say_3 = "";
	private string Say_4 = "";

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
	/// Copied onto Hit_obj before each attack clone is spawned.
	/// </summary>
	private int Effect_obj_ID;
	public GameObject Say_Hit_obj;
	public GameObject Say_BeHit_obj;

	
	private int Lv;
	private int Slv;
	/// <summary>
	/// Raw roll from 1 to 100 that Start maps to the tier Slv (1 to 4); Slv multiplies stats twice
	/// and rewards once.
	/// </summary>
	private int SLv_temp;
	private long Hp;
	private long Hp_Max;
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
	/// Seconds counted toward the next attack; it can start below zero, which delays the first
	/// attack.
	/// </summary>
	private float HitCD_temp;
	private float HitCD;
	private int Skill_Type;
	/// <summary>
	/// Kept between attacks, so in scene 1 it keeps its last roll until it is set again.
	/// </summary>
	private int Hit_temp;
	private int Skill_temp;
	private Vector3 Tag_v3;
	
	private int HitOrBuff;//1 hit 2buff
	private int Buff_temp;
	
	/// <summary>
	/// True for 0.5 seconds after an attack starts; while true, hits do not replace the attack
	/// animation with "BeHit".
	/// </summary>
	private bool Hitting;
	private float Hittimer;

	private int Crit;
	private int Hitrate;
	private long BeHit_Num;
	/// <summary>
	/// Multiplier applied to every incoming player or summon hit in OnTriggerEnter2D.
	/// </summary>
	private float Lv_Def;

	private int GetArtifact_Temp;
	private int GetItems_Temp;

	private bool buff_1_on;
	private bool buff_2_on;
	private bool buff_3_on;
	private bool buff_4_on;
	private bool buff_5_on;
	private bool buff_6_on;
	
	/// <summary>
	/// Timer1 fields measure how long a buff has lasted; timer2 fields measure the one-second tick.
	/// Reapplying a buff resets only timer1.
	/// </summary>
	private float buff_1_timer1;
	private float buff_2_timer1;
	private float buff_3_timer1;
	private float buff_5_timer1;
	private float buff_6_timer1;
	
	private float buff_1_timer2;
	private float buff_2_timer2;
	private float buff_3_timer2;
	private float buff_5_timer2;
	private float buff_6_timer2;

	
	private bool Frozen_on;
	
	private bool DefDown_on;
	/// <summary>
	/// Halves Def and Mdef while 0.5; set at the end of each LateUpdate and used at the start of
	/// the next one.
	/// </summary>
	private float DefDown_temp;
	
	private bool AtkDown_on;	
	/// <summary>
	/// Same scheme as DefDown_temp, but for Atk and Matk.
	/// </summary>
	private float AtkDown_temp;

	void Start () {
		
		//提取
		Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin, Game.Npc_LvMax), 1, 100);
		// Random.Range with ints excludes the maximum, and the clamp keeps both rolls between 1
		// and 100.
		SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin, Game.Npc_SlvMax), 1, 100);
		
		Name = "魔导士";
		Icon = "icon_Sorcerer";
		
		Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "混沌召唤，吞噬一切的法术";
		Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "属于远古神的魔法";
		Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "将会赐予你们毁灭！";
		Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "魔力反噬？！";
		
		Hp_temp = 1280;
		Atk_temp = 22;
		Matk_temp = 94;
		Def_temp = 26;
		Mdef_temp = 86;
		
		Hitrate = 100;
		Crit = 50;
		Skill_Type = 2;

		Effect_obj_ID = 2;
		
		HitCD = 7f;
		
		//选择装备
		if (SLv_temp <= 67) {Slv = 1;}
		if (SLv_temp > 67 && SLv_temp <= 87) {Slv = 2;}
		if (SLv_temp > 87 && SLv_temp <= 97) {Slv = 3;}
		if (SLv_temp > 97) {Slv = 4;}
		
		
		switch(Slv) {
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
		
		
		//设置名字
		Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;

		//设置基础属性
		Hp_Max = (long)Mathf.Clamp((long)(200 + Hp_temp * Lv * Slv * Slv
            * Game.Npc_PowerUp_World//难度系数
			+ Game.Halo_NpcBuff_HpUp//怪物光环增强
			- Game_Artifact.Artifact_NpcHpDown//宝物效果
			), 1, Game.ValueMax);
		
		// The same value scales all damage taken; it is computed once here because the level does
		// not change.
		Lv_Def = 1f - 50 * Lv / (50 * Lv + Game.Lv_Def_Rate);
		// Maximum HP grows with level times tier squared. For example, Lv 10, Slv 2 and a world
		// factor of 1 with no halo or artifact give 200 + 1280·10·4 = 51400.
		Hp = Hp_Max;

		// With World_Num 2, Lv 10 and Slv 2: Exp = 10 + 156·10·2 = 3130, Gold = 5 +
		// (int)(56·1.0·2) = 117, and Soul = 1 + (int)(0.2) = 1.
		Exp = 10 + ((150 + Game.World_Num * 3) * Lv * Slv);
		Gold = 5 + (int)((50 + Game.World_Num * 3) * (Lv / 10f) * Slv);//奖励-金钱
		Soul = 1 + (int)(Lv * Slv / 100f);//神器-灵魂
		
		// A HitCD of 7 gives a start between -7 and 7 seconds, so the first attack comes 0 to 14
		// seconds after spawn.
		HitCD_temp = Random.Range(HitCD * -1000, HitCD * 1000) / 1000;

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
	/// Clears this slot's Game flag and schedules destruction after timer seconds. While the enemy
	/// is alive, LateUpdate sets the flag again every frame, so the clear holds only once it has
	/// died or the object is gone.
	/// </summary>
	void Destroy_thisObj(int timer) {
		HitID = GetComponent<Npc_HitID>().HitID;
		switch(HitID) {//取消指针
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
	
	void LateUpdate() {
		
		// Read every frame rather than cached.
		HitID = GetComponent<Npc_HitID>().HitID;
		
		// Attack and defence are rebuilt every frame, so changes to the world factor, halos,
		// artifacts or debuffs take effect at once. Each value is kept at 1 or more.
		Hp = (long)Mathf.Clamp(Hp, 0, Game.ValueMax);
		Atk = (long)Mathf.Clamp((long)((15 + Atk_temp * Lv * Slv * Slv
            * Game.Npc_PowerUp_World//难度系数
			+ Game.Halo_NpcBuff_AtkUp//怪物光环增强
			- Game_Artifact.Artifact_NpcAtkDown//宝物
			) * AtkDown_temp), 1, Game.ValueMax);
		Matk = (long)Mathf.Clamp((long)((15 + Matk_temp * Lv * Slv * Slv
            * Game.Npc_PowerUp_World//难度系数
			+ Game.Halo_NpcBuff_MatkUp//怪物光环增强
			- Game_Artifact.Artifact_NpcMatkDown//宝物效果
				) * AtkDown_temp), 1, Game.ValueMax);
		
		//防御
		Def = Mathf.Clamp((int)((3 + Def_temp * Lv * Slv * Slv
			* Game.Npc_PowerUp_World//难度系数
			+ Game.Halo_NpcBuff_DefUp//怪物光环增强
			- Game_Artifact.Artifact_NpcDefDown//宝物
			) * DefDown_temp), 1, 999999999);
		Mdef = Mathf.Clamp((int)((3 + Mdef_temp * Lv * Slv * Slv
			* Game.Npc_PowerUp_World//难度系数
			+ Game.Halo_NpcBuff_MdefUp//怪物光环增强
			- Game_Artifact.Artifact_NpcMdefDown//宝物
			) * DefDown_temp), 1, 999999999);
		
		// In scenes 0, 8 and 9 the enemy is removed immediately, and nothing below runs that
		// frame.
		if (Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9) {//是主城
			Destroy_thisObj(0);
			return;
		}
		
		// Dead latches, so rewards and the death effects happen once, even though the object lives
		// two more seconds.
		if (Hp <= 0 && Dead == false) {//死亡条件
			Dead = true;
			
			UI_say.Say(Say_4);
			
			Instantiate(Effect_blood, transform.position, Quaternion.identity);
			
			Npc_An.Play("Dead");//死亡动画

			Destroy(gameObject, 2f);//销毁
			
			//获取奖励
			Game.GetExp(Exp);
			Game.GetGold(Gold);
			Game.GetSoul(Soul);
			
			Game.GetHeroSoul(Slv); //变身神器 - 灵魂获取


            //神器获得
            GetArtifact_Temp = Random.Range(0, 1000 + Game_Artifact.Rate / 2);
            if (GetArtifact_Temp == 0) {
                // The ID is a multiple of 10 from 0 to 170 plus World_Num clamped to 5..10. For
                // example, World_Num 3 and a roll of 4 give 40 + 5 = 45.
                Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0, 18) * 10 + Mathf.Clamp(Game.World_Num, 5, 10), 1, 180));
            }

			Destroy_thisObj(2);//2秒后消失
		}

		//HP显示
		Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp / (float)Hp_Max, 0f, 1f), 1, 1);

		//状态显示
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
		
		if (Dead == false) {//是否死亡
			switch(HitID) {//标记指针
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
			
			// Frozen or a dead player stops attacks, but the cooldown keeps counting, so the
			// attack fires on the first frame both conditions clear.
			HitCD_temp += Time.deltaTime;
			if (HitCD_temp >= HitCD && Game.Dead_on == false && Frozen_on == false) {//技能CD时间
				Hitting = true;
				// The reset is 0 to 999/1500 of HitCD. With a HitCD of 7 that is 0 to about 4.66
				// seconds, so the next attack follows after roughly 2.34 to 7 seconds.
				HitCD_temp = (Random.Range(0, 1000) / 1500f) * HitCD + 0;
				//也显示文字气泡
				Instantiate(Say_Hit_obj, transform.position, Quaternion.identity);
				int Say_temp = Random.Range(0, 100);
				// Rolls 0 to 10 pass, which is 11 of the 100 values.
				if (Say_temp <= 10) {//10%概率说话
					// 0 picks Say_1, 1 picks Say_2, and 2 or 3 pick Say_3; Say_4 is used only on
					// death.
					switch(Random.Range(0, 4)) {//4种说法随机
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
				
				// The hit and crit chances go through shared Game fields, so whatever reads them
				// sees this enemy's values from its latest attack.
				Game.Npc_Hitrate_temp = Hitrate + 0;//准确度
				Game.Npc_Crit_temp = Crit + 0;
				//选择目标
				switch(Game.Scene_Num) {//选择战斗地点
					// In scene 1 without a summon, the target is player position 1. With a living
					// summon it is a coin flip between the summon and player position 2, and with
					// no summons left it is player position 2. Every other scene targets
					// FB_1_6_Warrior_Csys.
					case 1://1-5台阶
						if (Game.Warrior_on == false) {//未召唤召唤物
							Tag_v3 = Game.FB_0_Player_1_Csys;
						}
						if (Game.Warrior_on == true) {//召唤
							if (Game.WarriorNum != 0) {//未死亡
								Hit_temp = Random.Range(0, 2);//50%攻击召唤物
							}
							if (Game.WarriorNum == 0) {//死亡
								Hit_temp = 1;//100%攻击玩家
							}
							if (Hit_temp <= 0) {
								Tag_v3 = Game.FB_0_Warrior_Csys;
							}
							if (Hit_temp != 0) {
								Tag_v3 = Game.FB_0_Player_2_Csys;
							}
						}
						break;
					default:
						Tag_v3 = Game.FB_1_6_Warrior_Csys;
						break;
				}
				
				// Tag, damage type, value and effect ID are written onto Hit_obj before it is
				// cloned, so each copy spawned below carries them.
				Hit_obj.tag = Game.Npc_HitTag;
				Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;//伤害类型
				Skill_temp = Random.Range(0, 2);//可选技能数量（plus 1）
				switch(Skill_temp) {//技能类型
					case 0://技能1
						Hit_obj.GetComponent<Hit_obj>().Value = Matk;//伤害数值
						Npc_An.Play("Hit1");//技能动画
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
						Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);
						Instantiate(Hit_effect1, Hit_effect1.transform.position, Quaternion.identity);
						// When a summon is out in scene 1, Tag_v3 is ignored and one clone lands
						// on the summon and one on player position 2.
						if (Game.Warrior_on == false || Game.Scene_Num != 1) {
							Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
						}
						if (Game.Warrior_on == true && Game.Scene_Num == 1) {
							Instantiate(Hit_obj, Game.FB_0_Warrior_Csys, Quaternion.identity);
							Instantiate(Hit_obj, Game.FB_0_Player_2_Csys, Quaternion.identity);
						}
						break;
					default://技能2
						// The second skill hits for three times Matk and uses the second animation
						// and effect; both skills use the same projectile and spawn point.
						Hit_obj.GetComponent<Hit_obj>().Value = Matk * 3;//伤害数值
						Npc_An.Play("Hit2");//技能动画
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
						Instantiate(Hit_Fire_obj1, Hitdian1.transform.position, Hitdian1.transform.rotation);
							Instantiate(Hit_effect2, Hit_effect2.transform.position, Quaternion.identity);
						if (Game.Warrior_on == false || Game.Scene_Num != 1) {
							Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
						}
						if (Game.Warrior_on == true && Game.Scene_Num == 1) {
							Instantiate(Hit_obj, Game.FB_0_Warrior_Csys, Quaternion.identity);
							Instantiate(Hit_obj, Game.FB_0_Player_2_Csys, Quaternion.identity);
						}
						break;
				}
				
			}
			
			//伤害实例生成时间
			if (Hitting == true) {
				Hittimer += Time.deltaTime;
				// The 0.5-second window is counted from the frame the attack started.
				if (Hittimer >= 0.5) {
		    		Hitting = false;
		    		Hittimer = 0f;
				}
			}
	    	
			//当前玩家状态buff1
			if (buff_1_on == true) {
				// Frozen_on blocks the attack check above for the 5-second duration.
				Frozen_on = true;//冰冻
				buff_1_timer1 += Time.deltaTime;
	    		if (buff_1_timer1 >= 5f) {//buff持续时间
		    		buff_1_timer1 = 0;
		    		buff_1_on = false;
		    		Frozen_on = false;
				}
	    		// A visual tick only; freezing deals no damage.
	    		buff_1_timer2 += Time.deltaTime;
				if (buff_1_timer2 >= 1f) {//间隔
		    		buff_1_timer2 = 0;
		    		Game_Effect.Effect_on(1, transform.position);//特效
				}
			}
	    		
			//当前玩家状态buff2
			if (buff_2_on == true) {
			    
				buff_2_timer1 += Time.deltaTime;
	    		if (buff_2_timer1 >= 5) {//buff持续时间
		    		buff_2_timer1 = 0;
		    		buff_2_on = false;
				}
	    		
	    		buff_2_timer2 += Time.deltaTime;
				if (buff_2_timer2 >= 1) {//间隔
					//伤害	
		    		Hp = (long)Mathf.Clamp(Hp - Hp_Max / 50f, 0, Hp_Max);
					Game_DamageValue.DamageValue_on(0, (Hp_Max / 50f).ToString(), transform.position);
		    		buff_2_timer2 = 0;
		    		Game_Effect.Effect_on(2, transform.position);//特效
				}
			}
			
			//当前玩家状态buff3
			if (buff_3_on == true) {
				
				buff_3_timer1 += Time.deltaTime;
	    		if (buff_3_timer1 >= 5) {//buff持续时间
		    		buff_3_timer1 = 0;
		    		buff_3_on = false;
				}
	    		
	    		buff_3_timer2 += Time.deltaTime;
				if (buff_3_timer2 >= 1) {//间隔
					//伤害	
		    		Hp = (long)Mathf.Clamp(Hp - Hp_Max / 40f, 0, Hp_Max);
					Game_DamageValue.DamageValue_on(0, (Hp_Max / 40f).ToString(), transform.position);
		    		buff_3_timer2 = 0;
		    		Game_Effect.Effect_on(3, transform.position);//特效
				}
			}
	    	
			//当前玩家状态buff4
			if (buff_4_on == true) {
				Game_Effect.Effect_on(4, transform.position);//特效
				// Plays its effect once and clears itself the same frame; it has no timer.
				buff_4_on = false;//只有一个
			}

			//当前玩家状态buff5
			if (buff_5_on == true) {
				// Halves Def and Mdef through DefDown_temp for 5 seconds.
				DefDown_on = true;
				buff_5_timer1 += Time.deltaTime;
	    		if (buff_5_timer1 >= 5f) {//buff持续时间
		    		buff_5_timer1 = 0;
		    		buff_5_on = false;
					DefDown_on = false;
				}
				buff_5_timer2 += Time.deltaTime;
				if (buff_5_timer2 >= 1f) {//间隔
		    		buff_5_timer2 = 0;
		    		Game_Effect.Effect_on(5, transform.position);//特效
				}
			}
	    	
			//当前玩家状态buff6
			if (buff_6_on == true) {
				// Halves Atk and Matk through AtkDown_temp for 5 seconds.
				AtkDown_on = true;
				buff_6_timer1 += Time.deltaTime;
	    		if (buff_6_timer1 >= 5f) {//buff持续时间
		    		buff_6_timer1 = 0;
		    		buff_6_on = false;
					AtkDown_on = false;
				}
				buff_6_timer2 += Time.deltaTime;
				if (buff_6_timer2 >= 1f) {//间隔
		    		buff_6_timer2 = 0;
		    		Game_Effect.Effect_on(6, transform.position);//特效
				}
			}
	    	
			//debuff
			if (DefDown_on == true) {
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
	/// Ignored once dead. Hit strength comes from shared Game fields at the moment of contact, not
	/// from the colliding object.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)	{
		if (Dead == false) {
			if (other.CompareTag("Player_Hit")) {//被玩家攻击
				// Random.Range(0, 100) gives 0 to 99, and a roll at or below the hit rate lands. A
				// rate of 90 passes 91 of 100 values, and any rate of 99 or more always lands.
				int Hitrate_temp = Random.Range(0, 100);
				switch(Game.Player_HitType) {
					case 1://被近战攻击
						if (Hitrate_temp <= Game.Player_Hitrate_temp) {
							int Crit_temp = Random.Range(0, 100);
							if (Crit_temp <= Game.Player_Crit_temp) {
								// Crit damage is (2·Atk − Def)·Lv_Def and normal damage is (Atk −
								// Def)·Lv_Def, with at least 1 either way. For example, Atk 500,
								// Def 300 and Lv_Def 1 give 700 and 200.
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk * 2 - Def) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
							}
							if (Crit_temp > Game.Player_Crit_temp) {
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk - Def) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
							}
							if (Hitting == false) {
								Npc_An.Play("BeHit");
							}
							//也显示文字气泡
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else {//miss
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;
					// Magic hits use Matk against Mdef with the same crit and minimum rules.
					// Player_HitType values other than 1 and 2 do nothing.
					case 2://被魔法攻击
						if (Hitrate_temp <= Game.Player_Hitrate_temp) {
							int Crit_temp = Random.Range(0, 100);
							if (Crit_temp <= Game.Player_Crit_temp) {
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk * 2 - Mdef) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
							}
							if (Crit_temp > Game.Player_Crit_temp) {
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk - Mdef) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
							}
							if (Hitting == false) {
								Npc_An.Play("BeHit");
							}
							//也显示文字气泡
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else {//miss
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;
				}
			}
			// Summon hits mirror the player branch, reading the Warrior_ fields instead.
			if (other.CompareTag("Warrior_Hit")) {//被召唤物攻击
				int Hitrate_temp = Random.Range(0, 100);
				switch(Game.Warrior_HitType) {
					case 1://被近战攻击
						if (Hitrate_temp <= Game.Warrior_Hitrate_temp) {
							int Crit_temp = Random.Range(0, 100);
							if (Crit_temp <= Game.Warrior_Crit_temp) {
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk * 2 - Def) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
							}
							if (Crit_temp > Game.Warrior_Crit_temp) {
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk - Def) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
							}
							if (Hitting == false) {
								Npc_An.Play("BeHit");
							}
							//也显示文字气泡
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else {//miss
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;
					case 2://被魔法攻击
						if (Hitrate_temp <= Game.Warrior_Hitrate_temp) {
							int Crit_temp = Random.Range(0, 100);
							if (Crit_temp <= Game.Warrior_Crit_temp) {
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk * 2 - Mdef) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), transform.position);
							}
							if (Crit_temp > Game.Warrior_Crit_temp) {
								BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk - Mdef) * Lv_Def), 1, Game.ValueMax);
								Hp = (long)Mathf.Clamp(Hp - BeHit_Num, 0, Hp_Max);
								Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), transform.position);
							}
							if (Hitting == false) {
								Npc_An.Play("BeHit");
							}
							//也显示文字气泡
							Instantiate(Say_BeHit_obj, transform.position, Quaternion.identity);
						}
						else {//miss
							Game_DamageValue.DamageValue_on(2, Game.Miss_text, transform.position);
						}
						break;
				}
			}
			// Each code switches one buff on. Timed buffs restart their 5-second duration, but not
			// their tick timer, so a reapplied buff can tick sooner than a second after
			// reapplication.
			if (other.CompareTag("Warrior_Hit_buff")) {//被玩家召唤物buff
				switch(Game.Warrior_Hit_buff) {
					case 1:
						buff_1_on = true;//冰冻
						buff_1_timer1 = 0;
						break;
					case 2:
						buff_2_on = true;//封印
						buff_2_timer1 = 0;
						break;
					case 3:
						buff_3_on = true;//吸取
						buff_3_timer1 = 0;
						break;
					case 4:
						buff_4_on = true;//骷髅吸取
						break;
					case 5:
						buff_5_on = true;//防御-debuff
						buff_5_timer1 = 0;
						break;
					case 6:
						buff_6_on = true;//攻击-debuff
						buff_6_timer1 = 0;
						break;
				}
			}
			if (other.CompareTag("Npc_HpUp")) {//被玩家魔物buff
				// Draws 0 to 999.
				Buff_temp = Random.Range(0, 1000);
				// Heal is Npc_HpUp/100 times a random 0.7 to 1.699, at least 1. It is rolled once
				// but computed twice, once for Hp and once for the number shown, and Hp is capped
				// at Hp_Max.
				Hp = (long)Mathf.Clamp(Hp + Mathf.Clamp((int)(Game.Npc_HpUp / 100f * (0.7f + Buff_temp / 1000f)), 1, 999999999), 0, Hp_Max);
				Game_DamageValue.DamageValue_on(3, Mathf.Clamp((int)(Game.Npc_HpUp / 100f * (0.7f + Buff_temp / 1000f)), 1, 999999999).ToString(), transform.position);
			}
		}
	}

}

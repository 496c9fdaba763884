/*
 * Drives one enemy hero in combat. Start rolls its level and rarity tier, then derives health,
 * rewards and a random first attack delay. LateUpdate rebuilds attack and defence every frame,
 * reports health to the shared UI slot chosen by the Npc_HitID component, runs the attack cycle
 * and ticks status effects. OnTriggerEnter2D is where incoming player and warrior hits, status
 * effects and heals land; it only changes Hp and the effect flags, and LateUpdate turns those into
 * death, rewards and stat changes on its next run. State is shared with the rest of the game
 * through static fields on Game, UI_fire and Game_Artifact, including a per-slot presence flag
 * that is set while alive and cleared on removal.
 */
using UnityEngine;

public class Npc_Hero_1 : MonoBehaviour {

	int HitID;

	string Name,Icon;
	string Say_1=string.Empty,Say_2=string.Empty,Say_3=string.Empty,Say_4=string.Empty;

	public Animator Npc_An,Slv_An;
	public GameObject Name_Text;
	public GameObject Hp_Bar;
	public GameObject Hitdian1;
	public GameObject Hit_Fire_obj1;
	public GameObject Hitdian2;
	public GameObject Hit_effect1,Hit_effect2,Hit_obj;
	int Effect_obj_ID;
	public GameObject Say_Hit_obj,Say_BeHit_obj;

	/// <summary>
	/// Slv is the rarity tier from 1 to 4, derived from the SLv_temp roll. It enters the stat
	/// formulas squared, so a tier 3 enemy has nine times the tier 1 scaling part.
	/// </summary>
	int Lv,Slv,SLv_temp;
	long Hp,Hp_Max;
	int Hp_temp;
	long Atk;
	int Atk_temp;
	long Matk;
	int Matk_temp;
	int Def,Def_temp;
	int Mdef,Mdef_temp;
	bool Dead;
	public GameObject Effect_blood;
	int Exp,Gold,Soul;
	/// <summary>
	/// HitCD is the number of seconds between attacks; HitCD_temp counts up to it and is reset to a
	/// random head start after each attack.
	/// </summary>
	float HitCD_temp,HitCD;
	int Skill_Type,Hit_temp,Skill_temp;
	bool Skill2_on;
	float Skill2_timer1,Skill2_timer2;
	Vector3 Tag_v3;
	int HitOrBuff;

	int Buff_temp;
	bool Hitting;
	float Hittimer;
	int Crit,Hitrate;
	long BeHit_Num;
	/// <summary>
	/// Lv_Def multiplies every incoming hit after defence has been subtracted.
	/// </summary>
	float Lv_Def;

	int GetArtifact_Temp,GetItems_Temp;

	/// <summary>
	/// The timer1 fields measure each effect's 5 second lifetime and the timer2 fields its
	/// once-per-second tick; buff_4 has no timers because it fires only once.
	/// </summary>
	bool buff_1_on,buff_2_on,buff_3_on,buff_4_on,buff_5_on,buff_6_on;
	float buff_1_timer1,buff_2_timer1,buff_3_timer1,buff_5_timer1,buff_6_timer1;
	float buff_1_timer2,buff_2_timer2,buff_3_timer2,buff_5_timer2,buff_6_timer2;
	bool Frozen_on,DefDown_on,AtkDown_on;
	/// <summary>
	/// These multiply the stat formulas in LateUpdate: 0.5 while the matching effect is active,
	/// otherwise 1.
	/// </summary>
	float DefDown_temp,AtkDown_temp;
	
	// Use this for initialization
	void Start () {

		// Both rolls exclude their upper bound, as integer Random.Range does, and are then kept
		// within 1 to 100.
		Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin,Game.Npc_LvMax),1,100);
		SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin,Game.Npc_SlvMax),1,100);

		Name = "黑骑士";
		Icon = "icon_BlackKnight";

		Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "恶魔之力！";
		Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "超越极限斩！！";
		Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "在黑暗里，我也是很强的";
		Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "不错的对手嘛！";

		// This is the damage factor for incoming hits, derived from level and the global
		// Lv_Def_Rate.
		Lv_Def = 1-50*Lv/(50*Lv+Game.Lv_Def_Rate);
		Hp_temp = 1560;
		Atk_temp = 82;
		Matk_temp = 24;
		Def_temp = 36;
		Mdef_temp = 26;

		Hitrate = 80;
		Crit = 50;

		Skill_Type =(byte)SkillType.Physics;
		Effect_obj_ID =2;
		HitCD = 4;

		// Tier thresholds on the 1 to 100 roll: up to 67 gives tier 1, 68 to 87 gives tier 2, 88
		// to 97 gives tier 3, and 98 to 100 gives tier 4.
		if(SLv_temp <= 67)
		{
			Slv = 1;
		}
		if(SLv_temp >67 && SLv_temp <= 87)
		{
			Slv = 2;
		}
		if(SLv_temp >87 && SLv_temp <= 97)
		{
			Slv = 3;
		}
		if(SLv_temp >97)
		{
			Slv = 4;
		}

		// The tier colours the name and picks the matching badge animation, from Slv0 for tier 1
		// up to Slv3 for tier 4.
		switch(Slv)
		{
		case 1:
			Name_Text.GetComponent<TextMesh>().color = new Color(1,1,1);
			Slv_An.Play("Slv0");
			break;
		case 2:
			Name_Text.GetComponent<TextMesh>().color = new Color(0,0.4f,1);
			Slv_An.Play("Slv1");
			break;
		case 3:
			Name_Text.GetComponent<TextMesh>().color = new Color(1,1,0);
			Slv_An.Play("Slv2");
			break;
		case 4:
			Name_Text.GetComponent<TextMesh>().color = new Color(1,0,0);
			Slv_An.Play("Slv3");
			break;
		}

		Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;

		// Example with a world multiplier of 1 and no halo or artifact adjustment: Lv 10 at tier 2
		// gives 200 + 1560*10*2*2 = 62600.
		Hp_Max = (long)Mathf.Clamp((200+Hp_temp*Lv*Slv*Slv*Game.Npc_PowerUp_World+Game.Halo_NpcBuff_HpUp-Game_Artifact.Artifact_NpcHpDown),1,Game.ValueMax);

		Lv_Def = 1-50*Lv/(50*Lv+Game.Lv_Def_Rate);
		Hp = Hp_Max;
		// Rewards grow with world, level and tier. For world 5, Lv 10 and tier 2, Exp is 10 +
		// 165*20 = 3310, Gold is 5 + (int)(65*1.0*2) = 135, and Soul is 1 + (int)(0.2) = 1.
		Exp = 10 + (150 + Game.World_Num*3)*Lv*Slv;
		Gold = 5 + (int)((50 + Game.World_Num*3)*(Lv/10f)*Slv);
		Soul = 1 + (int)(Lv*Slv/100f);	
		// Starting the counter anywhere between -HitCD and +HitCD spreads the first attack over 0
		// to 8 seconds, so enemies spawned together are staggered.
		HitCD_temp = Random.Range(HitCD*-1000f,HitCD*1000f)/1000f;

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
	/// Clears this enemy's presence flag in the Game slot given by its Npc_HitID, then schedules
	/// removal after timer seconds. An id outside 1 to 5 clears nothing.
	/// </summary>
	void Destroy_thisObj(int timer)
	{
		HitID = GetComponent<Npc_HitID>().HitID;
		switch(HitID)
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
		
		Destroy(gameObject,timer);
	}
	
	void LateUpdate () {
		HitID = GetComponent<Npc_HitID>().HitID;

		// Attack and defence are rebuilt every frame, so world, halo and artifact changes take
		// effect at once. The 0.5 effect multipliers are only updated at the end of this method,
		// so a new effect changes stats from the following frame.
		Hp = (long)Mathf.Clamp(Hp,0,Game.ValueMax);
		Atk = (long)Mathf.Clamp((15+Atk_temp*Lv*Slv*Slv*Game.Npc_PowerUp_World+Game.Halo_NpcBuff_AtkUp-Game_Artifact.Artifact_NpcAtkDown)*AtkDown_temp,1,Game.ValueMax);
		Matk = (long)Mathf.Clamp((15+Matk_temp*Lv*Slv*Slv*Game.Npc_PowerUp_World+Game.Halo_NpcBuff_MatkUp-Game_Artifact.Artifact_NpcMatkDown)*AtkDown_temp,1,Game.ValueMax);
		Def = Mathf.Clamp((int)((3+Def_temp*Lv*Slv*Slv*Game.Npc_PowerUp_World+Game.Halo_NpcBuff_DefUp-Game_Artifact.Artifact_NpcDefDown)*DefDown_temp),1,999999999);
		Mdef = Mathf.Clamp((int)((3+Mdef_temp*Lv*Slv*Slv*Game.Npc_PowerUp_World+Game.Halo_NpcBuff_MdefUp-Game_Artifact.Artifact_NpcMdefDown)*DefDown_temp),1,999999999);

		// Scenes 0, 8 and 9 remove the enemy at once and skip all other work for this frame.
		switch(Game.Scene_Num)
		{
		case 0:
		case 8:
		case 9:
		Destroy_thisObj(0);
			return;
		}
		
		// Dead makes the reward block run only once. After it, the later block that attacks and
		// ticks effects is skipped for the two seconds before removal.
		if(Hp <= 0 && Dead == false)
		{
			Dead = true;
			UI_say.Say(Say_4);
			Instantiate(Effect_blood,transform.position,Quaternion.identity);
			Npc_An.Play("Dead");
			Destroy(gameObject,2);

			Game.GetExp(Exp);
			Game.GetGold(Gold);
			Game.GetSoul(Soul);
			Game.GetHeroSoul(Slv);

			// An artifact drops on one roll in 1000 + Rate/2. Its id is a multiple of 10 from 0 to
			// 170 plus the world number held to 5..10; for example, a roll of 3 in world 7 gives
			// 37.
			GetArtifact_Temp = Random.Range(0,1000+Game_Artifact.Rate/2);
			if(GetArtifact_Temp == 0)
			{
				Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0,18)*10+Mathf.Clamp(Game.World_Num,5,10),1,180));
			}
			
			// Clears the presence flag now, while the object itself is removed after the same two
			// seconds.
			Destroy_thisObj(2);
		}
		
		// The bar width is the health fraction; for example, 31300 of 62600 gives half scale.
		Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp/(float)Hp_Max,0,1),1,1);
		
		
		// Publishes name, icon and health into the UI slot matching HitID. This runs every frame,
		// including after death until the object is removed.
		switch(HitID)
		{
		case 1:
			UI_fire.Fire_NpcTagName_1 =  "Lv." + Lv + " " +Name;
			UI_fire.Fire_NpcTagIcon_1 = Icon;
			UI_fire.Fire_NpcTagHp_1 = Hp;
			UI_fire.Fire_NpcTagHpMax_1 = Hp_Max;
			break;
		case 2:
			UI_fire.Fire_NpcTagName_2 =  "Lv." + Lv + " " +Name;
			UI_fire.Fire_NpcTagIcon_2 = Icon;
			UI_fire.Fire_NpcTagHp_2 = Hp;
			UI_fire.Fire_NpcTagHpMax_2 = Hp_Max;
			break;
		case 3:
			UI_fire.Fire_NpcTagName_3 =  "Lv." + Lv + " " +Name;
			UI_fire.Fire_NpcTagIcon_3 = Icon;
			UI_fire.Fire_NpcTagHp_3 = Hp;
			UI_fire.Fire_NpcTagHpMax_3 = Hp_Max;
			break;
		case 4:
			UI_fire.Fire_NpcTagName_4 =  "Lv." + Lv + " " +Name;
			UI_fire.Fire_NpcTagIcon_4 = Icon;
			UI_fire.Fire_NpcTagHp_4 = Hp;
			UI_fire.Fire_NpcTagHpMax_4 = Hp_Max;
			break;
		case 5:
			UI_fire.Fire_NpcTagName_5 =  "Lv." + Lv + " " +Name;
			UI_fire.Fire_NpcTagIcon_5 = Icon;
			UI_fire.Fire_NpcTagHp_5 = Hp;
			UI_fire.Fire_NpcTagHpMax_5 = Hp_Max;
			break;
		}
		
		
		if(Dead == false)
		{
			
			// The flag is set again on every frame while alive; Destroy_thisObj is what clears it.
			switch(HitID)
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
			
			HitCD_temp = HitCD_temp +Time.deltaTime;
			// Attacks wait while the shared Game.Dead_on is set or this enemy is frozen. The
			// counter keeps running meanwhile, so the attack fires as soon as both clear.
			if(HitCD_temp >= HitCD && Game.Dead_on == false && Frozen_on == false)
			{
				Hitting = true;

				// After an attack the counter restarts between 0 and 999/1500 of HitCD. With HitCD
				// 4, the next attack comes 1.34 to 4 seconds later.
				HitCD_temp = Random.Range(0,1000)/1500f * HitCD;
				Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);

				// A Buff_temp of 0 to 10 gives an 11% chance of a spoken line. Random.Range(0,4)
				// then picks Say_1 or Say_2 once each and Say_3 for both 2 and 3, so Say_3 is
				// twice as likely. Say_4 is used only on death.
				Buff_temp = Random.Range(0,100);
				if(Buff_temp <=10)
				{
					switch(Random.Range(0,4))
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

				// This enemy's hit and crit chances are published through Game before the hit
				// object is spawned.
				Game.Npc_Hitrate_temp = Hitrate;
				Game.Npc_Crit_temp = Crit;

				// In scene 1 it aims at player 1 when no warrior is out. With a warrior,
				// WarriorNum 0 always aims at player 2; otherwise a coin flip chooses the warrior
				// or player 2. Other scenes aim at the warrior position.
				switch(Game.Scene_Num)
				{
				case 1:
					switch(Game.Warrior_on)
					{
					case false:
						Tag_v3 = Game.FB_0_Player_1_Csys;
						break;
					case true:
						switch(Game.WarriorNum)
						{
						case 0:
							Hit_temp = 1;
							break;
						default:
							Hit_temp = Random.Range(0,2);
							break;
						}
						switch(Hit_temp)
						{
						case 0:
							Tag_v3 = Game.FB_0_Warrior_Csys;
							break;
						default:
							Tag_v3 = Game.FB_0_Player_2_Csys;
							break;
						}
						break;
					}
					break;
				default:
					Tag_v3 = Game.FB_1_6_Warrior_Csys;
					break;
				}


				// Hit_obj is configured before each Instantiate, so every clone carries the tag,
				// damage type, value and effect id in place at that moment.
				Hit_obj.tag = Game.Npc_HitTag;
				Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
				
				// Even odds between a single strike for full Atk at the chosen target and the
				// channelled second skill below.
				Skill_temp = Random.Range(0,2);
				switch(Skill_temp)
				{
				case 0:
				Hit_obj.GetComponent<Hit_obj>().Value = Atk;
				Npc_An.Play("Hit1");
				Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
				Instantiate(Hit_Fire_obj1,Hitdian1.transform.position,Hitdian1.transform.rotation);
				Instantiate(Hit_effect1,Tag_v3,Quaternion.identity);
				Instantiate(Hit_obj,Tag_v3,Quaternion.identity);
					break;
				default:
					Skill2_on = true;
					Npc_An.Play("Hit2");
					Instantiate(Hit_effect2,Hit_effect2.transform.position,Hit_effect2.transform.rotation);
					break;
				}
			}
			// The second skill lasts 3 seconds and spawns hits worth half of Atk every 0.2
			// seconds, about 15 ticks. It aims at fixed positions rather than Tag_v3; in scene 1
			// with a warrior, each tick hits both the warrior and player 2. Freezing does not stop
			// it, because this block is not gated by Frozen_on.
			if(Skill2_on == true)
			{
				Skill2_timer1 = Skill2_timer1 +Time.deltaTime;
				if(Skill2_timer1 >= 3)
				{
					Skill2_timer1 = 0;
					Skill2_on = false;
					Npc_An.Play("Wait");
				}
				Skill2_timer2 = Skill2_timer2 +Time.deltaTime;
				if(Skill2_timer2 >=0.2f)
				{
					Skill2_timer2 = 0;
					Hit_obj.GetComponent<Hit_obj>().Value = (int)(Atk*0.5f);
					Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
					if(Game.Scene_Num != 1)
					{
						Instantiate(Hit_obj,Game.FB_1_6_Warrior_Csys,Quaternion.identity);
					}
					else switch(Game.Warrior_on)
					{
					case false:
						Instantiate(Hit_obj,Game.FB_0_Player_1_Csys,Quaternion.identity);
						break;
					case true:
						Instantiate(Hit_obj,Game.FB_0_Warrior_Csys,Quaternion.identity);
						Instantiate(Hit_obj,Game.FB_0_Player_2_Csys,Quaternion.identity);
					break;
					}
				}
			}
			// For half a second after an attack starts, incoming hits skip the BeHit animation, so
			// it does not replace the attack animation.
			if(Hitting == true)
			{
				Hittimer = Hittimer +Time.deltaTime;
				if(Hittimer >=0.5)
				{
					Hitting = false;
					Hittimer = 0;
				}
			}
			// buff
			if(buff_1_on == true)
			{
				// Frozen_on blocks the attack check above. Effect 1 lasts 5 seconds and shows its
				// visual every second.
				Frozen_on = true;

				buff_1_timer1 = buff_1_timer1 + Time.deltaTime;
				if(buff_1_timer1 >= 5)
				{
					buff_1_timer1 = 0;
					buff_1_on = false;
					Frozen_on = false;
				}

				buff_1_timer2 = buff_1_timer2 + Time.deltaTime;
				if(buff_1_timer2 >=1)
				{
					buff_1_timer2 = 0;
					Game_Effect.Effect_on(1,transform.position);
				}
			}
			if(buff_2_on == true)
			{
				
				buff_2_timer1 = buff_2_timer1 + Time.deltaTime;
				if(buff_2_timer1 >= 5)
				{
					buff_2_timer1 = 0;
					buff_2_on = false;
				}
				
				// Effect 2 drains 2% of Hp_Max each second for 5 seconds, for example 1252 per
				// tick on 62600. If Hp reaches 0 here, the death check handles it on the next
				// frame.
				buff_2_timer2 = buff_2_timer2 + Time.deltaTime;
				if(buff_2_timer2 >=1)
				{
					Hp = (long)Mathf.Clamp(Hp-Hp_Max/50f,0,Hp_Max);
					Game_DamageValue.DamageValue_on(DamageValueType.Damage,(Hp_Max/50f).ToString(),transform.position);
					buff_2_timer2 = 0;
					Game_Effect.Effect_on(2,transform.position);
				}
			}
			if(buff_3_on == true)
			{
				
				buff_3_timer1 = buff_3_timer1 + Time.deltaTime;
				if(buff_3_timer1 >= 5)
				{
					buff_3_timer1 = 0;
					buff_3_on = false;
				}
				
				buff_3_timer2 = buff_3_timer2 + Time.deltaTime;
				if(buff_3_timer2 >=1)
				{
					// Effect 3 drains 2.5% per tick instead, for example 1565 on 62600.
					Hp = (long)Mathf.Clamp(Hp-Hp_Max/40f,0,Hp_Max);
					Game_DamageValue.DamageValue_on(DamageValueType.Damage,(Hp_Max/40f).ToString(),transform.position);
					buff_3_timer2 = 0;
					Game_Effect.Effect_on(3,transform.position);
				}
			}
			// Effect 4 only plays its visual once and then clears itself.
			if(buff_4_on == true)
			{
				Game_Effect.Effect_on(4,transform.position);
				buff_4_on = false;
			}
			if(buff_5_on == true)
			{
				// Effects 5 and 6 set the flags that halve defence and attack through the
				// multipliers below.
				DefDown_on = true;
				
				buff_5_timer1 = buff_5_timer1 + Time.deltaTime;
				if(buff_5_timer1 >= 5)
				{
					buff_5_timer1 = 0;
					buff_5_on = false;
					DefDown_on = false;
				}
				
				buff_5_timer2 = buff_5_timer2 + Time.deltaTime;
				if(buff_5_timer2 >=1)
				{
					buff_5_timer2 = 0;
					Game_Effect.Effect_on(5,transform.position);
				}
			}
			if(buff_6_on == true)
				{
					AtkDown_on = true;
					
					buff_6_timer1 = buff_6_timer1 + Time.deltaTime;
					if(buff_6_timer1 >= 5)
					{
						buff_6_timer1 = 0;
						buff_6_on = false;
					AtkDown_on = false;
					}
					
					buff_6_timer2 = buff_6_timer2 + Time.deltaTime;
					if(buff_6_timer2 >=1)
					{
						buff_6_timer2 = 0;
						Game_Effect.Effect_on(6,transform.position);
					}
				}

			// These multipliers feed the stat formulas at the top of the next LateUpdate.
			if(DefDown_on == true)
			{
				DefDown_temp=0.5f;
			}
			if(DefDown_on == false)
			{
				DefDown_temp=1;
			}
			if(AtkDown_on == true)
			{
				AtkDown_temp=0.5f;
			}
			if(AtkDown_on == false)
			{
				AtkDown_temp=1f;
			}
		}
	}


	/// <summary>
	/// Each tag is tested separately for a collider entering while alive. HitType values other than
	/// 1 and 2 do nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) 
	{
		if(Dead == false)
		{
			if(other.CompareTag("Player_Hit"))
			{
				// Rolls run from 0 to 99 and are compared with <=, so a hit rate of 80 hits 81
				// times in 100, and a crit rate of 0 still crits 1 time in 100. A crit doubles
				// attack before defence is subtracted: attack 500 against Def 100 with Lv_Def 1
				// deals 900, while a normal hit deals 400. Every result is at least 1.
				int Hit_roll = Random.Range(0,100);
				switch(Game.Player_HitType)
				{
				case 1:
					if(Hit_roll <= Game.Player_Hitrate_temp)
					{
						int Crit_roll = Random.Range(0,100);
						if(Crit_roll <= Game.Player_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Player_Atk*2-Def)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Crit,BeHit_Num.ToString(),transform.position);
						}
						if(Crit_roll > Game.Player_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Player_Atk-Def)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Damage,BeHit_Num.ToString(),transform.position);
						}
						if(Hitting == false)
						{Npc_An.Play("BeHit");}
						Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
					}
					else
					{
						Game_DamageValue.DamageValue_on(DamageValueType.Fly,Game.Miss_text,transform.position);
					}
					break;
				// HitType 2 uses magic attack against Mdef, with the same rolls.
				case 2:
					if(Hit_roll <= Game.Player_Hitrate_temp)
					{
						int Crit_roll = Random.Range(0,100);
						if(Crit_roll <= Game.Player_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Player_Matk*2-Mdef)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Crit,BeHit_Num.ToString(),transform.position);
						}
						if(Crit_roll > Game.Player_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Player_Matk-Mdef)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Damage,BeHit_Num.ToString(),transform.position);
						}
						if(Hitting == false)
						{Npc_An.Play("BeHit");}
						Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
					}
					else
					{
						Game_DamageValue.DamageValue_on(DamageValueType.Fly,Game.Miss_text,transform.position);
					}
					break;
				}
			}
			// Warrior hits repeat the player logic using the warrior's stats and rates.
			if(other.CompareTag("Warrior_Hit"))
			{
				int Hit_roll = Random.Range(0,100);
				switch(Game.Warrior_HitType)
				{
				case 1:
					if(Hit_roll <= Game.Warrior_Hitrate_temp)
					{
						int Crit_roll = Random.Range(0,100);
						if(Crit_roll <= Game.Warrior_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Warrior_Atk*2-Def)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Crit,BeHit_Num.ToString(),transform.position);
						}
						if(Crit_roll > Game.Warrior_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Warrior_Atk-Def)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Damage,BeHit_Num.ToString(),transform.position);
						}

						if(Hitting == false)
						{Npc_An.Play("BeHit");}
						Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
					}
					else
					{
						Game_DamageValue.DamageValue_on(DamageValueType.Fly,Game.Miss_text,transform.position);
					}
					break;
				case 2:
					if(Hit_roll <= Game.Warrior_Hitrate_temp)
					{
						int Crit_roll = Random.Range(0,100);
						if(Crit_roll <= Game.Warrior_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Warrior_Matk*2-Mdef)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Crit,BeHit_Num.ToString(),transform.position);
						}
						if(Crit_roll > Game.Warrior_Crit_temp)
						{
							BeHit_Num = (long)Mathf.Clamp((Game.Warrior_Matk-Mdef)*Lv_Def,1,Game.ValueMax);
							Hp = (long)Mathf.Clamp(Hp-BeHit_Num,0,Hp_Max);
							Game_DamageValue.DamageValue_on(DamageValueType.Damage,BeHit_Num.ToString(),transform.position);
						}
						if(Hitting == false)
						{Npc_An.Play("BeHit");}						
						Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
					}
					else
					{
						Game_DamageValue.DamageValue_on(DamageValueType.Fly,Game.Miss_text,transform.position);
					}
					break;
				}
			}
			// Re-applying an active effect restarts its 5 second lifetime but keeps its tick
			// timer, so the next tick is not delayed.
			if(other.CompareTag("Warrior_Hit_buff"))
			{
				switch(Game.Warrior_Hit_buff)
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
			if(other.CompareTag("Npc_HpUp"))
			{
				Buff_temp = Random.Range(0,1000);
				// The heal is Npc_HpUp/100 times a factor from 0.7 to 1.699. For example, Npc_HpUp
				// 1000 heals between 7 and 16, with at least 1. Hp stays within Hp_Max.
				long Hp_Up=(long)Mathf.Clamp(Game.Npc_HpUp/100f*(0.7f+Buff_temp/1000f),1,Game.ValueMax);
				Hp = (long)Mathf.Clamp(Hp + Hp_Up, 0, Hp_Max);
				Game_DamageValue.DamageValue_on(DamageValueType.AddHp,Hp_Up.ToString(),transform.position);
			}
		}
	}
}

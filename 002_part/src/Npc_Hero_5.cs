/*
 * Drives one spawned enemy hero. Start rolls its level and star tier, derives its max health and
 * kill rewards from them, and colors its name tag by tier. Each frame, LateUpdate rebuilds attack
 * and defense from the base stats, world and halo bonuses and the current debuff multipliers, and
 * copies health into the UI_fire slot chosen by the Npc_HitID component. While the enemy is alive,
 * LateUpdate also runs the attack cooldown, target choice and timed debuffs. OnTriggerEnter2D
 * applies incoming player and warrior hits, debuffs and heals to Hp; LateUpdate then checks Hp for
 * death, pays rewards and calls Destroy_thisObj, which clears the slot flag that LateUpdate keeps
 * setting while the enemy lives.
 */
using UnityEngine;  

public class Npc_Hero_5 : MonoBehaviour {
	
	/// <summary>
	/// Slot number 1 to 5, read each frame from Npc_HitID; it picks which UI_fire and
	/// Game.Npc_N_Csys_on fields this enemy writes.
	/// </summary>
	private int HitID;
	private string Name;
	private string Icon;
	
	private string Say_1 = "";
	private string Say_2 = "";
	private string Say_3 = "";
	private string Say_4 = "";
	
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
	
	/// <summary>
	/// Template that is given a tag, damage type, value and effect ID just before each attack and
	/// then cloned at the target position.
	/// </summary>
	public GameObject Hit_obj;
	private int Effect_obj_ID;
	
	public GameObject Say_Hit_obj;
	public GameObject Say_BeHit_obj;
	
	private int Lv;
	private int Slv;
	/// <summary>
	/// Raw roll from Start that is bucketed into Slv 1 to 4.
	/// </summary>
	private int SLv_temp;
	
	private long Hp;
	private long Hp_Max;
	/// <summary>
	/// Per-level base stats; each derived stat scales as base × Lv × Slv², so moving from tier 1 to
	/// tier 2 quadruples it.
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
	
	private bool Dead = false;
	public GameObject Effect_blood;
	
	private int Exp;
	private int Gold;
	private int Soul;
	
	/// <summary>
	/// Counts seconds toward HitCD; an attack fires when it reaches HitCD.
	/// </summary>
	private float HitCD_temp;
	private float HitCD;
	
	private int Skill_Type;
	private int Hit_temp;
	private int Skill_temp;
	/// <summary>
	/// World position of the chosen target; hit effects and the damage object spawn there.
	/// </summary>
	private Vector3 Tag_v3;
	
	private int HitOrBuff;
	private int Buff_temp;
	/// <summary>
	/// True for 0.5 s after an attack starts; incoming hits skip the BeHit animation during that
	/// window so the attack animation keeps playing.
	/// </summary>
	private bool Hitting = false;
	private float Hittimer;
	
	private int Crit;
	private int Hitrate;
				
	private long BeHit_Num;
	
	/// <summary>
	/// Multiplier applied to incoming damage after defense has been subtracted.
	/// </summary>
	private float Lv_Def;
	
	private int GetArtifact_Temp;
	private int GetItems_Temp;
	
	/// <summary>
	/// Flags set by Warrior_Hit_buff triggers; LateUpdate handles the numbered debuff behind each
	/// one.
	/// </summary>
	private bool buff_1_on = false;
	private bool buff_2_on = false;
	private bool buff_3_on = false;
	private bool buff_4_on = false;
	private bool buff_5_on = false;
	private bool buff_6_on = false;
	
	private bool Frozen_on = false;
	
	private bool DefDown_on = false;
	/// <summary>
	/// Either 1 or 0.5, applied to Def and Mdef; it is set at the end of LateUpdate and used in the
	/// next frame's stat calculation.
	/// </summary>
	private float DefDown_temp;
	
	private bool AtkDown_on = false;
	private float AtkDown_temp;
	
	/// <summary>
	/// timer1 measures each debuff's 5 s lifetime and is reset when the debuff is reapplied; timer2
	/// paces the once-per-second effect or damage tick.
	/// </summary>
	private float buff_1_timer1 = 0f;
	private float buff_2_timer1 = 0f;
	private float buff_3_timer1 = 0f;
	private float buff_5_timer1 = 0f;
	private float buff_6_timer1 = 0f;
		
	private float buff_1_timer2 = 0f;
	private float buff_2_timer2 = 0f;
	private float buff_3_timer2 = 0f;
	private float buff_5_timer2 = 0f;
	private float buff_6_timer2 = 0f;

	void Start () {
		
		// The integer Random.Range excludes its max, so Lv lands in [Npc_LvMin, Npc_LvMax - 1]
		// before the clamp to 1..100.
		Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin,Game.Npc_LvMax),1,100);
		SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin,Game.Npc_SlvMax),1,100);
		
		Name = "女武神";
		Icon = "icon_Valkyrie";
		Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "天界的战力巅峰";
		Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "接招吧！嘿呀！";
		Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "看到你的破绽了！";
		Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "果然是不同凡响！";
	
		Hp_temp = 1880;
		Atk_temp = 108;
		Matk_temp = 24;
		Def_temp = 56;
		Mdef_temp = 16;
		Hitrate = 70;
		Crit = 50;
		
		Skill_Type = 1;
		Effect_obj_ID = 2;
		
		HitCD = 4.0f;
		
		// Buckets the roll into tiers: 1..67 gives 1, 68..87 gives 2, 88..97 gives 3 and 98..100
		// gives 4. For example, a roll of 90 gives Slv 3, a yellow name and the "Slv2" animation.
		if(SLv_temp <= 67)
		{
		Slv = 1;
		}
		if(SLv_temp > 67 && SLv_temp <= 87)
		{
		Slv = 2;
		}
		if(SLv_temp > 87 && SLv_temp <= 97)
		{
		Slv = 3;
		}
		if(SLv_temp > 97)
		{
		Slv = 4;
		}
		
		switch(Slv)
		{
			
		case 1:
		Name_Text.GetComponent<TextMesh>().color = new Color(1f,1f,1f);
		Slv_An.Play("Slv0");
		break;
		
		case 2:
		Name_Text.GetComponent<TextMesh>().color = new Color(0f,0.4f,1f);
		Slv_An.Play("Slv1");
		break;
		
		case 3:
		Name_Text.GetComponent<TextMesh>().color = new Color(1f,1f,0f);
		Slv_An.Play("Slv2");
		break;
		
		case 4:
		Name_Text.GetComponent<TextMesh>().color = new Color(1f,0f,0f);
		Slv_An.Play("Slv3");
		break;
		
		}
		
		Name_Text.GetComponent<TextMesh>().text = "Lv." + Lv + " " + Name;
		
		// Example with Lv 10, Slv 2, power-up factor 1 and no halo or artifact: 200 + 1880 × 10 ×
		// 2 × 2 = 75400 max HP. The clamp keeps it at least 1.
		Hp_Max = (long)Mathf.Clamp((long)(200 + Hp_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_HpUp - Game_Artifact.Artifact_NpcHpDown),1f,(float)Game.ValueMax);
		
		Lv_Def = 1f - (50*Lv/(50*Lv + Game.Lv_Def_Rate));
		
		Hp = Hp_Max;
		
		// Rewards grow with world number, level and tier. With World_Num 0, Lv 10 and Slv 2, this
		// gives Exp 10 + 150 × 20 = 3010, Gold 5 + 50 × 1 × 2 = 105 and Soul 1 + (int)0.2 = 1.
		Exp = 10 + (150 + Game.World_Num * 3) * Lv * Slv;
		Gold = 5 + (int)((50 + Game.World_Num * 3) * (Lv/10f) * Slv);
		Soul = 1 + (int)(Lv * Slv /100f);
		
		// The cooldown starts at a random value in [-HitCD, HitCD], so the first attack comes
		// after 0 to 8 s and enemies spawned together don't all strike at once.
		HitCD_temp = Random.Range(HitCD*-1000,HitCD*1000)/1000f;
		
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
	/// Clears the Csys_on flag for this enemy's slot, then destroys the object after the given
	/// seconds; a HitID outside 1..5 clears no flag.
	/// </summary>
	void Destroy_thisObj (int timer)
	{
		HitID = gameObject.GetComponent<Npc_HitID>().HitID;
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
	
	void LateUpdate ()
	{
		
		
		
		HitID = gameObject.GetComponent<Npc_HitID>().HitID;
		
		Hp = (long)Mathf.Clamp((float)Hp,0f,(float)Game.ValueMax);
		
		// Stats are rebuilt every frame so halo, artifact and debuff changes apply at once.
		// AtkDown_temp holds the value set at the end of the previous frame; during the first pass
		// it is still 0, and the clamp turns the result into 1.
		Atk = (long)Mathf.Clamp((long)((15 + Atk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown)*AtkDown_temp),1f,(float)Game.ValueMax);
		
		Matk = (long)Mathf.Clamp((long)((15 + Matk_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown)*AtkDown_temp),1f,(float)Game.ValueMax);
		
		// Def and Mdef use the same scaling with base 3 and the DefDown multiplier; for example,
		// Lv 10, Slv 2, factor 1 and no bonus give 3 + 56 × 40 = 2243.
		Def = Mathf.Clamp((int)((3 + Def_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown)*DefDown_temp),1,999999999);
		
		Mdef = Mathf.Clamp((int)((3 + Mdef_temp * Lv * Slv * Slv * Game.Npc_PowerUp_World + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown)*DefDown_temp),1,999999999);
		
		// Scenes 0, 8 and 9 remove the enemy at once and skip the rest of the frame.
		if(Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9)
		{
		Destroy_thisObj(0);
		return;
		}
		
		// Dead latches, so the rewards, death line and artifact roll happen only once; the object
		// lingers 2 s for the Dead animation.
		if(Hp <= 0 && Dead == false)
		{
		Dead = true;
		UI_say.Say(Say_4);
		Instantiate(Effect_blood,transform.position,Quaternion.identity);
		Npc_An.Play("Dead");
		Destroy(gameObject,2f);
		Game.GetExp(Exp);
		Game.GetGold(Gold);
		Game.GetSoul(Soul);
		Game.GetHeroSoul(Slv);
		
		// An artifact drops only on a roll of 0, which is a 1 in (1000 + Rate/2) chance.
		GetArtifact_Temp = Random.Range(0,1000 + Game_Artifact.Rate/2);
		
		if(GetArtifact_Temp == 0)
		{
		// The artifact ID is a random multiple of 10 from 0 to 170 plus the world number held to
		// 5..10; for example, a roll of 3 in world 7 gives 37.
		Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0,18) * 10 + Mathf.Clamp(Game.World_Num,5,10),1,180));
		}
		
		Destroy_thisObj(2);
		
		}
		
		
		
		
		
		
		
		// Runs even after death, so the bar and UI slot keep showing the final 0 HP until the
		// object is gone.
		Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp/(float)Hp_Max,0f,1f),1f,1f);	
		
		switch(HitID)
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
		
		
		
		
		
		
		
		
		
		
		if(Dead==false)
		{
		
		
		
		// Set again on every living frame; Destroy_thisObj is what turns it off.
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
		
		
		
		
		
		
		
		
		HitCD_temp+=Time.deltaTime;
		// No attack happens while Game.Dead_on is set or while frozen, though the cooldown keeps
		// counting.
		if(HitCD_temp >= HitCD && Game.Dead_on == false && Frozen_on == false)
		{
		
		Hitting = true;
		
		// The next cooldown starts part-way, at 0 to about 2/3 of HitCD, so the following attack
		// comes roughly 1.3 to 4 s later.
		HitCD_temp = (Random.Range(0,1000)/1500f)*HitCD;
		Instantiate(Say_Hit_obj,transform.position,Quaternion.identity);
		
		int say_num;
		// Values 0..10 out of 0..99 give an 11% chance to talk. The 4-way roll then picks Say_1 or
		// Say_2 a quarter of the time each, and Say_3 half the time.
		say_num = Random.Range(0,100);
		if(say_num <= 10)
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
		
		// These shared fields pass this enemy's hit and crit chances to whatever resolves the
		// spawned Hit_obj.
		Game.Npc_Hitrate_temp = Hitrate;
		Game.Npc_Crit_temp = Crit;
		
		// In scene 1 the target is Player_1 unless a warrior is present. With a warrior,
		// WarriorNum 0 forces Player_2; otherwise the target is a 50/50 pick between the warrior
		// and Player_2. Every other scene targets FB_1_6_Warrior_Csys.
		switch(Game.Scene_Num)
		{
		
		case 1:
		if(Game.Warrior_on==false)
		{
		Tag_v3 = Game.FB_0_Player_1_Csys;
		}
		
		if(Game.Warrior_on==true)
		{
			if(Game.WarriorNum != 0)
			{
			Hit_temp = Random.Range(0,2);
			}
			
			if(Game.WarriorNum == 0)
			{
			Hit_temp = 1;
			}
			
			if(Hit_temp <= 0)
			{
			Tag_v3 = Game.FB_0_Warrior_Csys;
			}
			if(Hit_temp != 0)
			{
			Tag_v3 = Game.FB_0_Player_2_Csys;
			}
			
		}
		
		break;
		
		default:
		Tag_v3 = Game.FB_1_6_Warrior_Csys;
		break;
		}
		
		
		
		// The template is configured before cloning, so the copy spawned below carries this
		// attack's tag, type, value and effect ID.
		Hit_obj.tag = Game.Npc_HitTag;
		Hit_obj.GetComponent<Hit_obj>().Type = Skill_Type;
		
		
		// An even split between the normal strike (Atk) and the heavy strike (3 × Atk). The heavy
		// strike spawns Hit_effect2 at that object's own position rather than at the target.
		Skill_temp = Random.Range(0,2);
		
		switch(Skill_temp)
		{
		
		
		case 0:
		Hit_obj.GetComponent<Hit_obj>().Value = Atk;
		Npc_An.Play("Hit1");
		Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
		Instantiate(Hit_Fire_obj1 , Hitdian1.transform.position, Hitdian1.transform.rotation);
		Instantiate(Hit_effect1,Tag_v3,Quaternion.identity);
		Instantiate(Hit_obj,Tag_v3,Quaternion.identity);
		break;
		
		default:
		Hit_obj.GetComponent<Hit_obj>().Value = Atk * 3;
		Npc_An.Play("Hit2");
		Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID = Effect_obj_ID;
		Instantiate(Hit_Fire_obj1 , Hitdian1.transform.position, Hitdian1.transform.rotation);
		Instantiate(Hit_effect2,Hit_effect2.transform.position,Quaternion.identity);
		Instantiate(Hit_obj,Tag_v3,Quaternion.identity);
		break;
		
		}
		
		}
		
		
		// Ends the attack window 0.5 s after it opened.
		if(Hitting == true)
		{
		Hittimer+=Time.deltaTime;
		if(Hittimer >= 0.5)
		{
		Hitting = false;
		Hittimer = 0f;
		}
		}
		
		
		
		
		
		
		
		
		
			
		// Debuff 1 freezes the enemy for 5 s, which blocks attacks, and plays effect 1 once a
		// second.
		if(buff_1_on == true)
		{
		
		Frozen_on = true;
		
		buff_1_timer1+=Time.deltaTime;
		
		if(buff_1_timer1 >= 5f)
		{
		buff_1_timer1 = 0f;
		buff_1_on = false;
		
		Frozen_on = false;
		}
		
		buff_1_timer2+=Time.deltaTime;
		
		if(buff_1_timer2 >= 1f)
		{
		buff_1_timer2 = 0f;
		Game_Effect.Effect_on(1,transform.position);
		}
		
		}
		
		
		
		
		
		
		
		
		// Debuff 2 removes Hp_Max/50 every second for 5 s; with 75400 max HP that is 1508 per
		// tick.
		if(buff_2_on == true)
		{
		buff_2_timer1+=Time.deltaTime;
		
		if(buff_2_timer1 >= 5f)
		{
		buff_2_timer1 = 0f;
		buff_2_on = false;
		}
		
		buff_2_timer2+=Time.deltaTime;
		
		if(buff_2_timer2 >= 1f)
		{
		Hp = (long)Mathf.Clamp(Hp-Hp_Max/50f,0f,(float)Hp_Max);
		Game_DamageValue.DamageValue_on(0,""+Hp_Max/50f,transform.position);
		buff_2_timer2 = 0f;
		Game_Effect.Effect_on(2,transform.position);
		}

		}
		
		
		
		
		
		
		
		// Debuff 3 works the same way at Hp_Max/40, for example 1885 per tick on 75400 max HP.
		if(buff_3_on == true)
		{
		buff_3_timer1+=Time.deltaTime;
		
		if(buff_3_timer1 >= 5f)
		{
		buff_3_timer1 = 0f;
		buff_3_on = false;
		}
		
		buff_3_timer2+=Time.deltaTime;
		
		if(buff_3_timer2 >= 1f)
		{
		Hp = (long)Mathf.Clamp(Hp - Hp_Max/40f,0f,(float)Hp_Max);
		Game_DamageValue.DamageValue_on(0,""+Hp_Max/40f,transform.position);
		buff_3_timer2 = 0f;
		Game_Effect.Effect_on(3,transform.position);
		}

		}
		
		
		
		
		
		
		
		// Debuff 4 only plays its effect, then clears itself in the same frame.
		if(buff_4_on == true)
		{
		Game_Effect.Effect_on(4,transform.position);
		buff_4_on = false;
		}
		
		
		
		
		
		
		
		
		
		
		// Debuff 5 halves Def and Mdef for 5 s through DefDown_temp.
		if(buff_5_on == true)
		{
		
		DefDown_on = true;
		
		buff_5_timer1+=Time.deltaTime;
		
		if(buff_5_timer1 >= 5f)
		{
		buff_5_timer1 = 0f;
		buff_5_on = false;
		DefDown_on = false;
		}
		
		buff_5_timer2+=Time.deltaTime;
		
		if(buff_5_timer2 >= 1f)
		{
		buff_5_timer2 = 0f;
		Game_Effect.Effect_on(5,transform.position);
		}
		
		}
		
		

		
		
		
		// Debuff 6 halves Atk and Matk for 5 s through AtkDown_temp.
		if(buff_6_on == true)
		{
		AtkDown_on = true;
		
		buff_6_timer1+=Time.deltaTime;
		
		if(buff_6_timer1 >= 5f)
		{
		buff_6_timer1 = 0f;
		buff_6_on = false;
		AtkDown_on = false;
		}
		
		buff_6_timer2+=Time.deltaTime;
		
		if(buff_6_timer2 >= 1f)
		{
		buff_6_timer2 = 0f;
		Game_Effect.Effect_on(6,transform.position);
		}
		
		}
				
		
		
		
		
		
		
		
		// Set last, so the halved or restored values take effect in the next frame's stat lines.
		if(DefDown_on == true)
		{
		DefDown_temp = 0.5f;
		}
		if(DefDown_on == false)
		{
		DefDown_temp = 1f;
		}
		
		
		
		
		
		
		if(AtkDown_on == true)
		{
		AtkDown_temp = 0.5f;
		}
		if(AtkDown_on == false)
		{
		AtkDown_temp = 1f;
		}
		
		
		
		
		
		
		}
		
	}
	
	
	
	/// <summary>
	/// Applies hits, debuffs and heals only while the enemy is alive. The damage popup kind is 0
	/// for normal hits, 1 for crits, 2 for misses and 3 for heals.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(Dead==false)
		{
		
		
		if(other.CompareTag("Player_Hit"))
		{
			int Hit_num;
			
			// A hit lands if a 0..99 roll is at most the attacker's hit rate, and a second roll at
			// most the crit rate makes it a crit. HitType 1 uses Atk against Def, 2 uses Matk
			// against Mdef, and any other type does nothing.
			Hit_num = Random.Range(0,100);
			
			switch(Game.Player_HitType)
			{
			case 1:
			if(Hit_num <= Game.Player_Hitrate_temp)
			{
			
			int Crit_temp;
			Crit_temp = Random.Range(0,100);
			
			if(Crit_temp <= Game.Player_Crit_temp)
			{
			// A crit doubles attack before defense is subtracted; Lv_Def then scales the result,
			// which is at least 1. For example, Atk 5000 against Def 2243 with Lv_Def 1 gives 7757
			// on a crit or 2757 on a normal hit.
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk * 2 - Def) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(1,""+BeHit_Num,transform.position);
			}
			
			
			
			
			if(Crit_temp > Game.Player_Crit_temp)
			{
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Atk - Def) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(0,""+BeHit_Num,transform.position);
			}
			
			
			
			
			
			if(Hitting ==false)
			{
			Npc_An.Play("BeHit");
			}
			
			Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
			
			}
			
			
			
			if(Hit_num > Game.Player_Hitrate_temp)
			{
			Game_DamageValue.DamageValue_on(2,Game.Miss_text,transform.position);
			}
			
			break;
			
			
			case 2:
			if(Hit_num <= Game.Player_Hitrate_temp)
			{
			int Crit_temp;
			Crit_temp = Random.Range(0,100);
			
			if(Crit_temp <= Game.Player_Crit_temp)
			{
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk * 2 - Mdef) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(1,""+BeHit_Num,transform.position);
			}
			
			if(Crit_temp > Game.Player_Crit_temp)
			{
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Player_Matk - Mdef) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(0,""+BeHit_Num,transform.position);
			}
			
			if(Hitting ==false)
			{
			Npc_An.Play("BeHit");
			}
			
			Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
			
			}
			
			if(Hit_num > Game.Player_Hitrate_temp)
			{
			Game_DamageValue.DamageValue_on(2,Game.Miss_text,transform.position);
			}
			
			break;
			
			}
		}
		
		
		
		
		// Warrior hits follow the same rules, using the Warrior_ stats from Game.
		if(other.CompareTag("Warrior_Hit"))
		{
			int Hit_num;
			
			Hit_num = Random.Range(0,100);
			
			switch(Game.Warrior_HitType)
			{
			case 1:
			if(Hit_num <= Game.Warrior_Hitrate_temp)
			{
			
			int Crit_temp;
			Crit_temp = Random.Range(0,100);
			
			if(Crit_temp <= Game.Warrior_Crit_temp)
			{
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk * 2 - Def) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(1,""+BeHit_Num,transform.position);
			}
			
			if(Crit_temp > Game.Warrior_Crit_temp)
			{
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Atk - Def) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(0,""+BeHit_Num,transform.position);
			}
			
			if(Hitting ==false)
			{
			Npc_An.Play("BeHit");
			}
			
			Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
			
			}
			
			if(Hit_num > Game.Warrior_Hitrate_temp)
			{
			Game_DamageValue.DamageValue_on(2,Game.Miss_text,transform.position);
			}
			
			break;
			
			
			case 2:
			if(Hit_num <= Game.Warrior_Hitrate_temp)
			{
			int Crit_temp;
			Crit_temp = Random.Range(0,100);
			
			if(Crit_temp <= Game.Warrior_Crit_temp)
			{
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk * 2 - Mdef) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(1,""+BeHit_Num,transform.position);
			}
			
			if(Crit_temp > Game.Warrior_Crit_temp)
			{
			BeHit_Num = (long)Mathf.Clamp((long)((Game.Warrior_Matk - Mdef) * Lv_Def),1f,(float)Game.ValueMax);
			Hp = (long)Mathf.Clamp((long)(Hp - BeHit_Num),0f,(float)Hp_Max);
			Game_DamageValue.DamageValue_on(0,""+BeHit_Num,transform.position);
			}
			
			if(Hitting ==false)
			{
			Npc_An.Play("BeHit");
			}
			
			Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);
			
			}
			
			if(Hit_num > Game.Warrior_Hitrate_temp)
			{
			Game_DamageValue.DamageValue_on(2,Game.Miss_text,transform.position);
			}

			break;
			
			}
		}
		
		
		
		

		
		
		if(other.CompareTag("Warrior_Hit_buff"))
		{
		
		// Reapplying a debuff restarts its 5 s lifetime but not its tick timer.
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
		// Heals Npc_HpUp/100 scaled by a random 0.7 to 1.699, with a minimum of 1 and a cap at
		// Hp_Max; for example, Npc_HpUp 10000 and a roll of 300 heal 100. The popup repeats the
		// formula with the same roll, so it shows the pre-cap amount.
		Hp = (long)Mathf.Clamp((long)(Hp + Mathf.Clamp((int)(Game.Npc_HpUp/100f * (0.7f + Buff_temp/1000f)),1,999999999)),0f,(float)Hp_Max);
		Game_DamageValue.DamageValue_on(3,""+Mathf.Clamp((int)(Game.Npc_HpUp/100f * (0.7f + Buff_temp/1000f)),1,999999999),transform.position);
		}
		
		}

	}

}

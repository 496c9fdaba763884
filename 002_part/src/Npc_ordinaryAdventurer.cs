/*
 * Runs one hostile adventurer NPC. Start rolls its level and rarity tier from the Game ranges,
 * takes stats and dialogue from the inspector-set Adventurer_ID, and may add a random halo bonus
 * to shared Game totals. LateUpdate then rebuilds its attack and defence every frame from those
 * totals, artifacts and debuffs. It also handles death rewards or despawn, publishes HP and name
 * to UI_fire for its HitID slot, fires timed attacks by spawning Hit_obj copies, and ticks status
 * effects. OnTriggerEnter2D applies hits, warrior debuffs and heals, and Destroy_thisObj clears
 * the slot flag and takes the halo bonus back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Npc_ordinaryAdventurer : MonoBehaviour
{
	/// <summary>
	/// Say_1 to Say_3 are spoken at random when attacking and Say_4 on death; each is prefixed with
	/// the colour-tagged Name.
	/// </summary>
	private string Say_1 = string.Empty;
	private string Say_2 = string.Empty;
	private string Say_3 = string.Empty;
	private string Say_4 = string.Empty;
	private int HitID;
	/// <summary>
	/// Set in the inspector; Start knows only 1 to 4 and destroys the object for any other value.
	/// </summary>
	public int Adventurer_ID;
	private int Npc_ID;
	private string Name;
	private string Icon;
	public Animator Npc_An;
	public Animator Slv_An;
	public GameObject Name_Text;
	public GameObject Hp_Bar;
	public GameObject Hitdian;
	public GameObject Hit_Fire_obj;
	public GameObject Hit_obj;
	private int Effect_obj_ID;
	public GameObject Say_Hit_obj;
	public GameObject Say_BeHit_obj;
	private int Lv;
	private int Slv;
	/// <summary>
	/// SLv_temp is the raw 1..100 roll and Slv the tier from 1 to 4 derived from it; Slv multiplies
	/// almost every stat and reward, often squared or cubed.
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
	/// HitCD_temp counts up toward HitCD; an attack fires when it reaches HitCD.
	/// </summary>
	private float HitCD_temp;
	private float HitCD;
	private int Skill_Type;
	private int Hit_temp;
	private Vector3 Tag_v3;
	private int HitOrBuff;
	private int Buff_temp;
	private bool Hitting;
	private float Hittimer;
	private int Crit;
	private int Hitrate;
	private long BeHit_Num;
	/// <summary>
	/// Multiplier applied to every incoming hit after defence is subtracted, computed once in Start
	/// from Lv.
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
	/// DefDown_temp and AtkDown_temp are stat multipliers, either 1 or 0.5, rewritten at the end of
	/// each living LateUpdate.
	/// </summary>
	private float DefDown_temp;
	private bool AtkDown_on;
	private float AtkDown_temp;
	/// <summary>
	/// Halo_NpcBuff_temp chooses which shared bonus this NPC added, and Halo_NpcBuff_Up is the
	/// exact amount, so the same amount can be subtracted later.
	/// </summary>
	private int Halo_NpcBuff_temp;
	private int Halo_NpcBuff_Up;
	/// <summary>
	/// Only indices 1 to 5 are used, one per halo kind; index 0 is never touched here.
	/// </summary>
	public GameObject[] Halo_NpcBuff_obj;
	
	/// <summary>
	/// Rolls level and tier, loads per-type base stats and lines, applies a possible halo, then
	/// derives max HP, rewards and the first attack delay. The halo must be added before Hp_Max is
	/// computed, because Hp_Max reads Game.Halo_NpcBuff_HpUp.
	/// </summary>
	private void Start()
	{
		// Whatever the Game range gives, the level is clamped to 1..100.
		Lv = Mathf.Clamp(Random.Range(Game.Npc_LvMin, Game.Npc_LvMax), 1, 100);
		SLv_temp = Mathf.Clamp(Random.Range(Game.Npc_SlvMin, Game.Npc_SlvMax), 1, 100);
		// The int overload of Random.Range excludes its upper bound, so Npc_ID is always 0 and
		// each adventurer type gets its case 0 name and lines.
		Npc_ID = Random.Range(0, 1); 
		switch (Adventurer_ID) {
			case 1:
				Icon = "icon_ordinaryAdventurerBoy";
				// Base stats grow linearly with World_Num; for example, World_Num 2 gives Hp_temp
				// 60 + 16 = 76 and Atk_temp 10.
				Hp_temp = 60 + Game.World_Num * 8;
				Atk_temp = 8 + Game.World_Num;
				Matk_temp = 2 + Game.World_Num;
				Def_temp = 3 + Game.World_Num;
				Mdef_temp = 1 + Game.World_Num;
				Hitrate = 80;
				Crit = 50;
				// Skill_Type 1 makes attacks carry Atk and Skill_Type 2 makes them carry Matk; see
				// the hit setup in LateUpdate.
				Skill_Type = 1;
				Effect_obj_ID = 2;
				HitCD = 3f;
				switch (Npc_ID) {
					case 0:
						Name = "剑士卡洛";
						Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "公会的新任务好难啊..";
						Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "刀魂之阵！";
						Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "刀斩肉身，心斩灵魂！";
						Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "等我成为高级冒险家再来..挑战你";
						break;
					default:
						// Halo_NpcBuff_temp is still 0 here, so the Destroy_Halo_NpcBuff call
						// inside removes no bonus.
						Destroy_thisObj(0);
						break;
				}
				break;
			case 2:
				Icon = "icon_ordinaryAdventurerGirl";
				Hp_temp = 50 + Game.World_Num * 7;
				Atk_temp = 9 + Game.World_Num;
				Matk_temp = 2 + Game.World_Num;
				Def_temp = 3 + Game.World_Num;
				Mdef_temp = 1 + Game.World_Num;
				Hitrate = 80;
				Crit = 50;
				Skill_Type = 1;
				Effect_obj_ID = 2;
				HitCD = 3f;
				switch (Npc_ID) {
					case 0:
						Name = "剑士莉莎";
						Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "应该是很强的对手呢！";
						Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "恶即斩！";
						Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "等等，等一下..";
						Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "忘记上Buff了..";
						break;
					default:
						Destroy_thisObj(0);
						break;
				}
				break;
			case 3:
				Icon = "icon_ordinaryAdventurerMagicBoy";
				Hp_temp = 50 + Game.World_Num * 8;
				Atk_temp = 2 + Game.World_Num;
				Matk_temp = 8 + Game.World_Num;
				Def_temp = 1 + Game.World_Num;
				Mdef_temp = 3 + Game.World_Num;
				Hitrate = 80;
				Crit = 50;
				Skill_Type = 2;
				Effect_obj_ID = 4;
				HitCD = 4f;
				switch (Npc_ID) {
					case 0:
						Name = "迪奇尔";
						Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "那群只会挥武器的蠢货！";
						Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "魔法的力量永远让人惊奇";
						Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "其实我只会一招……";
						Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "啊……啊！！";
						break;
					default:
						Destroy_thisObj(0);
						break;
				}
				break;
			case 4:
				Icon = "icon_ordinaryAdventurerMagicGirl";
				Hp_temp = 40 + Game.World_Num * 6;
				Atk_temp = 2 + Game.World_Num;
				Matk_temp = 9 + Game.World_Num;
				Def_temp = 1 + Game.World_Num;
				Mdef_temp = 4 + Game.World_Num;
				Hitrate = 80;
				Crit = 50;
				Skill_Type = 2;
				Effect_obj_ID = 4;
				HitCD = 4f;
				switch (Npc_ID) {
					case 0:
						Name = "路易斯";
						Say_1 = Game.Color_White + Name + "：" + Game.Color_Grey + "麻烦，太讨厌了";
						Say_2 = Game.Color_White + Name + "：" + Game.Color_Grey + "把魔力集中在手上……";
						Say_3 = Game.Color_White + Name + "：" + Game.Color_Grey + "嘿呀~";
						Say_4 = Game.Color_White + Name + "：" + Game.Color_Grey + "还得继续磨炼呢……";
						break;
					default:
						Destroy_thisObj(0);
						break;
				}
				break;
			default:
				Destroy_thisObj(0);
				break;		
		}
		// Tier bands: 1..67 gives Slv 1, 68..87 gives 2, 88..97 gives 3 and 98..100 gives 4. A
		// roll of 90 therefore gives tier 3 and a yellow name.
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
		switch (Slv) {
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
		
		//覆盖状态
		Halo_NpcBuff_obj[1].SetActive(false);	
		Halo_NpcBuff_obj[2].SetActive(false);	
		Halo_NpcBuff_obj[3].SetActive(false);	
		Halo_NpcBuff_obj[4].SetActive(false);	
		Halo_NpcBuff_obj[5].SetActive(false);	
		// Values 0..9 are possible; only 1 to 5 grant a halo, so half of all spawns get none.
		Halo_NpcBuff_temp = Random.Range(0, 10);
		switch (Halo_NpcBuff_temp) {
			case 1:
				// HP halo scales with the cube of Slv, the others with its square; for example, Lv
				// 10, Slv 2 and Npc_PowerUp_World 1 give 10*8*53 = 4240.
				Halo_NpcBuff_Up = Lv * Slv * Slv * Slv * (int)	(50 + 3 * (Game.Npc_PowerUp_World));
				// These Game totals are shared, and this class's own stat formulas read them too,
				// so the bonus also lifts this NPC.
				Game.Halo_NpcBuff_HpUp += Halo_NpcBuff_Up;
				Game_DamageValue.DamageValue_on(1, "生命之息！", this.transform.position);
				UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "生命之息！");
				UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "生命值");
				Halo_NpcBuff_obj[1].SetActive(true);
			break;
			case 2:
				Halo_NpcBuff_Up = Lv * Slv * Slv * (int)	(10 + (Game.Npc_PowerUp_World));
				Game.Halo_NpcBuff_AtkUp += Halo_NpcBuff_Up;
				Game_DamageValue.DamageValue_on(1, "战神之力", this.transform.position);
				UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "战神之力！");
				UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "物理攻击力");
				Halo_NpcBuff_obj[2].SetActive(true);
			break;
			case 3:
				Halo_NpcBuff_Up = Lv * Slv * Slv * (int) (10 + (Game.Npc_PowerUp_World));
				Game.Halo_NpcBuff_MatkUp += Halo_NpcBuff_Up;
				Game_DamageValue.DamageValue_on(1, "天使之赐", this.transform.position);
				UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "天使之赐！");
				UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "魔法攻击力");
				Halo_NpcBuff_obj[3].SetActive(true);
			break;
			case 4:
				Halo_NpcBuff_Up = Lv * Slv * Slv * (int) (10 + (Game.Npc_PowerUp_World));
				Game.Halo_NpcBuff_DefUp += Halo_NpcBuff_Up;
				Game_DamageValue.DamageValue_on(1, "圣光战盾！", this.transform.position);
				UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "圣光战盾！");
				UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "物理防御力");
				Halo_NpcBuff_obj[4].SetActive(true);
			break;
			case 5:
				Halo_NpcBuff_Up = Lv * Slv * Slv * (int) (10 + (Game.Npc_PowerUp_World));
				Game.Halo_NpcBuff_MdefUp += Halo_NpcBuff_Up;
				Game_DamageValue.DamageValue_on(1, "净化领域！", this.transform.position);
				UI_say.Say(Game.Color_White + Name + "：" + Game.Color_Red + "净化领域！");
				UI_say.Say(Game.Color_Blue + "全体勇者提升" + Halo_NpcBuff_Up + "魔法防御力");
				Halo_NpcBuff_obj[5].SetActive(true);
			break;
		}
		Name_Text.GetComponent<TextMesh>().text = "Lv."  + Lv + " " + Name;
		// Worked example: Hp_temp 76, Lv 10, Slv 1, Npc_PowerUp_World 1 and no halo or artifact
		// gives 200 + 760 = 960. It is computed only here, so later changes to the shared HP bonus
		// don't resize it.
		Hp_Max = (long)Mathf.Clamp((float)(200 + Hp_temp * Lv * Slv * Slv * (Game.Npc_PowerUp_World) + Game.Halo_NpcBuff_HpUp - Game_Artifact.Artifact_NpcHpDown), 1f, Game.ValueMax);
		Lv_Def = 1 - 50 * Lv / (50 * Lv + Game.Lv_Def_Rate);
		Hp = Hp_Max;
		// Example with World_Num 2, Lv 10 and Slv 2: Exp = 10 + 7*20 = 150, Gold = 5 +
		// (int)(5*1*2) = 15, Soul = 1 + (int)0.2 = 1.
		Exp = 10 + (5 + Game.World_Num) * Lv * Slv;
		Gold = 5 + (int) ((3 + Game.World_Num) * (Lv / 10f) * Slv);
		Soul = 1 + (int) (Lv * Slv / 100f);
		// Starts the cooldown anywhere from -HitCD to +HitCD, so with HitCD 3 the first attack
		// comes 0 to 6 seconds after spawn, staggering NPCs.
		HitCD_temp = Random.Range(HitCD * -1000, HitCD * 1000) / 1000f;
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
	/// Clears this NPC's Csys_on flag for its HitID slot, schedules destruction after timer seconds
	/// and withdraws the halo bonus. It is called on Start rejection, scene exit and death.
	/// </summary>
	private void Destroy_thisObj(int timer) {
		HitID = this.GetComponent<Npc_HitID>().HitID;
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
		Destroy(this.gameObject, timer);
		Destroy_Halo_NpcBuff();
	}
	
	/// <summary>
	/// Hides every halo object and subtracts exactly the Halo_NpcBuff_Up that Start added. Calling
	/// it a second time would subtract the bonus again.
	/// </summary>
	private void Destroy_Halo_NpcBuff() {
		Halo_NpcBuff_obj[1].SetActive(false);	
		Halo_NpcBuff_obj[2].SetActive(false);	
		Halo_NpcBuff_obj[3].SetActive(false);	
		Halo_NpcBuff_obj[4].SetActive(false);	
		Halo_NpcBuff_obj[5].SetActive(false);	
		switch (Halo_NpcBuff_temp) {
				case 1:
					Game.Halo_NpcBuff_HpUp -= Halo_NpcBuff_Up;
					UI_say.Say(Game.Color_Purple + "生命之息效果已消失");
				break;
				case 2:
					Game.Halo_NpcBuff_AtkUp -= Halo_NpcBuff_Up;
					UI_say.Say(Game.Color_Purple + "战神之力效果已消失");
				break;
				case 3:
					Game.Halo_NpcBuff_MatkUp -= Halo_NpcBuff_Up;
					UI_say.Say(Game.Color_Purple + "天使之赐效果已消失");
				break;
				case 4:
					Game.Halo_NpcBuff_DefUp -= Halo_NpcBuff_Up;
					UI_say.Say(Game.Color_Purple + "圣光战盾效果已消失");
				break;
				case 5:
					Game.Halo_NpcBuff_MdefUp -= Halo_NpcBuff_Up;
					UI_say.Say(Game.Color_Purple + "净化领域效果已消失");
				break;
		}
	}
	
	/// <summary>
	/// Per-frame driver. It recomputes the combat stats, checks for despawn or death, updates the
	/// HP bar and UI slot, and while alive it runs the attack cooldown and status-effect timers.
	/// </summary>
	void LateUpdate()
	{
		HitID = this.GetComponent<Npc_HitID>().HitID;
		Hp = (long)Mathf.Clamp(Hp, 0, Game.ValueMax);
		// Recomputed every frame so shared halo, artifact and debuff changes act at once; the
		// multipliers used here come from the end of the previous LateUpdate.
		Atk = (long)Mathf.Clamp((float)((15 + Atk_temp * Lv * Slv * Slv * (Game.Npc_PowerUp_World) + Game.Halo_NpcBuff_AtkUp - Game_Artifact.Artifact_NpcAtkDown) * AtkDown_temp), 1f, Game.ValueMax);
		Matk = (long)Mathf.Clamp((float)((15 + Matk_temp * Lv * Slv * Slv * (Game.Npc_PowerUp_World) + Game.Halo_NpcBuff_MatkUp - Game_Artifact.Artifact_NpcMatkDown) * AtkDown_temp), 1f, Game.ValueMax);
		Def = Mathf.Clamp((int)((3 + Def_temp * Lv * Slv * Slv * (Game.Npc_PowerUp_World) + Game.Halo_NpcBuff_DefUp - Game_Artifact.Artifact_NpcDefDown) * DefDown_temp), 1, 999999999);
		Mdef = Mathf.Clamp((int)((3 + Mdef_temp * Lv * Slv * Slv * (Game.Npc_PowerUp_World) + Game.Halo_NpcBuff_MdefUp - Game_Artifact.Artifact_NpcMdefDown) * DefDown_temp), 1, 999999999);
		// Scenes 0, 8 and 9 remove a living NPC at once, with no rewards and no death animation.
		if ((Game.Scene_Num == 0 || Game.Scene_Num == 8 || Game.Scene_Num == 9) && Dead == false) {
			Destroy_thisObj(0);
			return;
		}
		// Dead is set first so that this block, the scene check and all later hit triggers run
		// only once.
		if (Hp <= 0 && Dead == false) {
			Dead = true;
			UI_say.Say(Say_4);
			Instantiate(Effect_blood, this.transform.position, Quaternion.identity);
			Npc_An.Play("Dead");
			Destroy(this.gameObject, 2);
			Game.GetExp(Exp);
			Game.GetGold(Gold);
			Game.GetSoul(Soul);
			Game.GetHeroSoul(Slv);
			if (Game.Helling == false) {
				// Random.Range(int,int) excludes the maximum, so the artifact drops when the roll
				// is 0, a chance of 1 in (2000 + Rate), or 1 in (1500 + Rate/2) while Helling.
				GetArtifact_Temp = Random.Range(0, 2000 + Game_Artifact.Rate);
			}
			if (Game.Helling == true) {
				GetArtifact_Temp = Random.Range(0, (int) (1500 + Game_Artifact.Rate / 2));
			}
			if (GetArtifact_Temp == 0) {
				// The artifact ID is a random multiple of 10 from 0 to 170 plus the world clamped
				// to 1..5; for example, a roll of 3 in world 2 gives 32.
				Game_Artifact.GetArtifact(Mathf.Clamp(Random.Range(0, 18) * 10 + Mathf.Clamp(Game.World_Num, 1, 5), 1, 180));
			}
			Destroy_thisObj(2);
		}
		// The bar's x scale is the HP fraction clamped to 0..1.
		Hp_Bar.transform.localScale = new Vector3(Mathf.Clamp((float)Hp / (float)Hp_Max, 0f, 1), 1, 1);
		// HitID comes from the Npc_HitID component and picks which of the five UI_fire target
		// slots this NPC fills; any other value fills none.
		switch (HitID) {
			case 1:
				UI_fire.Fire_NpcTagName_1 = "Lv."  + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_1 = Icon;
				UI_fire.Fire_NpcTagHp_1 = Hp;
				UI_fire.Fire_NpcTagHpMax_1 = Hp_Max;
				break;
			case 2:
				UI_fire.Fire_NpcTagName_2 = "Lv."  + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_2 = Icon;
				UI_fire.Fire_NpcTagHp_2 = Hp;
				UI_fire.Fire_NpcTagHpMax_2 = Hp_Max;
				break;
			case 3:
				UI_fire.Fire_NpcTagName_3 = "Lv."  + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_3 = Icon;
				UI_fire.Fire_NpcTagHp_3 = Hp;
				UI_fire.Fire_NpcTagHpMax_3 = Hp_Max;
				break;
			case 4:
				UI_fire.Fire_NpcTagName_4 = "Lv."  + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_4 = Icon;
				UI_fire.Fire_NpcTagHp_4 = Hp;
				UI_fire.Fire_NpcTagHpMax_4 = Hp_Max;
				break;
			case 5:
				UI_fire.Fire_NpcTagName_5 = "Lv."  + Lv + " " + Name;
				UI_fire.Fire_NpcTagIcon_5 = Icon;
				UI_fire.Fire_NpcTagHp_5 = Hp;
				UI_fire.Fire_NpcTagHpMax_5 = Hp_Max;
				break;
		}
		if (Dead == false) {
			// Reasserted every frame while alive; Destroy_thisObj resets the same flag.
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
			HitCD_temp += Time.deltaTime;
			// Attacks wait while Game.Dead_on is set or while frozen by buff 1, and the cooldown
			// keeps accumulating meanwhile.
			if (HitCD_temp >= HitCD && Game.Dead_on == false && Frozen_on == false) {
			Hitting = true;
			// The reset leaves 0 to about two-thirds of HitCD already elapsed, so the next attack
			// comes between one-third of HitCD and HitCD later; with HitCD 3 that is 1 to 3
			// seconds.
			HitCD_temp = Random.Range(0, 1000) / 1500f * HitCD;
			Npc_An.Play("Hit");
			Instantiate(Say_Hit_obj, this.transform.position, Quaternion.identity);
			// Values 0..10 pass, an 11 in 100 chance; inside, rolls 2 and 3 both pick Say_3,
			// making it twice as likely as Say_1 or Say_2.
			if (Random.Range(0, 100) <= 10) {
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
			// The hit and crit chances are published on Game before the hit object is spawned.
			Game.Npc_Hitrate_temp = Hitrate;
			Game.Npc_Crit_temp = Crit;
			switch (HitOrBuff) {
				case 0:
					// Scene 1 targets player 1 when no warrior is present. Otherwise it picks the
					// warrior or player 2 at random, or always player 2 if WarriorNum is 0; every
					// other scene targets the warrior position.
					switch (Game.Scene_Num) {
						case 1:
							if (Game.Warrior_on == false) {
								Tag_v3 = Game.FB_0_Player_1_Csys;		
							}
							if (Game.Warrior_on == true) {
							if (Game.WarriorNum != 0) {
							Hit_temp = Random.Range(0, 2);
							}
							if (Game.WarriorNum == 0) {
							Hit_temp = 1;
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
					// Tag and Hit_obj fields are written on the Hit_obj reference before
					// Instantiate, so the spawned copy carries this attack's tag, type, value and
					// effect.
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
					Instantiate(Hit_Fire_obj, Hitdian.transform.position, Hitdian.transform.rotation);
					Instantiate(Hit_obj, Tag_v3, Quaternion.identity);
				break;		
				// Spawns a copy tagged Npc_buff_HpUp at each of the five NPC slot positions
				// instead of at a player target.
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
					Instantiate(Hit_Fire_obj, Hitdian.transform.position, Hitdian.transform.rotation);				
					Instantiate(Hit_obj, Game.Npc_1_Csys, Quaternion.identity);
					Instantiate(Hit_obj, Game.Npc_2_Csys, Quaternion.identity);
					Instantiate(Hit_obj, Game.Npc_3_Csys, Quaternion.identity);
					Instantiate(Hit_obj, Game.Npc_4_Csys, Quaternion.identity);
					Instantiate(Hit_obj, Game.Npc_5_Csys, Quaternion.identity);
				break;
			}
			}
			// Hitting stays true for 0.5 seconds after an attack and blocks the BeHit animation in
			// OnTriggerEnter2D.
			if (Hitting == true) {
				Hittimer += Time.deltaTime;
				if (Hittimer >= 0.5) {
					Hitting = false;
					Hittimer = 0;
				}
			}
			// Buff 1 freezes the NPC for 5 seconds, with a visual effect once per second.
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
					Game_Effect.Effect_on(1, this.transform.position);				
				}
			}
			if (buff_2_on == true) {
				buff_2_timer1 += Time.deltaTime;
				if (buff_2_timer1 >= 5) {
					buff_2_timer1 = 0;
					buff_2_on = false;
				}
				buff_2_timer2 += Time.deltaTime;
				if (buff_2_timer2 >= 1) {
					// Ticks 2% of Hp_Max per second for 5 seconds; with Hp_Max 960 a tick takes
					// 19.2, and the long cast turns 960 - 19.2 into 940.
					Hp = (long)Mathf.Clamp((float)(Hp - Hp_Max / 50f), 0f, Hp_Max);
					Game_DamageValue.DamageValue_on(0, (Hp_Max / 50f).ToString(), this.transform.position);
					buff_2_timer2 = 0;
					Game_Effect.Effect_on(2, this.transform.position);				
				}
			}
			if (buff_3_on == true) {
				buff_3_timer1 += Time.deltaTime;
				if (buff_3_timer1 >= 5) {
					buff_3_timer1 = 0;
					buff_3_on = false;
				}
				buff_3_timer2 += Time.deltaTime;
				if (buff_3_timer2 >= 1) {
					// Same as buff 2 but 2.5% per tick, so 24 from 960.
					Hp = (long)Mathf.Clamp((float)(Hp - Hp_Max / 40f), 0f, Hp_Max);
					Game_DamageValue.DamageValue_on(0, (Hp_Max / 40f).ToString(), this.transform.position);
					buff_3_timer2 = 0;
					Game_Effect.Effect_on(3, this.transform.position);				
				}
			}
			// Buff 4 only plays its effect once and switches itself off.
			if (buff_4_on == true) {
				Game_Effect.Effect_on(4, this.transform.position);				
				buff_4_on = false;
			}
			// Buff 5 halves Def and Mdef and buff 6 halves Atk and Matk, each for 5 seconds,
			// through the multipliers set below.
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
					Game_Effect.Effect_on(5, this.transform.position);				
				}
			}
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
					Game_Effect.Effect_on(6, this.transform.position);				
				}
			}
			if (DefDown_on == true) {
				DefDown_temp = 0.5f;
			}
			if (DefDown_on == false) {
				DefDown_temp = 1;
			}
			if (AtkDown_on == true) {
				AtkDown_temp = 0.5f;
			}
			if (AtkDown_on == false) {
				AtkDown_temp = 1;
			}
		}
	}
	
	/// <summary>
	/// Applies player and warrior hits, warrior debuffs and NPC heals; nothing is processed once
	/// Dead is set.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (Dead == false) {
			if (other.CompareTag("Player_Hit")) {
				// The roll is 0..99 and hits when at most the hit rate, so a rate of 80 hits 81
				// times in 100; crit uses the same rule. A HitType other than 1 or 2 does nothing.
				int hitRoll = Random.Range(0, 100);
				switch (Game.Player_HitType) {
				case 1:
					if (hitRoll <= Game.Player_Hitrate_temp) {
						int critRoll = Random.Range(0, 100);
						if (critRoll <= Game.Player_Crit_temp) {
							// A crit doubles attack before defence; with Player_Atk 100, Def 20
							// and Lv_Def 0.5 a crit deals 90 and a normal hit 40. Damage never
							// drops below 1, even when defence exceeds attack.
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Player_Atk * 2 - Def) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), this.transform.position);
						}
						if (critRoll > Game.Player_Crit_temp) {
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Player_Atk - Def) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), this.transform.position);
						}
						if (Hitting != true) {
							Npc_An.Play("BeHit");
						}
						Instantiate(Say_BeHit_obj, this.transform.position, Quaternion.identity);
					} else {
					Game_DamageValue.DamageValue_on(2, Game.Miss_text, this.transform.position);
					}
				break;
				case 2:
					if (hitRoll <= Game.Player_Hitrate_temp) {
						int critRoll = Random.Range(0, 100);
						if (critRoll <= Game.Player_Crit_temp) {
							// Magic hits use Matk against Mdef with the same crit and minimum
							// rules.
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Player_Matk * 2 - Mdef) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), this.transform.position);
						}
						if (critRoll > Game.Player_Crit_temp) {
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Player_Matk - Mdef) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), this.transform.position);
						}
						if (Hitting != true) {
							Npc_An.Play("BeHit");
						}
						Instantiate(Say_BeHit_obj, this.transform.position, Quaternion.identity);
					} else {
					Game_DamageValue.DamageValue_on(2, Game.Miss_text, this.transform.position);
					}
				break;
					
				}
			}	
			// Warrior hits mirror the player branch but read the Warrior_* stats and rates.
			if (other.CompareTag("Warrior_Hit")) {
				int hitRoll = Random.Range(0, 100);
				switch (Game.Warrior_HitType) {
				case 1:
					if (hitRoll <= Game.Warrior_Hitrate_temp) {
						int critRoll = Random.Range(0, 100);
						if (critRoll <= Game.Warrior_Crit_temp) {
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Warrior_Atk * 2 - Def) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), this.transform.position);
						}
						if (critRoll > Game.Warrior_Crit_temp) {
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Warrior_Atk - Def) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), this.transform.position);
						}
						if (Hitting != true) {
							Npc_An.Play("BeHit");
						}
						Instantiate(Say_BeHit_obj, this.transform.position, Quaternion.identity);
					} else {
					Game_DamageValue.DamageValue_on(2, Game.Miss_text, this.transform.position);
					}
				break;	
				case 2:
					if (hitRoll <= Game.Warrior_Hitrate_temp) {
						int critRoll = Random.Range(0, 100);
						if (critRoll <= Game.Warrior_Crit_temp) {
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Warrior_Matk * 2 - Mdef) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(1, BeHit_Num.ToString(), this.transform.position);
						}
						if (critRoll > Game.Warrior_Crit_temp) {
							BeHit_Num = (long)Mathf.Clamp((float)((Game.Warrior_Matk - Mdef) * Lv_Def), 1f, Game.ValueMax);
							Hp = (long)Mathf.Clamp((float)(Hp - BeHit_Num), 0f, Hp_Max);
							Game_DamageValue.DamageValue_on(0, BeHit_Num.ToString(), this.transform.position);
						}
						if (Hitting != true) {
							Npc_An.Play("BeHit");
						}
						Instantiate(Say_BeHit_obj, this.transform.position, Quaternion.identity);
					} else {
					Game_DamageValue.DamageValue_on(2, Game.Miss_text, this.transform.position);
					}
				break;
					
				}
			}
			if (other.CompareTag("Warrior_Hit_buff")) {
					// The debuff kind comes from the shared Game.Warrior_Hit_buff; re-applying one
					// restarts its 5-second duration, but its per-second tick timer keeps running.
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
			if (other.CompareTag("Npc_HpUp")) {
				Buff_temp = Random.Range(0, 1000);
				// The heal is Npc_HpUp/100 times a factor from 0.7 to 1.699, and HP is capped at
				// Hp_Max.
				Hp = (long)Mathf.Clamp(Hp + Mathf.Clamp((int) (Game.Npc_HpUp / 100f * (0.7f + Buff_temp / 1000f)), 1, 999999999), 0, Hp_Max);
				// Recomputes the same expression with the same Buff_temp, so the number shown is
				// the heal before the Hp_Max cap.
				Game_DamageValue.DamageValue_on(3, Mathf.Clamp((int) (Game.Npc_HpUp / 100f * (0.7f + Buff_temp / 1000f)), 1, 999999999).ToString(), this.transform.position);
				}
		}
	}
}

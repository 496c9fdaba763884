/*
 * Runs the hero. Public static fields hold its stats, skill levels and skill texts, and LateUpdate
 * rebuilds them whenever ReTurn is set, which happens at start and then about once a second. The
 * rebuild reads PlayerPrefs, Game and Game_Artifact values and writes clamped levels and texts
 * back to PlayerPrefs. FixedUpdate acts only in scene 1: it positions the hero, auto-casts skill 0
 * on its cooldown, consumes the Skill_N_on request flags and drives the timed multi-hit skills by
 * configuring the Hit_obj template and cloning it at target positions. OnTriggerEnter2D rolls hit
 * and crit for incoming "Npc_Hit" triggers and shows the damage number. Hitting is a shared cast
 * lock: while it is true, new casts, the skill 0 timer and hit reactions wait.
 */
using UnityEngine;
using System;
// 游戏对象子类,游戏中玩家对象中的类
public class Player : MonoBehaviour
{
	/// <summary>
	/// Read only by the Lv_Def formula; a higher value gives a smaller incoming damage multiplier.
	/// </summary>
	public static int Lv=100;//等级
	//报错监测代码//
	public static bool ReTurn=false;
	/// <summary>
	/// Accumulates frame time in LateUpdate and sets ReTurn each time it reaches one second.
	/// </summary>
	private float timer;
	//报错监测代码//

	//勇者参数//
	public static String Name;//名称
	private String icon_Name;//icon名称
	public GameObject Name_Text;//玩家名称物体
	public GameObject Hp_Bar,Hp_Bar_all;//生命值贴图
	public Animator Player_AN;//动画状态
	public static int Slv;//速度
	public static int Atk;//攻击力
	public static int Matk;//魔法攻击力
	public static int Def;//防御力
	public static int Mdef;//魔法防御力
	private int Skill_Type;//技能类型
	private int Crit;//暴击
	private int Hitrate;//命中率
	/// <summary>
	/// Last incoming damage, computed in OnTriggerEnter2D and passed on as the floating number's
	/// text.
	/// </summary>
	private long BeHit_Num;//伤害的数值
	/// <summary>
	/// Multiplier on incoming damage after defense, derived from Lv on each refresh.
	/// </summary>
	private float Lv_Def;//等级防御
	//勇者参数//

	//技能参数//
		public static String State;//勇者技能状态


		/// <summary>
		/// Loaded from PlayerPrefs (default 1) on each refresh, then clamped to 1..100 and saved
		/// back, so out-of-range stored values get corrected.
		/// </summary>
		public static int Skill_0_lv;
		public static int Skill_1_lv;
		public static int Skill_2_lv;
		public static int Skill_3_lv;

	public static String Skill_0_name="火柱";
	public static String Skill_1_name="怒雷强击";
	public static String Skill_2_name="流星落陨";
	public static String Skill_3_name="幽魂殿堂";

	public static String ContractSkill_0_name="暗黑领域";
	public static String ContractSkill_1_name="游荡灵魂";
	public static String ContractSkill_2_name="游荡金魄";
	public static String ContractSkill_3_name="强者之声";

	/// <summary>
	/// These icon keys, the names above and the tips below are copied into PlayerPrefs on each
	/// refresh under "Player_Skill_N_..." and "Player_ContractSkill_N_..." keys.
	/// </summary>
	public static String Skill_0_iconName="icon_P0_S0";
	public static String Skill_1_iconName="icon_P0_S1";
	public static String Skill_2_iconName="icon_P0_S2";
	public static String Skill_3_iconName="icon_P0_S3";

	public static String ContractSkill_0_iconName="icon_P0_CS0";
	public static String ContractSkill_1_iconName="icon_P0_CS1";
	public static String ContractSkill_2_iconName="icon_P0_CS2";
	public static String ContractSkill_3_iconName="icon_P0_CS3";

	/// <summary>
	/// Per-hit damage derived from Matk and the matching skill level; each cast or tick copies it
	/// into Hit_obj.
	/// </summary>
	public static long Sk_0_Attack;//伤害值
	public static long Sk_1_Attack;//伤害值
	public static long Sk_2_Attack;//伤害值
	public static long Sk_3_Attack;//伤害值
	/// <summary>
	/// Cost values computed from skill level on each refresh.
	/// </summary>
	public static int Sk_1_Mp,Sk_2_Mp,Sk_3_Mp;//法术值

	public static String Skill_0_tip;//技能说明
	public static String Skill_1_tip;//技能说明
	public static String Skill_2_tip;//技能说明
	public static String Skill_3_tip;//技能说明
	public static String ContractSkill_0_tip;//契约技能说明
	public static String ContractSkill_1_tip;//契约技能说明
	public static String ContractSkill_2_tip;//契约技能说明
	public static String ContractSkill_3_tip;//契约技能说明

	/// <summary>
	/// Level 0 turns a contract skill off. ContractSkill_0 drives periodic area damage here, and
	/// levels 1 and 2 are read by Player_Cs12_obj as drop roll thresholds.
	/// </summary>
	public static int ContractSkill_0_lv;//契约技能
	public static int ContractSkill_1_lv;//契约技能
	public static int ContractSkill_2_lv;//契约技能
	public static int ContractSkill_3_lv;//契约技能
	/// <summary>
	/// Fixed-step time since the last ContractSkill_0 volley; the volley fires and this resets at 6
	/// seconds.
	/// </summary>
	private float ContractSkill_0_timer;

	/// <summary>
	/// Cast requests. FixedUpdate consumes one only while Hitting is false and then clears it, so a
	/// request made during a cast stays pending until the lock lifts.
	/// </summary>
	public static bool Skill_1_on=false;//技能设置
	public static bool Skill_2_on=false;//技能设置
	public static bool Skill_3_on=false;//技能设置
	/// <summary>
	/// Cast lock, cleared by LateUpdate one second after Hitting_timer starts counting; skill 2
	/// keeps it true by resetting Hitting_timer every step.
	/// </summary>
	public static bool Hitting=false;
	private float Hitting_timer;



	/// <summary>
	/// Advances only while Hitting is false, so the skill 0 auto-attack pauses during other casts;
	/// it is zeroed on each refresh in scene 0.
	/// </summary>
	private float Sk_0_Cd_temp ;//技能0冷却温度计
	/// <summary>
	/// Derived cooldowns in seconds, each kept between 0.1 and its *_max base.
	/// </summary>
	public static float Sk_0_Cd;//技能0冷却时间
	private float Sk_0_Cd_max;
	public static float Sk_1_Cd;//技能1冷却时间
	private float Sk_1_Cd_max;
	public static float Sk_2_Cd;//技能2冷却时间
	private float Sk_2_Cd_max;
	private bool Sk_2_hitOn = false;//技能2设置
	/// <summary>
	/// Time since the last skill 2 tick; a hit fires each time it reaches 0.2 seconds.
	/// </summary>
	private float Sk_2_hitCd = 0; //技能2冷却时间
	/// <summary>
	/// Skill 2 channels for 10 + Skill_2_lv/3 seconds with integer division, e.g. level 10 gives 13
	/// seconds.
	/// </summary>
	private float Sk_2_hitTimer=0;//技能2持续时间
	/// <summary>
	/// Position of the randomly chosen NPC slot for the current skill 2 tick.
	/// </summary>
	private Vector3 Sk_2_tag;
	private int Sk_2_tagtemp;
	public static float Sk_3_Cd;//技能3冷却时间
	private float Sk_3_Cd_max;
	private bool Sk_3_hitOn = false;//技能3设置
	/// <summary>
	/// Time since the last skill 3 tick; hits go out every 0.5 seconds.
	/// </summary>
	private float Sk_3_hitCd = 0; //技能3冷却时间
	/// <summary>
	/// Skill 3 lasts 30 + Skill_3_lv/2 seconds with integer division, e.g. level 10 gives 35
	/// seconds.
	/// </summary>
	private float Sk_3_hitTimer=0;//技能3持续时间

	//勇者技能参数,通过对象面标签和技能面板获取//
	public GameObject HitDian_0;//攻击点0
	public GameObject Hit_Effect_0;//命中特效0
	public GameObject HitDian_1;//攻击点1
	public GameObject Hit_Effect_1;//命中特效1
	public GameObject HitDian_2;//攻击点2
	public GameObject Hit_Effect_2;//命中特效2
	public GameObject HitDian_3;//攻击点3
	public GameObject Hit_Effect_3;//命中特效3
	/// <summary>
	/// Template whose tag and Hit_obj fields are set right before each Instantiate. The clone takes
	/// the values at that moment, so every cast sets Type, Value and Effect_obj_ID again.
	/// </summary>
	public GameObject Hit_obj;//主角技能对象
	public GameObject Hit_Fire_0_obj;//主角技能对象
	public GameObject Hit_Fire_1_obj;//主角技能对象
	public GameObject Hit_Fire_2_obj;//主角技能对象
	public GameObject Hit_Fire_3_obj;//主角技能对象
	public GameObject Say_Hit_0_obj;//说话对象
	public GameObject Say_Hit_1_obj;//说话对象
	public GameObject Say_Hit_2_obj;//说话对象
	public GameObject Say_Hit_3_obj;//说话对象
	public GameObject Say_BeHit_obj;//受击说话对象
	//勇者技能参数//


	private bool BeHit = false;//被击中状态
	/// <summary>
	/// Counts to 0.5 seconds in LateUpdate, after which BeHit clears.
	/// </summary>
	private float BeHit_timer=0;//被击中状态


	//说话信息
	private String Say_Sk1;//技能伤害
	private String Say_Sk2;//技能伤害
	private String Say_Sk3;//技能伤害
	private String Say_1;
	private String Say_2;
	private String Say_3;
	private String Say_4;
	private String Say_5;
	private float Say_timer;//说话计时
	public static int Power;




	// Use this for initialization
	void Start ()
	{
		icon_Name=string.Empty;

		Name=PlayerPrefs.GetString("Player_Name",String.Empty);//读取名称(默认空)

		// Base cooldowns in seconds, before level and Game.CDhit_all reductions.
		Sk_0_Cd_max=3;
		Sk_1_Cd_max=6;
		Sk_2_Cd_max=30;
		Sk_3_Cd_max=60;
		// Makes the first LateUpdate build all derived stats and texts.
		ReTurn=true;
	}

	// Update is called once per frame
	void LateUpdate ()
	{
		if(ReTurn)//Update中不行
		{
			ReTurn=false;
			// Level shows as "???" and the name comes from the value read in Start.
			Name_Text.GetComponent<TextMesh>().text="Lv.??? "+Player.Name;
			Skill_0_lv=PlayerPrefs.GetInt("Player_Skill_0_lv",1);//获取等级，默认1 (每次刷新都读取, 技能面板的升级才不会被下面的保存覆盖)
			Skill_1_lv=PlayerPrefs.GetInt("Player_Skill_1_lv",1);//获取等级，默认1
			Skill_2_lv=PlayerPrefs.GetInt("Player_Skill_2_lv",1);//获取等级，默认1
			Skill_3_lv=PlayerPrefs.GetInt("Player_Skill_3_lv",1);//获取等级，默认1
			ContractSkill_0_lv=PlayerPrefs.GetInt("Player_ContractSkill_0_lv",0);//默认0
			ContractSkill_1_lv=PlayerPrefs.GetInt("Player_ContractSkill_1_lv",0);//默认0
			ContractSkill_2_lv=PlayerPrefs.GetInt("Player_ContractSkill_2_lv",0);//默认0
			ContractSkill_3_lv=PlayerPrefs.GetInt("Player_ContractSkill_3_lv",0);//默认0
			// The cast and clamp cover the whole sum; e.g. World_Max 10 with every bonus and Soul
			// at 0 gives 9999*2 = 19998. Matk, Def and Mdef follow the same pattern with their own
			// bonuses.
			Atk=Mathf.Clamp((Int32)(9999*(1+Game.World_Max/10f)*(1+Game.Atk_all)*(1+Game_Artifact.Artifact_Atk)+(PlayerPrefs.GetInt("Soul",0)/1000f)+Game_Artifact.Artifact_AtkUp) , 0 ,999999999);
			Matk=Mathf.Clamp((Int32)(9999*(1+Game.World_Max/10f)*(1+Game.Matk_all)*(1+Game_Artifact.Artifact_Matk)+(PlayerPrefs.GetInt("Soul",0)/1000f)+Game_Artifact.Artifact_MatkUp) , 0 ,999999999);
			Def=Mathf.Clamp((Int32)(9999*(1+Game.World_Max/10f)*(1+Game.Def_all)*(1+Game_Artifact.Artifact_Def)+(PlayerPrefs.GetInt("Soul",0)/1000f)+Game_Artifact.Artifact_DefUp) , 0 ,999999999);
			Mdef=Mathf.Clamp((Int32)(9999*(1+Game.World_Max/10f)*(1+Game.Mdef_all)*(1+Game_Artifact.Artifact_Mdef)+(PlayerPrefs.GetInt("Soul",0)/1000f)+Game_Artifact.Artifact_MdefUp) , 0 ,999999999);
			// A larger Game.Lv_Def_Rate moves Lv_Def toward 1, so less damage is removed.
			Lv_Def=1f-((50*Lv)/((50*Lv)+Game.Lv_Def_Rate));
			Crit=50;
			Hitrate=100;
			Game.Player_Hitrate_temp=Hitrate;
			Game.Player_Crit_temp=Crit;


			// Damage is Matk * (1 + level*0.2) times a skill weight of 1, 3, 0.2 or 0.1, clamped
			// to 0..Game.ValueMax. For example, Matk 19998 at level 1 gives 23997 for skill 0 and
			// 71992 for skill 1.
			Sk_0_Attack=(Int64)(Mathf.Clamp((Int64)((float)Matk*(1+Skill_0_lv*0.2f)),0,Game.ValueMax));//伤害值=权重*师法攻击力
			Sk_1_Attack=(Int64)(Mathf.Clamp((Int64)(((float)Matk*(1+Skill_1_lv*0.2f))*3f),0,Game.ValueMax));//伤害值=权重*师法攻击力
			Sk_2_Attack=(Int64)(Mathf.Clamp((Int64)(((float)Matk*(1+Skill_2_lv*0.2f))*0.2f),0,Game.ValueMax));//伤害值=权重*师法攻击力
			Sk_3_Attack=(Int64)(Mathf.Clamp((Int64)(((float)Matk*(1+Skill_3_lv*0.2f))*0.1f),0,Game.ValueMax));//伤害值=权重*师法攻击力
			// Each level removes 1% of the base and each point of Game.CDhit_all another 1%. For
			// example, skill 0 at level 10 with no bonus gives 3 - 3*0.1 = 2.7 seconds, never
			// below 0.1.
			Sk_0_Cd=Mathf.Clamp(Sk_0_Cd_max-Sk_0_Cd_max*((Skill_0_lv*0.01f)+(Game.CDhit_all/100f)),0.1f,Sk_0_Cd_max);//冷却时间 0.1秒-Sk_0_Cd_max秒
			Sk_1_Cd=Mathf.Clamp(Sk_1_Cd_max-Sk_1_Cd_max*((Skill_1_lv*0.01f)+(Game.CDhit_all/100f)),0.1f,Sk_1_Cd_max);//冷却时间 0.1秒-Sk_1_Cd_max秒
			Sk_2_Cd=Mathf.Clamp(Sk_2_Cd_max-Sk_2_Cd_max*((Skill_2_lv*0.01f)+(Game.CDhit_all/100f)),0.1f,Sk_2_Cd_max);//冷却时间 0.1秒-Sk_2_Cd_max秒
			Sk_3_Cd=Mathf.Clamp(Sk_3_Cd_max-Sk_3_Cd_max*((Skill_3_lv*0.01f)+(Game.CDhit_all/100f)),0.1f,Sk_3_Cd_max);//冷却时间 0.1秒-Sk_3_Cd_max秒
			// Integer division steps the cost every two levels, e.g. level 5 gives 3+2 = 5 for
			// skill 1 and 8+4*2 = 16 for skill 2.
			Sk_1_Mp=3+Skill_1_lv/2;//法术值
			Sk_2_Mp=8+4*(Skill_2_lv/2);//法术值
			Sk_3_Mp=13+6*(Skill_3_lv/2);//法术值

			Skill_0_tip=Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_0_Attack+Game.Color_Grey+" 魔法攻击力伤害";//技能说明
			Skill_1_tip=Game.Color_Grey+"对单体目标造成 "+Game.Color_Yellow+Sk_1_Attack+Game.Color_Grey+" 魔法攻击力伤害";//技能说明
			Skill_2_tip=Game.Color_Grey+"对全体目标持续造成每击 "+Game.Color_Yellow+Sk_2_Attack+Game.Color_Grey+" 魔法攻击力伤害";//技能说明
			Skill_3_tip=Game.Color_Grey+"对全体目标持续造成每击 "+Game.Color_Yellow+Sk_3_Attack+Game.Color_Grey+" 魔法攻击力伤害";//技能说明
			// Shows the same Matk * level * 0.02 value that the contract volley in FixedUpdate
			// deals.
			ContractSkill_0_tip=Game.Color_Grey+"每6秒造成 "+Game.Color_Purple+(Int64)(Mathf.Clamp(((Int64)((float)Matk*ContractSkill_0_lv*0.02f)),0,Game.ValueMax))+Game.Color_Grey+" 全体目标魔法攻击力伤害";//契约技能说明
			// The percentage shown equals the level, e.g. level 7 shows 7%; contract skill 3 shows
			// half a percent per level.
			ContractSkill_1_tip=Game.Color_Grey+"提高击败勇者时 "+Game.Color_Green+(ContractSkill_1_lv*0.01f*100).ToString("0")+"%"+Game.Color_Grey+" 出现几率";//契约技能说明
			ContractSkill_2_tip=Game.Color_Grey+"提高击败勇者时 "+Game.Color_Green+(ContractSkill_2_lv*0.01f*100).ToString("0")+"%"+Game.Color_Grey+" 出现几率";//契约技能说明
			ContractSkill_3_tip=Game.Color_Grey+"史诗模式时提高特殊勇者 "+Game.Color_Green+(ContractSkill_3_lv*0.005f*100).ToString("0")+"%"+Game.Color_Grey+" 出现几率";//技能契约说明
			// Clamping comes after the values above are derived and before the save, so
			// PlayerPrefs holds skill levels 1..100 and contract levels 0..100.
			Skill_0_lv=(Int32)Mathf.Clamp(Skill_0_lv,1,100);
			Skill_1_lv=(Int32)Mathf.Clamp(Skill_1_lv,1,100);
			Skill_2_lv=(Int32)Mathf.Clamp(Skill_2_lv,1,100);
			Skill_3_lv=(Int32)Mathf.Clamp(Skill_3_lv,1,100);
			ContractSkill_0_lv=(Int32)Mathf.Clamp(ContractSkill_0_lv,0,100);
			ContractSkill_1_lv=(Int32)Mathf.Clamp(ContractSkill_1_lv,0,100);
			ContractSkill_2_lv=(Int32)Mathf.Clamp(ContractSkill_2_lv,0,100);
			ContractSkill_3_lv=(Int32)Mathf.Clamp(ContractSkill_3_lv,0,100);


			// Scene 0 hides the name and HP bar, seats the hero at Game.Main_Player_Csys and
			// clears every cast and hit state. Scene 1 shows them and idles if the hero is not
			// casting or being hit. Other scenes hide the UI and move the hero to Game.null_Csys.
			switch(Game.Scene_Num)
			{
				case 0:
					Name_Text.SetActive(false);
					Hp_Bar_all.SetActive(false);
					transform.position =Game.Main_Player_Csys;
					Player_AN.Play("Sit");
					Sk_0_Cd_temp=0;
					Skill_1_on=false;
					Skill_2_on=false;
					Sk_2_hitTimer=0;
					Sk_2_hitOn = false;
					Skill_3_on=false;
					Sk_3_hitTimer=0;
					Sk_3_hitOn = false;
					Hit_Effect_3.SetActive(false);
					Hitting=false;
					BeHit=false;
				break;
				case 1:
					Name_Text.SetActive(true);
					Hp_Bar_all.SetActive(true);
					// Keeps the once-a-second refresh from replacing a running attack or hit
					// animation with Wait.
					if(Hitting==false&&BeHit==false)
					{
						Player_AN.Play("Wait");
					}
				break;
				default:
					Name_Text.SetActive(false);
					Hp_Bar_all.SetActive(false);
				transform.position =Game.null_Csys;
				break;
			}

			PlayerPrefs.SetInt("Player_Skill_0_lv", Skill_0_lv);//保存
			PlayerPrefs.SetInt("Player_Skill_1_lv", Skill_1_lv);//保存
			PlayerPrefs.SetInt("Player_Skill_2_lv", Skill_2_lv);//保存
			PlayerPrefs.SetInt("Player_Skill_3_lv", Skill_3_lv);//保存
			PlayerPrefs.SetInt("Player_ContractSkill_0_lv", ContractSkill_0_lv);//保存
			PlayerPrefs.SetInt("Player_ContractSkill_1_lv", ContractSkill_1_lv);//保存
			PlayerPrefs.SetInt("Player_ContractSkill_2_lv", ContractSkill_2_lv);//保存
			PlayerPrefs.SetInt("Player_ContractSkill_3_lv", ContractSkill_3_lv);//保存
			// 图标、名称、说明也保存, 角色界面的技能行(UI_View_Skill_obj)按 "Player_Skill_N_..." 读取
			String[,] Skill_texts={
				{Skill_0_iconName,Skill_0_name,Skill_0_tip,ContractSkill_0_iconName,ContractSkill_0_name,ContractSkill_0_tip},
				{Skill_1_iconName,Skill_1_name,Skill_1_tip,ContractSkill_1_iconName,ContractSkill_1_name,ContractSkill_1_tip},
				{Skill_2_iconName,Skill_2_name,Skill_2_tip,ContractSkill_2_iconName,ContractSkill_2_name,ContractSkill_2_tip},
				{Skill_3_iconName,Skill_3_name,Skill_3_tip,ContractSkill_3_iconName,ContractSkill_3_name,ContractSkill_3_tip}};
			String[] Skill_keys={"_iconName","_name","_tip"};
			// Writes 4 rows by 6 columns, 24 keys. Columns 0-2 go under "Player_Skill_" and 3-5
			// under "Player_ContractSkill_", each with suffix k%3; e.g. i=2, k=4 stores
			// ContractSkill_2_name under "Player_ContractSkill_2_name".
			for(int i=0;i<4;i++)
				for(int k=0;k<6;k++)
					PlayerPrefs.SetString((k<3?"Player_Skill_":"Player_ContractSkill_")+i+Skill_keys[k%3],Skill_texts[i,k]);//保存
		}
		if(Hitting==true)
		{
			
			if((Hitting_timer+=Time.deltaTime)>=1)
			{
				Hitting_timer=0;
				Hitting=false;
			}

		}

		if(BeHit==true)
		{
			if((BeHit_timer+=Time.deltaTime)>=0.5)
			{
				BeHit_timer=0;
				BeHit=false;
			}
		}

		// Re-arms ReTurn about once per second, so level, PlayerPrefs and Game changes reach the
		// stats without an explicit call.
		if((timer+=Time.deltaTime)>=1)
		{
			timer=0;
			ReTurn=true;
		}

	}



	void FixedUpdate ()
	{
		// The HP bar scale is forced back to full on every step.
		Hp_Bar.transform.localScale=new Vector3(1,1,1);//血条
		switch(Game.Scene_Num)
		{
			case 1:

				// The hero stands at one spot while no Warrior is present and moves to the other
				// when one appears.
				if (Game.Warrior_on==false) //无敌人出现,防止被攻击
				{
					transform.position=Game.FB_0_Player_1_Csys;//玩家位置
				}
				if (Game.Warrior_on)
				{
					transform.position=Game.FB_0_Player_2_Csys;//玩家位置
				}

				// A nonzero Game.Tag1_Num gates new casts; channels already running and the
				// contract volley below continue without it.
				if(Game.Tag1_Num!=0)//如果战斗开始
				{
					
					if(Hitting==false)
					{
						// Because += sits inside the condition, the timer grows only on steps
						// where Hitting is false.
						if((Sk_0_Cd_temp+=Time.deltaTime)>=Sk_0_Cd)//如果冷却计时达到冷却时间
						{
							Sk_0_Cd_temp=0;//重置技能0冷却温度计
							Player_AN.Play("Hit1");//踢腿动画
							Instantiate(Say_Hit_0_obj,transform.position,Quaternion.identity);//说话对象
							// The auto-attack hits Game.Tag1_Csys with effect ID 4 and does not
							// set Hitting, so it never blocks the skills below.
							Hit_obj.tag=Game.Player_HitTag;
							Hit_obj.GetComponent<Hit_obj>().Type=2;//攻击类型
							Hit_obj.GetComponent<Hit_obj>().Value=Sk_0_Attack;//伤害值
							Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=4;//技能特效类型
							Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);//造成伤害
							Instantiate(Hit_Fire_0_obj,HitDian_0.transform.position,HitDian_0.transform.rotation);//产生技能效果
							Instantiate(Hit_Effect_0,Game.Tag1_Csys,Quaternion.identity);//造成
						}
					}

					// Requests are checked in the order 1, 2, 3 within one step; once skill 1 sets
					// Hitting, skill 2 and 3 requests wait for the lock to lift.
					if(Skill_1_on==true&&Hitting==false)
					{
						Skill_1_on=false;
						Hitting=true;
						Player_AN.Play("Hit2");//射击动画
						Instantiate(Say_Hit_1_obj,transform.position,Quaternion.identity);//说话对象
						Hit_obj.tag=Game.Player_HitTag;
						Hit_obj.GetComponent<Hit_obj>().Type=2;//攻击类型
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_1_Attack;//伤害值
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=0;//技能特效类型
						Instantiate(Hit_obj,Game.Tag1_Csys,Quaternion.identity);//造成伤害
						Instantiate(Hit_Fire_1_obj,HitDian_1.transform.position,HitDian_1.transform.rotation);//产生技能效果
						Instantiate(Hit_Effect_1,Game.Tag1_Csys,Quaternion.identity);//造成
					}

					// Skill 2 does not set Hitting here, so a skill 3 request in the same step can
					// also start; the channel block below takes the lock.
					if(Skill_2_on==true&&Hitting==false)
					{
						Skill_2_on=false;
						Sk_2_hitOn = true;
						Instantiate(Say_Hit_2_obj,transform.position,Quaternion.identity);//说话对象
					}

					if(Skill_3_on==true&&Hitting==false)
					{
						Skill_3_on=false;
						Hitting=true;
						Sk_3_hitOn = true;
						Instantiate(Say_Hit_3_obj,transform.position,Quaternion.identity);//说话对象
						Instantiate(Hit_Fire_3_obj,HitDian_3.transform.position,HitDian_3.transform.rotation);//产生技能效果
						Player_AN.Play("Hit4");//施法动画
					}
				}

				// Runs on every fixed step of the channel: it refreshes the camera shake, keeps
				// Hitting true by resetting Hitting_timer, and replays Hit3.
				if(Sk_2_hitOn==true){//给画面产生震动
					ShakeCamera.Zhendong = true;
					ShakeCamera.Power_on = true;
					ShakeCamera.Zhendong_timer=0;
					ShakeCamera.Power_on_timer=0;
					Hitting=true;
					Hitting_timer=0;
					Player_AN.Play("Hit3");//施法动画

					if((Sk_2_hitCd+=Time.deltaTime)>=0.2f)//技能2伤害
					{
						Sk_2_hitCd=0;
						Hit_obj.tag=Game.Player_HitTag;//设定标签
						Hit_obj.GetComponent<Hit_obj>().Type=2;//攻击类型
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_2_Attack;//伤害值
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=0;//技能特效类型
						// Integer Random.Range excludes the upper bound, so the result is 1..5 and
						// one of the five NPC positions is always picked.
						Sk_2_tagtemp = UnityEngine.Random.Range(1,6);
						switch(Sk_2_tagtemp){
							case 1:
								Sk_2_tag = Game.Npc_1_Csys;
								break;
							case 2:
								Sk_2_tag = Game.Npc_2_Csys;
								break;
							case 3:
								Sk_2_tag = Game.Npc_3_Csys;
								break;
							case 4:
								Sk_2_tag = Game.Npc_4_Csys;
								break;
							case 5:
								Sk_2_tag = Game.Npc_5_Csys;
								break;
						}
						Instantiate(Hit_obj,Sk_2_tag,Quaternion.identity);//造成伤害
						Instantiate(Hit_Fire_2_obj,transform.position,Quaternion.identity);//产生技能效果
						Instantiate(Hit_Effect_2,Sk_2_tag,Quaternion.identity);//造成
					}
					// Ending the channel also zeroes the tick timer and returns the hero to Wait.
					if ((Sk_2_hitTimer+=Time.deltaTime) >= (10+Skill_2_lv/3))
					{
							Sk_2_hitCd=0;
							Sk_2_hitTimer=0;
							Sk_2_hitOn = false;
							Player_AN.Play("Wait");//待机动画
					}
				}

				// Skill 3 sets Hitting only at cast, so the lock lifts after one second while the
				// ticks continue; each tick hits every NPC slot whose Npc_N_Csys_on is true.
				if(Sk_3_hitOn==true){//给画面产生震动
					ShakeCamera.Power_on = true;
					ShakeCamera.Power_on_timer=0;
					Hit_Effect_3.SetActive(true);
					if((Sk_3_hitCd+=Time.deltaTime)>=0.5f)//技能3伤害
					{
						Sk_3_hitCd=0;
						Hit_obj.tag=Game.Player_HitTag;//设定标签
						Hit_obj.GetComponent<Hit_obj>().Type=2;//攻击类型
						Hit_obj.GetComponent<Hit_obj>().Value=Sk_3_Attack;//伤害值
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=3;//技能特效类型
						if(Game.Npc_1_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_1_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_2_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_2_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_3_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_3_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_4_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_4_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_5_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_5_Csys,Quaternion.identity);//造成伤害
						}
					}
					if ((Sk_3_hitTimer+=Time.deltaTime) >= (30+Skill_3_lv/2))
					{
						Sk_3_hitCd=0;
						Sk_3_hitTimer=0;
						Sk_3_hitOn = false;
						Hit_Effect_3.SetActive(false);
					}
				}
			//契约技能
				if(ContractSkill_0_lv>0)//如果技能打开
				{
					if((ContractSkill_0_timer+=Time.deltaTime)>=6)//契约技能0伤害
					{
						ContractSkill_0_timer=0;
						//放技能,范围群体魔法攻击力
						Hit_obj.tag=Game.Player_HitTag;//设定标签
						Hit_obj.GetComponent<Hit_obj>().Type=2;//攻击类型
						// For example, Matk 19998 at level 20 gives (int)(19998*0.4) = 7999.
						Hit_obj.GetComponent<Hit_obj>().Value=(int)((float)Matk*ContractSkill_0_lv*0.02f);//伤害值,每级2%魔法伤害,20级全体40%魔伤
						Hit_obj.GetComponent<Hit_obj>().Effect_obj_ID=3;//技能特效类型
						if(Game.Npc_1_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_1_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_2_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_2_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_3_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_3_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_4_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_4_Csys,Quaternion.identity);//造成伤害
						}
						if(Game.Npc_5_Csys_on==true)
						{
							Instantiate(Hit_obj,Game.Npc_5_Csys,Quaternion.identity);//造成伤害
						}
					}
				}
				//契约技能

			break;
			default:
				break;
		}


	}
	/// <summary>
	/// Marks the hero as hit for 0.5 seconds and spawns the hit speech object.
	/// </summary>
	void Say_Behit ()
	{
		BeHit=true;
		Instantiate(Say_BeHit_obj,transform.position,Quaternion.identity);//说话对象

	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Game.Npc_HitType picks the attack kind: 1 uses Npc_Atk against Def, 2 uses Npc_Matk
		// against Mdef, and any other value does nothing.
		if(other.tag=="Npc_Hit")//获取物体触发区域
		{
			// Yields 0..99; the attack lands when the roll is at most Game.Npc_Hitrate_temp.
			int Num=UnityEngine.Random.Range(0,100);//随机数
			switch(Game.Npc_HitType){
				case 1:
					if(Num<=Game.Npc_Hitrate_temp)//命中是否成功判定
					{
						int Num2=UnityEngine.Random.Range(0,100);//随机数
						if(Num2<=Game.Npc_Crit_temp)
						{
							// A crit doubles the attack before defense is subtracted, then Lv_Def
							// scales the result and it is kept at least 1. For example, Atk 30000,
							// Def 19998 and Lv_Def 0.5 give 20001 on a crit and 5001 otherwise.
							BeHit_Num=(Int64)(Mathf.Clamp(((Int64)((float)((((Int64)Game.Npc_Atk*2)-(Int64)Def)*Lv_Def))),1,Game.ValueMax));
							// The first argument selects the number style as used here: 1 for a
							// crit, 0 for a normal hit, 2 for a miss.
							Game_DamageValue.DamageValue_on (1,BeHit_Num.ToString(),transform.position);
						}
						if(Num2>Game.Npc_Crit_temp)
						{
							BeHit_Num=(Int64)(Mathf.Clamp(((Int64)((float)(((Int64)Game.Npc_Atk-(Int64)Def)*Lv_Def))),1,Game.ValueMax));
							Game_DamageValue.DamageValue_on (0,BeHit_Num.ToString(),transform.position);
						}

						// The hit reaction is skipped while casting so it does not cut off an
						// attack animation.
						if(Hitting==false)
						{
							Player_AN.Play("BeHit");
							Say_Behit();
						}
					}else
					{
						Game_DamageValue.DamageValue_on (2,Game.Miss_text,transform.position);
					}
				break;
			case 2:
				if(Num<=Game.Npc_Hitrate_temp)//命中是否成功判定
				{
					int Num2=UnityEngine.Random.Range(0,100);//随机数
					if(Num2<=Game.Npc_Crit_temp)
					{
						BeHit_Num=(Int64)(Mathf.Clamp(((Int64)((float)(((Int64)Game.Npc_Matk*2)-(Int64)Mdef)*Lv_Def)),1,Game.ValueMax));
						Game_DamageValue.DamageValue_on (1,BeHit_Num.ToString(),transform.position);
					}
					if(Num2>Game.Npc_Crit_temp)
					{
						BeHit_Num=(Int64)(Mathf.Clamp(((Int64)((float)(((Int64)Game.Npc_Matk-(Int64)Mdef)*Lv_Def))),1,Game.ValueMax));
						Game_DamageValue.DamageValue_on (0,BeHit_Num.ToString(),transform.position);
					}
					if(Hitting==false)
					{
						Player_AN.Play("BeHit");
						Say_Behit();
					}
				}else
				{
					Game_DamageValue.DamageValue_on (2,Game.Miss_text,transform.position);
				}
				break;
			}

		}

	}
}

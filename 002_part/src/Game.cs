using UnityEngine;

/// <summary>
/// Shared game state of the main scene: colours, tags, slot positions, the values handed between
/// attackers and targets, and the saved counters. Every member is static; this component loads the
/// saved values in Awake and counts the timers down each frame.
/// </summary>
public class Game : MonoBehaviour {

	//NGUI颜色代码
	public static string Color_White = "[ffffff]", Color_Grey = "[666666]", Color_Yellow = "[ffff00]", Color_Red = "[ff0000]",
		Color_Blue = "[0066ff]", Color_Green = "[00ff00]", Color_Purple = "[cc00ff]", Color_Orange = "[ff8000]";

	public static long ValueMax = 999999999999;
	public static string Miss_text = "MISS";
	/// <summary>
	/// Level damage factor: Lv_Def = 1 - 50*Lv/(50*Lv + Lv_Def_Rate); a float so the quotient is
	/// not truncated. Lv 100 gives 0.5.
	/// </summary>
	public static float Lv_Def_Rate = 5000f;
	public static int AppVersionID = 1;

	//标签
	public static string Player_HitTag = "Player_Hit", Warrior_HitTag = "Warrior_Hit", Warrior_HitTag_buff = "Warrior_Hit_buff",
		Npc_HitTag = "Npc_Hit", Npc_buff_HpUp = "Npc_HpUp";

	//坐标: 敌人槽位1-5 (Npc_on 生成点须放在这里), 正殿(场景1), 楼层(场景2-7), 主城(场景0), 闲置
	public static Vector3 Npc_1_Csys = new Vector3(2, 2, 0), Npc_2_Csys = new Vector3(4, 1, 0), Npc_3_Csys = new Vector3(2, 0, 0),
		Npc_4_Csys = new Vector3(4, -1, 0), Npc_5_Csys = new Vector3(2, -2, 0);
	public static Vector3 FB_0_Player_1_Csys = new Vector3(-4, 0, 0), FB_0_Player_2_Csys = new Vector3(-6, 0, 0),
		FB_0_Warrior_Csys = new Vector3(-2, 0, 0), FB_1_6_Warrior_Csys = new Vector3(-2, -3, 0);
	public static Vector3 Main_Player_Csys = new Vector3(0, 4, 0), Main_Warrior_P1_Csys = new Vector3(-5, -5, 0),
		Main_Warrior_P2_Csys = new Vector3(-3, -5, 0), Main_Warrior_P3_Csys = new Vector3(-1, -5, 0), Main_Warrior_P4_Csys = new Vector3(1, -5, 0),
		Main_Warrior_P5_Csys = new Vector3(3, -5, 0), Main_Warrior_P6_Csys = new Vector3(5, -5, 0);
	public static Vector3 null_Csys = new Vector3(1000, 1000, 0);

	//场景 0主城 1正殿 2-7楼层 8次元竞技场 9远征大陆
	public static int Scene_Num = 0;
	/// <summary>
	/// One-shot request for the scene change effect: UI_all's next LateUpdate clears it and spawns
	/// one copy of ToNext_obj.
	/// </summary>
	public static bool Scene_ToNext { get { return UI_all.Scene_ToNext; } set { UI_all.Scene_ToNext = value; } }
	public static int World_Num = 1;
	public static string Castle_Name = "永恒之地";
	public static int WarriorNum = 0;
	public static bool Warrior_on, Dead_on, Helling, Souling;
	public static bool Npc_1_Csys_on, Npc_2_Csys_on, Npc_3_Csys_on, Npc_4_Csys_on, Npc_5_Csys_on;
	/// <summary>
	/// Selected enemy slot, 0 while no slot is filled. A click picks a filled slot; Update moves it
	/// to the first filled slot once its own empties.
	/// </summary>
	public static int Tag1_Num = 0;
	/// <summary>
	/// The first filled slot other than Tag1_Num, 0 if there is none.
	/// </summary>
	public static int Tag2_Num {
		get {
			for (int i = 1; i <= 5; i++) { if (i != Tag1_Num && Csys_on(i)) return i; }
			return 0;
		}
	}
	public static Vector3 Tag1_Csys { get { return Csys(Tag1_Num); } }
	public static Vector3 Tag2_Csys { get { return Csys(Tag2_Num); } }

	/// <summary>
	/// Highest country reached: country 1, and each country after one whose Country_Conquer_ key is
	/// set by winning its expedition war (UI_fire_War), as the expedition maps unlock
	/// (UI_tab3_map_Button); at most the 13 countries.
	/// </summary>
	public static int World_Max {
		get {
			int n = 1;
			while (n < 13 && PlayerPrefs.GetInt("Country_Conquer_" + n, 0) > 0) n++;
			return n;
		}
	}

	//攻击方写入, 受击方读取
	public static long Player_Atk, Player_Matk, Warrior_Atk, Warrior_Matk, Npc_Atk, Npc_Matk, Npc_HpUp;
	public static int Player_HitType, Warrior_HitType, Npc_HitType, Warrior_Hit_buff, Npc_Hit_buff;
	public static int Player_Hitrate_temp, Player_Crit_temp, Warrior_Hitrate_temp, Warrior_Crit_temp, Npc_Hitrate_temp, Npc_Crit_temp;
	public static int YZ_Apc_Atk, YZ_Npc_Atk;

	//全体加成 (无加成为0); Crit_all 是守护者的暴击率
	public static float Atk_all, Matk_all, Def_all, Mdef_all, HpMax_all, MpMax_all, CDhit_all;
	public static float Crit_all = 50;

	//敌人等级: 每个国家10级, 国家1为1-10级
	public static int Npc_LvMin { get { return (World_Num - 1) * 10 + 1; } }
	public static int Npc_LvMax { get { return World_Num * 10 + 1; } }
	//品阶掷点1-100
	public static int Npc_SlvMin = 1, Npc_SlvMax = 101;
	/// <summary>
	/// Difficulty of the chosen country: a fifth more per reset, as the reset price and the
	/// expedition enemies grow (UI_dk_WorldTipRelife_button, YZ_Legion_Npc).
	/// </summary>
	public static float Npc_PowerUp_World { get { return 1f + PlayerPrefs.GetInt("Country_Relife_" + World_Num, 0) / 5f; } }
	public static int Halo_NpcBuff_HpUp, Halo_NpcBuff_AtkUp, Halo_NpcBuff_MatkUp, Halo_NpcBuff_DefUp, Halo_NpcBuff_MdefUp;

	//契约: 加成只在契约时间内
	public static float Vip_timer;
	public static float Vip_ExpUp { get { return Vip_timer > 0 ? 0.5f : 0f; } }
	public static float Vip_GoldUp { get { return Vip_timer > 0 ? 0.5f : 0f; } }
	public static float Vip_SoulUp { get { return Vip_timer > 0 ? 0.5f : 0f; } }
	public static float Vip_BuyDown { get { return Vip_timer > 0 ? 0.9f : 1f; } }
	public static float Libao1_timer, Libao2_timer, Libao3_timer, Libao4_timer;
	public static int Libao5_save;
	public static float Scene_P1_ReTurnTimer, Scene_P2_ReTurnTimer, Scene_P3_ReTurnTimer, Scene_P4_ReTurnTimer, Scene_P5_ReTurnTimer, Scene_P6_ReTurnTimer;
	public static float CY_ReTurn_Timer;
	public static int YZ_Tili = 3;
	public static float YZ_Tili_timer = 20f * 60f;

	//广告
	public static int Ads_Get_GoldOrSoul, Ads_Get_Gold = 10000, Ads_Get_Soul = 1000;

	//图腾: 每个英雄之魂每次炼取的灵魂
	public static float HeroSoulValue_1 = 0.01f, HeroSoulValue_2 = 0.02f, HeroSoulValue_3 = 0.03f, HeroSoulValue_4 = 0.04f;
	public static int CY_Win, CY_Loser;
	/// <summary>
	/// The arena prize, drawn anew whenever CY_ReTurn_Timer runs out: item 0..9 or, as 10, pact
	/// time in seconds. The amount is CY_ItemsTemp * CY_ItemsTemp_Rate.
	/// </summary>
	public static int CY_ItemsID, CY_ItemsTemp, CY_ItemsTemp_Rate;
	public static string CY_ItemsName {
		get { return CY_ItemsID == 10 ? "恶魔契约" : PlayerPrefs.GetString(Game_Items.Items_ID[CY_ItemsID] + "_Name", string.Empty); }
	}
	public static string YZ_ReWard_string = string.Empty, YZ_ReWard_string1 = string.Empty, YZ_ReWard_string2 = string.Empty,
		YZ_ReWard_string3 = string.Empty, YZ_ReWard_string4 = string.Empty, YZ_ReWard_string5 = string.Empty;

	//0开 1关
	public static int Set_music, Set_sound;

	void Awake() {
		World_Num = PlayerPrefs.GetInt("World_Num", 1);
		Castle_Name = PlayerPrefs.GetString("Castle_Name", "永恒之地");
		Vip_timer = PlayerPrefs.GetFloat("Vip_timer", 0);
		Libao5_save = PlayerPrefs.GetInt("Libao5_save", 0);
		CY_Win = PlayerPrefs.GetInt("CY_Win", 0);
		CY_Loser = PlayerPrefs.GetInt("CY_Loser", 0);
		CY_ReTurn_Timer = PlayerPrefs.GetFloat("CY_ReTurn_Timer", 0);
		YZ_Tili = PlayerPrefs.GetInt("YZ_Tili", 3);
		YZ_Tili_timer = PlayerPrefs.GetFloat("YZ_Tili_timer", 20f * 60f);
		Set_music = PlayerPrefs.GetInt("Set_music", 0);
		Set_sound = PlayerPrefs.GetInt("Set_sound", 0);
		Scene_P1_ReTurnTimer = PlayerPrefs.GetFloat("Scene_P1_ReTurnTimer", 0);
		Scene_P2_ReTurnTimer = PlayerPrefs.GetFloat("Scene_P2_ReTurnTimer", 0);
		Scene_P3_ReTurnTimer = PlayerPrefs.GetFloat("Scene_P3_ReTurnTimer", 0);
		Scene_P4_ReTurnTimer = PlayerPrefs.GetFloat("Scene_P4_ReTurnTimer", 0);
		Scene_P5_ReTurnTimer = PlayerPrefs.GetFloat("Scene_P5_ReTurnTimer", 0);
		Scene_P6_ReTurnTimer = PlayerPrefs.GetFloat("Scene_P6_ReTurnTimer", 0);
		// The prize is not saved, so each start draws one.
		CY_ItemsReTurn();
		//13个国家的资料 (名称、介绍、勇者数), 首次启动写入
		for (int n = 1; n <= 13; n++) {
			if (PlayerPrefs.GetString("Country_Name_" + n, string.Empty) == string.Empty) {
				PlayerPrefs.SetString("Country_Name_" + n, "国家" + n);
				PlayerPrefs.SetString("Country_Tip_" + n, "第" + n + "个国家");
				PlayerPrefs.SetInt("Country_HeroMax_" + n, 10);
			}
		}
	}

	void Update() {
		Vip_timer = Down(Vip_timer);
		PlayerPrefs.SetFloat("Vip_timer", Vip_timer);
		Libao1_timer = Down(Libao1_timer);
		Libao2_timer = Down(Libao2_timer);
		Libao3_timer = Down(Libao3_timer);
		Libao4_timer = Down(Libao4_timer);
		// Attacking a floor sets only the saved key (UI_tab2_map_Fire_Button), so these count from the key.
		Scene_P1_ReTurnTimer = DownSaved("Scene_P1_ReTurnTimer");
		Scene_P2_ReTurnTimer = DownSaved("Scene_P2_ReTurnTimer");
		Scene_P3_ReTurnTimer = DownSaved("Scene_P3_ReTurnTimer");
		Scene_P4_ReTurnTimer = DownSaved("Scene_P4_ReTurnTimer");
		Scene_P5_ReTurnTimer = DownSaved("Scene_P5_ReTurnTimer");
		Scene_P6_ReTurnTimer = DownSaved("Scene_P6_ReTurnTimer");
		// A won duel sets the timer to 0, which draws the next prize at once.
		if ((CY_ReTurn_Timer = Down(CY_ReTurn_Timer)) <= 0) {
			CY_ItemsReTurn();
			CY_ReTurn_Timer = 30f * 60f;
		}
		PlayerPrefs.SetFloat("CY_ReTurn_Timer", CY_ReTurn_Timer);
		// Stamina refills as while offline (Game_OffLineGet): one point per 20 minutes, up to 3.
		if (YZ_Tili < 3 && (YZ_Tili_timer -= Time.deltaTime) <= 0) {
			YZ_Tili_timer = 20f * 60f;
			YZ_Tili += 1;
		}
		PlayerPrefs.SetFloat("YZ_Tili_timer", YZ_Tili_timer);
		PlayerPrefs.SetInt("YZ_Tili", YZ_Tili);

		// The guardian's death holds only for its battle.
		if (Scene_Num == 0) {
			Dead_on = false;
		}
		if (!Csys_on(Tag1_Num)) {
			Tag1_Num = 0;
			for (int i = 5; i >= 1; i--) { if (Csys_on(i)) Tag1_Num = i; }
		}
	}

	static float Down(float timer) {
		timer -= Time.deltaTime;
		return timer < 0 ? 0 : timer;
	}

	static float DownSaved(string key) {
		float timer = Down(PlayerPrefs.GetFloat(key, 0));
		PlayerPrefs.SetFloat(key, timer);
		return timer;
	}

	static bool Csys_on(int Num) {
		switch (Num) {
			case 1: return Npc_1_Csys_on;
			case 2: return Npc_2_Csys_on;
			case 3: return Npc_3_Csys_on;
			case 4: return Npc_4_Csys_on;
			case 5: return Npc_5_Csys_on;
			default: return false;
		}
	}

	static Vector3 Csys(int Num) {
		switch (Num) {
			case 1: return Npc_1_Csys;
			case 2: return Npc_2_Csys;
			case 3: return Npc_3_Csys;
			case 4: return Npc_4_Csys;
			case 5: return Npc_5_Csys;
			default: return null_Csys;
		}
	}

	//竞技场奖励: 道具 1-5 个, 或 0.5-2.5 小时契约
	static void CY_ItemsReTurn() {
		CY_ItemsID = Random.Range(0, 11);
		CY_ItemsTemp = CY_ItemsID == 10 ? 1800 : 1;
		CY_ItemsTemp_Rate = Random.Range(1, 6);
	}

	/// <summary>
	/// Raises every class's ReTurn flag, so each panel and stat block redraws on its next frame.
	/// </summary>
	public static void GameReTurn_All() {
		UI_all.ReTurn = AppStore_obj.ReTurn = Legion.ReTurn = Player.ReTurn = Game_Artifact.ReTurn = YZ_Legion_Npc.ReTurn
			= Warrior_P1.ReTurn = Warrior_P2.ReTurn = Warrior_P3.ReTurn = Warrior_P4.ReTurn = Warrior_P5.ReTurn = Warrior_P6.ReTurn
			= UI_View_Skill_obj.ReTurn = UI_View_Skill_obj_button.ReTurn = UI_View_UserItems_lan.ReTurn = UI_View_UserItems_lan_button.ReTurn
			= UI_dk_Legion_lan.ReTurn = UI_dk_Set.ReTurn = UI_dk_Set_Items_button.ReTurn = UI_dk_Set_Store_button.ReTurn = UI_dk_Set_Tab.ReTurn
			= UI_dk_UseItems.ReTurn = UI_dk_View.ReTurn = UI_dk_View_User.ReTurn = UI_dk_View_User_button.ReTurn
			= UI_dk_WorldTip.ReTurn = UI_dk_WorldTipRelife_button.ReTurn = UI_dk_WorldTip_button.ReTurn
			= UI_fire.ReTurn = UI_fire_NpcTagButton.ReTurn = UI_fire_User_Skill_button.ReTurn = UI_fire_War.ReTurn = UI_fire_War_LegionButton.ReTurn
			= UI_main_ViewTag_Button.ReTurn = UI_tab1.ReTurn = UI_tab2.ReTurn = UI_tab2_map_Button.ReTurn = UI_tab2_map_Fire_Button.ReTurn
			= UI_tab2_map_Pattern_Button.ReTurn = UI_tab3.ReTurn = UI_tab3_map_Button.ReTurn = UI_tab3_map_Fire_Button.ReTurn
			= UI_tab3_map_Pattern_Button.ReTurn = UI_tab4.ReTurn = UI_tab4_map_Fire_Button.ReTurn = UI_tab5_Lan.ReTurn = true;
	}

	/// <summary>
	/// Adds to the saved soul, or takes from it with a negative amount, within 0..999999999. Gains
	/// get the pact bonus and are written as the line the expedition reward tip shows.
	/// </summary>
	public static void GetSoul(int Soul) {
		if (Soul > 0) {
			Soul = (int)Mathf.Clamp(Soul * (1 + Vip_SoulUp), 0, 999999999);
			YZ_ReWard_string2 = Color_Blue + "灵魂×" + Soul + "\n";
		}
		PlayerPrefs.SetInt("Soul", Mathf.Clamp(PlayerPrefs.GetInt("Soul", 0) + Soul, 0, 999999999));
	}

	/// <summary>
	/// Same as GetSoul for the saved gold.
	/// </summary>
	public static void GetGold(int Gold) {
		if (Gold > 0) {
			Gold = (int)Mathf.Clamp(Gold * (1 + Vip_GoldUp), 0, 999999999);
			YZ_ReWard_string1 = Color_Yellow + "金币×" + Gold + "\n";
		}
		PlayerPrefs.SetInt("Gold", Mathf.Clamp(PlayerPrefs.GetInt("Gold", 0) + Gold, 0, 999999999));
	}

	/// <summary>
	/// Credits the fighting guardian: the one sent out in scene 1, the floor's own in scenes 2..7.
	/// </summary>
	public static void GetExp(int Exp) {
		int n = Scene_Num == 1 ? WarriorNum : Scene_Num - 1;
		if (n >= 1 && n <= 6) {
			PlayerPrefs.SetInt("Warrior_P" + n + "_Exp", Mathf.Clamp(PlayerPrefs.GetInt("Warrior_P" + n + "_Exp", 0) + (int)Mathf.Clamp(Exp * (1 + Vip_ExpUp), 0, 999999999), 0, 999999999));
		}
	}

	/// <summary>
	/// One hero soul of the slain enemy's rank (1..4) for the totem; the chosen country has one hero
	/// fewer (at 0 the world map shows it conquered).
	/// </summary>
	public static void GetHeroSoul(int Slv) {
		PlayerPrefs.SetInt("HeroSoul_" + Slv, PlayerPrefs.GetInt("HeroSoul_" + Slv, 0) + 1);
		PlayerPrefs.SetInt("Country_Hero_" + World_Num, Mathf.Clamp(PlayerPrefs.GetInt("Country_Hero_" + World_Num, PlayerPrefs.GetInt("Country_HeroMax_" + World_Num, 0)) - 1, 0, 999999999));
	}

	/// <summary>
	/// Only requests the video; the ad's callback grants the reward through AdsGetGold or AdsGetSoul.
	/// </summary>
	public static void Game_OpenADS() {
		UnityAdsExample.on = true;
	}

	public static void AdsGetGold() {
		GetGold(Ads_Get_Gold);
		UI_all.Panel_3JDK_Tip_on = true;
		UI_all.Panel_3JDK_Tip_Text = "获得 " + Ads_Get_Gold + "金币";
		UI_say.Say(Color_Yellow + "获得 " + Ads_Get_Gold + "金币");
		GameReTurn_All();
	}

	public static void AdsGetSoul() {
		GetSoul(Ads_Get_Soul);
		UI_all.Panel_3JDK_Tip_on = true;
		UI_all.Panel_3JDK_Tip_Text = "获得 " + Ads_Get_Soul + "灵魂";
		UI_say.Say(Color_Yellow + "获得 " + Ads_Get_Soul + "灵魂");
		GameReTurn_All();
	}
}

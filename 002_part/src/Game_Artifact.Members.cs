using UnityEngine;

// The other half of Game_Artifact: the members its Update, the artifact rows and buttons, the
// warriors and the enemies use. Artifacts are kept in PlayerPrefs as "<group>_<slot>_lv" and
// "<group>_<slot>_slv"; an artifact is owned once its level is above 0.
public partial class Game_Artifact
{
	// Set to run one load, compute and save pass in Update; true so the bonuses are computed once
	// at start.
	public static bool ReTurn = true;
	// Selected tab 1..18 (the groups all_ .. npchpdown_).
	public static int Tab_num = 1;
	// Slot 1..10 of the selected tab that Update checks next for a row.
	public static int AddButton_temp = 1;
	// One character per ID 1..180 at index ID (index 0 unused); '1' while that ID has a row.
	public static string Open_on = new string('0', 181);
	// Summed artifact levels x 3 (x 4 in scene 1); makes the enemies' artifact drop rarer.
	public static int Rate;

	// Bonus totals read by the player, the warriors and the enemies.
	public static float Artifact_Hp, Artifact_HpUp, Artifact_Mp, Artifact_MpUp;
	public static float Artifact_Atk, Artifact_AtkUp, Artifact_Matk, Artifact_MatkUp;
	public static float Artifact_Def, Artifact_DefUp, Artifact_Mdef, Artifact_MdefUp;
	public static float Artifact_NpcAtkDown, Artifact_NpcMatkDown, Artifact_NpcDefDown, Artifact_NpcMdefDown, Artifact_NpcHpDown;

	public UILabel label_tip;
	// The rows: UI_dk_Artifact_lan template, the grid they are added to and its scroll view.
	public GameObject Artifact_lan;
	public UIGrid Grid_Tag;
	public UIScrollView ScrollView;

	// Each star rank adds this share of the base value: value = lv x step x (1 + slv x Slv_Up).
	public float Slv_Up = 0.5f;

	private float Artifact_all;
	private int Rate_temp;
	private string AddButton_name;

	// Name = star-rank prefix ("Artifact_SlvName" + slv) + LvName (slot) + TypeName (tab).
	public string LvName1 = "一号";
	public string LvName2 = "二号";
	public string LvName3 = "三号";
	public string LvName4 = "四号";
	public string LvName5 = "五号";
	public string LvName6 = "六号";
	public string LvName7 = "七号";
	public string LvName8 = "八号";
	public string LvName9 = "九号";
	public string LvName10 = "十号";

	public string TypeName1 = "神器属性加成";
	public string TypeName2 = "生命值加成";
	public string TypeName3 = "生命值增加";
	public string TypeName4 = "魔法值加成";
	public string TypeName5 = "魔法值增加";
	public string TypeName6 = "物理攻击力加成";
	public string TypeName7 = "物理攻击力增加";
	public string TypeName8 = "魔法攻击力加成";
	public string TypeName9 = "魔法攻击力增加";
	public string TypeName10 = "物理防御力加成";
	public string TypeName11 = "物理防御力增加";
	public string TypeName12 = "魔法防御力加成";
	public string TypeName13 = "魔法防御力增加";
	public string TypeName14 = "勇者物理攻击力削减";
	public string TypeName15 = "勇者魔法攻击力削减";
	public string TypeName16 = "勇者物理防御力削减";
	public string TypeName17 = "勇者魔法防御力削减";
	public string TypeName18 = "勇者生命值削减";

	// Tab 1, all_1..10: 神器属性加成
	private int all_1_lv, all_2_lv, all_3_lv, all_4_lv, all_5_lv, all_6_lv, all_7_lv, all_8_lv, all_9_lv, all_10_lv;
	private int all_1_slv, all_2_slv, all_3_slv, all_4_slv, all_5_slv, all_6_slv, all_7_slv, all_8_slv, all_9_slv, all_10_slv;
	private string all_1_name, all_2_name, all_3_name, all_4_name, all_5_name, all_6_name, all_7_name, all_8_name, all_9_name, all_10_name;
	private float all_1, all_2, all_3, all_4, all_5, all_6, all_7, all_8, all_9, all_10;

	// Tab 2, hp_1..10: 生命值加成
	private int hp_1_lv, hp_2_lv, hp_3_lv, hp_4_lv, hp_5_lv, hp_6_lv, hp_7_lv, hp_8_lv, hp_9_lv, hp_10_lv;
	private int hp_1_slv, hp_2_slv, hp_3_slv, hp_4_slv, hp_5_slv, hp_6_slv, hp_7_slv, hp_8_slv, hp_9_slv, hp_10_slv;
	private string hp_1_name, hp_2_name, hp_3_name, hp_4_name, hp_5_name, hp_6_name, hp_7_name, hp_8_name, hp_9_name, hp_10_name;
	private float Hp_1, Hp_2, Hp_3, Hp_4, Hp_5, Hp_6, Hp_7, Hp_8, Hp_9, Hp_10;

	// Tab 3, hpup_1..10: 生命值增加
	private int hpup_1_lv, hpup_2_lv, hpup_3_lv, hpup_4_lv, hpup_5_lv, hpup_6_lv, hpup_7_lv, hpup_8_lv, hpup_9_lv, hpup_10_lv;
	private int hpup_1_slv, hpup_2_slv, hpup_3_slv, hpup_4_slv, hpup_5_slv, hpup_6_slv, hpup_7_slv, hpup_8_slv, hpup_9_slv, hpup_10_slv;
	private string hpup_1_name, hpup_2_name, hpup_3_name, hpup_4_name, hpup_5_name, hpup_6_name, hpup_7_name, hpup_8_name, hpup_9_name, hpup_10_name;
	private float HpUp_1, HpUp_2, HpUp_3, HpUp_4, HpUp_5, HpUp_6, HpUp_7, HpUp_8, HpUp_9, HpUp_10;

	// Tab 4, mp_1..10: 魔法值加成
	private int mp_1_lv, mp_2_lv, mp_3_lv, mp_4_lv, mp_5_lv, mp_6_lv, mp_7_lv, mp_8_lv, mp_9_lv, mp_10_lv;
	private int mp_1_slv, mp_2_slv, mp_3_slv, mp_4_slv, mp_5_slv, mp_6_slv, mp_7_slv, mp_8_slv, mp_9_slv, mp_10_slv;
	private string mp_1_name, mp_2_name, mp_3_name, mp_4_name, mp_5_name, mp_6_name, mp_7_name, mp_8_name, mp_9_name, mp_10_name;
	private float Mp_1, Mp_2, Mp_3, Mp_4, Mp_5, Mp_6, Mp_7, Mp_8, Mp_9, Mp_10;

	// Tab 5, mpup_1..10: 魔法值增加
	private int mpup_1_lv, mpup_2_lv, mpup_3_lv, mpup_4_lv, mpup_5_lv, mpup_6_lv, mpup_7_lv, mpup_8_lv, mpup_9_lv, mpup_10_lv;
	private int mpup_1_slv, mpup_2_slv, mpup_3_slv, mpup_4_slv, mpup_5_slv, mpup_6_slv, mpup_7_slv, mpup_8_slv, mpup_9_slv, mpup_10_slv;
	private string mpup_1_name, mpup_2_name, mpup_3_name, mpup_4_name, mpup_5_name, mpup_6_name, mpup_7_name, mpup_8_name, mpup_9_name, mpup_10_name;
	private float MpUp_1, MpUp_2, MpUp_3, MpUp_4, MpUp_5, MpUp_6, MpUp_7, MpUp_8, MpUp_9, MpUp_10;

	// Tab 6, atk_1..10: 物理攻击力加成
	private int atk_1_lv, atk_2_lv, atk_3_lv, atk_4_lv, atk_5_lv, atk_6_lv, atk_7_lv, atk_8_lv, atk_9_lv, atk_10_lv;
	private int atk_1_slv, atk_2_slv, atk_3_slv, atk_4_slv, atk_5_slv, atk_6_slv, atk_7_slv, atk_8_slv, atk_9_slv, atk_10_slv;
	private string atk_1_name, atk_2_name, atk_3_name, atk_4_name, atk_5_name, atk_6_name, atk_7_name, atk_8_name, atk_9_name, atk_10_name;
	private float Atk_1, Atk_2, Atk_3, Atk_4, Atk_5, Atk_6, Atk_7, Atk_8, Atk_9, Atk_10;

	// Tab 7, atkup_1..10: 物理攻击力增加
	private int atkup_1_lv, atkup_2_lv, atkup_3_lv, atkup_4_lv, atkup_5_lv, atkup_6_lv, atkup_7_lv, atkup_8_lv, atkup_9_lv, atkup_10_lv;
	private int atkup_1_slv, atkup_2_slv, atkup_3_slv, atkup_4_slv, atkup_5_slv, atkup_6_slv, atkup_7_slv, atkup_8_slv, atkup_9_slv, atkup_10_slv;
	private string atkup_1_name, atkup_2_name, atkup_3_name, atkup_4_name, atkup_5_name, atkup_6_name, atkup_7_name, atkup_8_name, atkup_9_name, atkup_10_name;
	private float AtkUp_1, AtkUp_2, AtkUp_3, AtkUp_4, AtkUp_5, AtkUp_6, AtkUp_7, AtkUp_8, AtkUp_9, AtkUp_10;

	// Tab 8, matk_1..10: 魔法攻击力加成
	private int matk_1_lv, matk_2_lv, matk_3_lv, matk_4_lv, matk_5_lv, matk_6_lv, matk_7_lv, matk_8_lv, matk_9_lv, matk_10_lv;
	private int matk_1_slv, matk_2_slv, matk_3_slv, matk_4_slv, matk_5_slv, matk_6_slv, matk_7_slv, matk_8_slv, matk_9_slv, matk_10_slv;
	private string matk_1_name, matk_2_name, matk_3_name, matk_4_name, matk_5_name, matk_6_name, matk_7_name, matk_8_name, matk_9_name, matk_10_name;
	private float Matk_1, Matk_2, Matk_3, Matk_4, Matk_5, Matk_6, Matk_7, Matk_8, Matk_9, Matk_10;

	// Tab 9, matkup_1..10: 魔法攻击力增加
	private int matkup_1_lv, matkup_2_lv, matkup_3_lv, matkup_4_lv, matkup_5_lv, matkup_6_lv, matkup_7_lv, matkup_8_lv, matkup_9_lv, matkup_10_lv;
	private int matkup_1_slv, matkup_2_slv, matkup_3_slv, matkup_4_slv, matkup_5_slv, matkup_6_slv, matkup_7_slv, matkup_8_slv, matkup_9_slv, matkup_10_slv;
	private string matkup_1_name, matkup_2_name, matkup_3_name, matkup_4_name, matkup_5_name, matkup_6_name, matkup_7_name, matkup_8_name, matkup_9_name, matkup_10_name;
	private float MatkUp_1, MatkUp_2, MatkUp_3, MatkUp_4, MatkUp_5, MatkUp_6, MatkUp_7, MatkUp_8, MatkUp_9, MatkUp_10;

	// Tab 10, def_1..10: 物理防御力加成
	private int def_1_lv, def_2_lv, def_3_lv, def_4_lv, def_5_lv, def_6_lv, def_7_lv, def_8_lv, def_9_lv, def_10_lv;
	private int def_1_slv, def_2_slv, def_3_slv, def_4_slv, def_5_slv, def_6_slv, def_7_slv, def_8_slv, def_9_slv, def_10_slv;
	private string def_1_name, def_2_name, def_3_name, def_4_name, def_5_name, def_6_name, def_7_name, def_8_name, def_9_name, def_10_name;
	private float Def_1, Def_2, Def_3, Def_4, Def_5, Def_6, Def_7, Def_8, Def_9, Def_10;

	// Tab 11, defup_1..10: 物理防御力增加
	private int defup_1_lv, defup_2_lv, defup_3_lv, defup_4_lv, defup_5_lv, defup_6_lv, defup_7_lv, defup_8_lv, defup_9_lv, defup_10_lv;
	private int defup_1_slv, defup_2_slv, defup_3_slv, defup_4_slv, defup_5_slv, defup_6_slv, defup_7_slv, defup_8_slv, defup_9_slv, defup_10_slv;
	private string defup_1_name, defup_2_name, defup_3_name, defup_4_name, defup_5_name, defup_6_name, defup_7_name, defup_8_name, defup_9_name, defup_10_name;
	private float DefUp_1, DefUp_2, DefUp_3, DefUp_4, DefUp_5, DefUp_6, DefUp_7, DefUp_8, DefUp_9, DefUp_10;

	// Tab 12, mdef_1..10: 魔法防御力加成
	private int mdef_1_lv, mdef_2_lv, mdef_3_lv, mdef_4_lv, mdef_5_lv, mdef_6_lv, mdef_7_lv, mdef_8_lv, mdef_9_lv, mdef_10_lv;
	private int mdef_1_slv, mdef_2_slv, mdef_3_slv, mdef_4_slv, mdef_5_slv, mdef_6_slv, mdef_7_slv, mdef_8_slv, mdef_9_slv, mdef_10_slv;
	private string mdef_1_name, mdef_2_name, mdef_3_name, mdef_4_name, mdef_5_name, mdef_6_name, mdef_7_name, mdef_8_name, mdef_9_name, mdef_10_name;
	private float Mdef_1, Mdef_2, Mdef_3, Mdef_4, Mdef_5, Mdef_6, Mdef_7, Mdef_8, Mdef_9, Mdef_10;

	// Tab 13, mdefup_1..10: 魔法防御力增加
	private int mdefup_1_lv, mdefup_2_lv, mdefup_3_lv, mdefup_4_lv, mdefup_5_lv, mdefup_6_lv, mdefup_7_lv, mdefup_8_lv, mdefup_9_lv, mdefup_10_lv;
	private int mdefup_1_slv, mdefup_2_slv, mdefup_3_slv, mdefup_4_slv, mdefup_5_slv, mdefup_6_slv, mdefup_7_slv, mdefup_8_slv, mdefup_9_slv, mdefup_10_slv;
	private string mdefup_1_name, mdefup_2_name, mdefup_3_name, mdefup_4_name, mdefup_5_name, mdefup_6_name, mdefup_7_name, mdefup_8_name, mdefup_9_name, mdefup_10_name;
	private float MdefUp_1, MdefUp_2, MdefUp_3, MdefUp_4, MdefUp_5, MdefUp_6, MdefUp_7, MdefUp_8, MdefUp_9, MdefUp_10;

	// Tab 14, npcatkdown_1..10: 勇者物理攻击力削减
	private int npcatkdown_1_lv, npcatkdown_2_lv, npcatkdown_3_lv, npcatkdown_4_lv, npcatkdown_5_lv, npcatkdown_6_lv, npcatkdown_7_lv, npcatkdown_8_lv, npcatkdown_9_lv, npcatkdown_10_lv;
	private int npcatkdown_1_slv, npcatkdown_2_slv, npcatkdown_3_slv, npcatkdown_4_slv, npcatkdown_5_slv, npcatkdown_6_slv, npcatkdown_7_slv, npcatkdown_8_slv, npcatkdown_9_slv, npcatkdown_10_slv;
	private string npcatkdown_1_name, npcatkdown_2_name, npcatkdown_3_name, npcatkdown_4_name, npcatkdown_5_name, npcatkdown_6_name, npcatkdown_7_name, npcatkdown_8_name, npcatkdown_9_name, npcatkdown_10_name;
	private float NpcAtkDown_1, NpcAtkDown_2, NpcAtkDown_3, NpcAtkDown_4, NpcAtkDown_5, NpcAtkDown_6, NpcAtkDown_7, NpcAtkDown_8, NpcAtkDown_9, NpcAtkDown_10;

	// Tab 15, npcmatkdown_1..10: 勇者魔法攻击力削减
	private int npcmatkdown_1_lv, npcmatkdown_2_lv, npcmatkdown_3_lv, npcmatkdown_4_lv, npcmatkdown_5_lv, npcmatkdown_6_lv, npcmatkdown_7_lv, npcmatkdown_8_lv, npcmatkdown_9_lv, npcmatkdown_10_lv;
	private int npcmatkdown_1_slv, npcmatkdown_2_slv, npcmatkdown_3_slv, npcmatkdown_4_slv, npcmatkdown_5_slv, npcmatkdown_6_slv, npcmatkdown_7_slv, npcmatkdown_8_slv, npcmatkdown_9_slv, npcmatkdown_10_slv;
	private string npcmatkdown_1_name, npcmatkdown_2_name, npcmatkdown_3_name, npcmatkdown_4_name, npcmatkdown_5_name, npcmatkdown_6_name, npcmatkdown_7_name, npcmatkdown_8_name, npcmatkdown_9_name, npcmatkdown_10_name;
	private float NpcMatkDown_1, NpcMatkDown_2, NpcMatkDown_3, NpcMatkDown_4, NpcMatkDown_5, NpcMatkDown_6, NpcMatkDown_7, NpcMatkDown_8, NpcMatkDown_9, NpcMatkDown_10;

	// Tab 16, npcdefdown_1..10: 勇者物理防御力削减
	private int npcdefdown_1_lv, npcdefdown_2_lv, npcdefdown_3_lv, npcdefdown_4_lv, npcdefdown_5_lv, npcdefdown_6_lv, npcdefdown_7_lv, npcdefdown_8_lv, npcdefdown_9_lv, npcdefdown_10_lv;
	private int npcdefdown_1_slv, npcdefdown_2_slv, npcdefdown_3_slv, npcdefdown_4_slv, npcdefdown_5_slv, npcdefdown_6_slv, npcdefdown_7_slv, npcdefdown_8_slv, npcdefdown_9_slv, npcdefdown_10_slv;
	private string npcdefdown_1_name, npcdefdown_2_name, npcdefdown_3_name, npcdefdown_4_name, npcdefdown_5_name, npcdefdown_6_name, npcdefdown_7_name, npcdefdown_8_name, npcdefdown_9_name, npcdefdown_10_name;
	private float NpcDefDown_1, NpcDefDown_2, NpcDefDown_3, NpcDefDown_4, NpcDefDown_5, NpcDefDown_6, NpcDefDown_7, NpcDefDown_8, NpcDefDown_9, NpcDefDown_10;

	// Tab 17, npcmdefdown_1..10: 勇者魔法防御力削减
	private int npcmdefdown_1_lv, npcmdefdown_2_lv, npcmdefdown_3_lv, npcmdefdown_4_lv, npcmdefdown_5_lv, npcmdefdown_6_lv, npcmdefdown_7_lv, npcmdefdown_8_lv, npcmdefdown_9_lv, npcmdefdown_10_lv;
	private int npcmdefdown_1_slv, npcmdefdown_2_slv, npcmdefdown_3_slv, npcmdefdown_4_slv, npcmdefdown_5_slv, npcmdefdown_6_slv, npcmdefdown_7_slv, npcmdefdown_8_slv, npcmdefdown_9_slv, npcmdefdown_10_slv;
	private string npcmdefdown_1_name, npcmdefdown_2_name, npcmdefdown_3_name, npcmdefdown_4_name, npcmdefdown_5_name, npcmdefdown_6_name, npcmdefdown_7_name, npcmdefdown_8_name, npcmdefdown_9_name, npcmdefdown_10_name;
	private float NpcMdefDown_1, NpcMdefDown_2, NpcMdefDown_3, NpcMdefDown_4, NpcMdefDown_5, NpcMdefDown_6, NpcMdefDown_7, NpcMdefDown_8, NpcMdefDown_9, NpcMdefDown_10;

	// Tab 18, npchpdown_1..10: 勇者生命值削减
	private int npchpdown_1_lv, npchpdown_2_lv, npchpdown_3_lv, npchpdown_4_lv, npchpdown_5_lv, npchpdown_6_lv, npchpdown_7_lv, npchpdown_8_lv, npchpdown_9_lv, npchpdown_10_lv;
	private int npchpdown_1_slv, npchpdown_2_slv, npchpdown_3_slv, npchpdown_4_slv, npchpdown_5_slv, npchpdown_6_slv, npchpdown_7_slv, npchpdown_8_slv, npchpdown_9_slv, npchpdown_10_slv;
	private string npchpdown_1_name, npchpdown_2_name, npchpdown_3_name, npchpdown_4_name, npchpdown_5_name, npchpdown_6_name, npchpdown_7_name, npchpdown_8_name, npchpdown_9_name, npchpdown_10_name;
	private float NpcHpDown_1, NpcHpDown_2, NpcHpDown_3, NpcHpDown_4, NpcHpDown_5, NpcHpDown_6, NpcHpDown_7, NpcHpDown_8, NpcHpDown_9, NpcHpDown_10;

	// Adds the row of an owned artifact to the list, once while its Open_on flag is '0'.
	void AddButton_ReTurn(int Button_ID, string Button_Name)
	{
		if (Open_on.Substring(Button_ID, 1) == "0")
		{
			// The row copies ID and Name into its buttons in its Start, which runs after this.
			GameObject obj = NGUITools.AddChild(Grid_Tag.gameObject, Artifact_lan);
			obj.GetComponent<UI_dk_Artifact_lan>().ID = Button_ID;
			obj.GetComponent<UI_dk_Artifact_lan>().Name = Button_Name;
			Grid_Tag.enabled = true;
			ScrollView.ResetPosition();

			Open_on = Open_on.Remove(Button_ID, 1);
			Open_on = Open_on.Insert(Button_ID, "1");
		}
	}

	// An enemy dropped artifact ID 1..180: tab (ID-1)/10+1, slot (ID-1)%10+1. A new one starts at
	// Lv 1, one already owned gains a level (up to 100).
	public static void GetArtifact(int ID)
	{
		string[] Group = { "all_", "hp_", "hpup_", "mp_", "mpup_", "atk_", "atkup_", "matk_", "matkup_", "def_", "defup_", "mdef_", "mdefup_", "npcatkdown_", "npcmatkdown_", "npcdefdown_", "npcmdefdown_", "npchpdown_" };
		string Name = Group[(ID - 1) / 10] + ((ID - 1) % 10 + 1);
		PlayerPrefs.SetInt(Name + "_lv", Mathf.Clamp(PlayerPrefs.GetInt(Name + "_lv", 0) + 1, 1, 100));

		// Recompute the bonuses and check the list again so an open panel shows the new row.
		AddButton_temp = 1;
		ReTurn = true;
	}

	// Level up with shards; UI_dk_Artifact_lan_button checks the price and the cap (Lv 100).
	public static void GetArtifactName(string Name, int Price)
	{
		PlayerPrefs.SetInt("Items_ArtifactUp", PlayerPrefs.GetInt("Items_ArtifactUp", 0) - Price);
		PlayerPrefs.SetInt(Name + "_lv", PlayerPrefs.GetInt(Name + "_lv", 0) + 1);
	}

	// Star up with world-tree fruit; UI_dk_Artifact_lan_button checks the price and the cap (star 3).
	public static void GetArtifactSlvUpName(string Name, int Price)
	{
		PlayerPrefs.SetInt("Items_WorldTreeFruit", PlayerPrefs.GetInt("Items_WorldTreeFruit", 0) - Price);
		PlayerPrefs.SetInt(Name + "_slv", PlayerPrefs.GetInt(Name + "_slv", 0) + 1);
	}
}

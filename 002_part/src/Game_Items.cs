using UnityEngine;

/// <summary>
/// Item store: the counts live in PlayerPrefs under the item key (e.g. "Items_Hp"), and Start
/// writes each item's name, tip, unit price and currency ("_Name", "_Tip", "_Buy", "_SoulOrGold")
/// that the dialogs read.
/// </summary>
public class Game_Items : MonoBehaviour
{
	/// <summary>
	/// Item id 0..9 as used by YZ_ItemsReWard and Game.CY_ItemsID. Items_Exp1 = 8 and Items_Exp2 = 9
	/// as in UI_dk_UseItems.
	/// </summary>
	public static string[] Items_ID = {
		"Items_Hp",
		"Items_Mp",
		"Items_ReLifeSoul",
		"Items_EpicFragments",
		"Items_Crystal",
		"Items_SoulStone",
		"Items_ArtifactUp",
		"Items_WorldTreeFruit",
		"Items_Exp1",
		"Items_Exp2"
	};

	void Start ()
	{
		//道具信息 名称，说明，单价，货币（0灵魂 1金币）
		SetItems ("Items_Hp", "生命药水", "恢复守护者三分之一的生命值", 100, 1);
		SetItems ("Items_Mp", "魔法药水", "恢复守护者三分之一的魔法值", 100, 1);
		SetItems ("Items_ReLifeSoul", "转生之魂", "集齐100个可让守护者转生", 1000, 0);
		SetItems ("Items_EpicFragments", "史诗碎片", "持有后可开启史诗模式", 10000, 0);
		SetItems ("Items_Crystal", "技能水晶", "用于提升技能等级", 10, 1);
		SetItems ("Items_SoulStone", "契约魂石", "用于提升契约技能等级", 100, 1);
		SetItems ("Items_ArtifactUp", "神器碎片", "用于提升神器等级", 100, 0);
		SetItems ("Items_WorldTreeFruit", "世界树果实", "用于提升神器星级", 100, 0);
		SetItems ("Items_Exp1", "经验之书", "使用后守护者获得1000经验", 1000, 1);
		SetItems ("Items_Exp2", "高级经验之书", "使用后守护者获得10000经验", 8000, 1);
	}

	static void SetItems (string Key, string Name, string Tip, int Buy, int SoulOrGold)
	{
		PlayerPrefs.SetString (Key + "_Name", Name);
		PlayerPrefs.SetString (Key + "_Tip", Tip);
		PlayerPrefs.SetInt (Key + "_Buy", Buy);
		PlayerPrefs.SetInt (Key + "_SoulOrGold", SoulOrGold);
	}

	/// <summary>
	/// Adds Num (negative to spend) to the item count. Tip true announces the gain in the tip panel
	/// and the log, as the gift packs need.
	/// </summary>
	public static void GetItems (string Key, int Num, bool Tip = false)
	{
		PlayerPrefs.SetInt (Key, Mathf.Clamp (PlayerPrefs.GetInt (Key, 0) + Num, 0, 999999999));
		if (Tip) {
			UI_all.Panel_BRINOVO_Tip_on = true;
			UI_all.Panel_BRINOVO_Tip_Text = "获得 " + PlayerPrefs.GetString (Key + "_Name", string.Empty) + "×" + Num;
			UI_say.Say (Game.Color_Yellow + "获得 " + PlayerPrefs.GetString (Key + "_Name", string.Empty) + "×" + Num);
		}
	}

	/// <summary>
	/// Pays Price in soul or gold as Key + "_SoulOrGold" says, then adds Num items. Refused when the
	/// balance is short.
	/// </summary>
	public static void BuyItems (string Key, int Num, int Price)
	{
		switch (PlayerPrefs.GetInt (Key + "_SoulOrGold", 0)) {//0灵魂 1金币
		case 0:
			if (PlayerPrefs.GetInt ("Soul", 0) >= Price) {
				Game.GetSoul (-Price);
				GetItems (Key, Num, true);
			} else {
				UI_all.Panel_BRINOVO_Tip_on = true;
				UI_all.Panel_BRINOVO_Tip_Text = "缺少灵魂";
				UI_say.Say (Game.Color_Red + "缺少灵魂");
			}
			break;
		default:
			if (PlayerPrefs.GetInt ("Gold", 0) >= Price) {
				Game.GetGold (-Price);
				GetItems (Key, Num, true);
			} else {
				UI_all.Panel_BRINOVO_Tip_on = true;
				UI_all.Panel_BRINOVO_Tip_Text = "缺少金币";
				UI_say.Say (Game.Color_Red + "缺少金币");
			}
			break;
		}
	}

	/// <summary>
	/// Gives guardian Warrior_P{UserID} the experience of Num exp items of the kind (1 Items_Exp1,
	/// 2 Items_Exp2). The caller takes the items with GetItems.
	/// </summary>
	public static void UseItemsExp (int Type, int UserID, int Num)
	{
		int Exp = 0;
		switch (Type) {
		case 1:
			Exp = 1000 * Num;
			break;
		case 2:
			Exp = 10000 * Num;
			break;
		}
		PlayerPrefs.SetInt ("Warrior_P" + UserID + "_Exp", Mathf.Clamp (PlayerPrefs.GetInt ("Warrior_P" + UserID + "_Exp", 0) + Exp, 0, 999999999));
		UI_say.Say (Game.Color_White + PlayerPrefs.GetString ("Warrior_P" + UserID + "_Name", string.Empty) + Game.Color_Green + " 获得 " + Exp + "经验");
	}

	/// <summary>
	/// Legion war reward: Num of item ID (0..9). Its line goes into the first empty
	/// Game.YZ_ReWard_string1..5, which UI_fire_War joins right after the calls.
	/// </summary>
	public static void YZ_ItemsReWard (int ID, int Num)
	{
		GetItems (Items_ID [ID], Num, false);
		string text = Game.Color_White + PlayerPrefs.GetString (Items_ID [ID] + "_Name", string.Empty) + Game.Color_Yellow + "×" + Num + "\n";
		if (string.IsNullOrEmpty (Game.YZ_ReWard_string1)) {
			Game.YZ_ReWard_string1 = text;
		} else if (string.IsNullOrEmpty (Game.YZ_ReWard_string2)) {
			Game.YZ_ReWard_string2 = text;
		} else if (string.IsNullOrEmpty (Game.YZ_ReWard_string3)) {
			Game.YZ_ReWard_string3 = text;
		} else if (string.IsNullOrEmpty (Game.YZ_ReWard_string4)) {
			Game.YZ_ReWard_string4 = text;
		} else {
			Game.YZ_ReWard_string5 = text;
		}
	}

	/// <summary>
	/// Arena win: gives the current prize Game.CY_ItemsID, Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate
	/// of it. Id 10 is contract time in seconds (shown in hours on tab 4); 0..9 are items.
	/// </summary>
	public static void CY_ItemsReWard ()
	{
		switch (Game.CY_ItemsID) {
		case 10:
			Game.Vip_timer += Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate;
			PlayerPrefs.SetFloat ("Vip_timer", Game.Vip_timer);
			UI_all.Panel_BRINOVO_Tip_on = true;
			UI_all.Panel_BRINOVO_Tip_Text = "获得 " + Game.CY_ItemsName + " " + (Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate / 3600f).ToString ("0.0") + "小时";
			UI_say.Say (Game.Color_Yellow + "获得 " + Game.CY_ItemsName + " " + (Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate / 3600f).ToString ("0.0") + "小时");
			break;
		default:
			GetItems (Items_ID [Game.CY_ItemsID], Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate, true);
			break;
		}
	}
}

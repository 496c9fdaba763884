/*
 * Fills the party view about once a second, or at once when ReTurn is set, while
 * UI_all.Panel_View_on is true. It sets seven slots, with index 0 for the main character and 1-6
 * for the warriors. Each slot gets an icon, a level and name label, and HP and MP bars. Every
 * array needs at least seven elements. Warrior data comes from PlayerPrefs keys of the form
 * "Warrior_P{n}_...", and the main character's name comes from Player.Name.
 */
using UnityEngine;

public class UI_dk_View : MonoBehaviour {

	public static bool ReTurn = false;

	/// <summary>
	/// The timer starts at 0 and counts only while the panel is open, so the first fill comes about
	/// a second after opening unless ReTurn is set.
	/// </summary>
	float ReTurnCD;

	public UISprite[] icon_Apc;//角色标志
	public UILabel[] label_name;//bar文本名字
	public UIScrollBar[] Bar_Hp;//血量bar
	public UIScrollBar[] Bar_Mp;//魔力bar
	
	// Update is called once per frame
	void LateUpdate () {

		if (UI_all.Panel_View_on) {

			if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1f * Time.timeScale) {
				ReTurnCD = 0f;
				ReTurn = false;

				icon_Apc [0].spriteName = "UI_icon_boss";
				icon_Apc [1].spriteName = "UI_icon_w1";
				icon_Apc [2].spriteName = "UI_icon_w2";
				icon_Apc [3].spriteName = "UI_icon_w3";
				icon_Apc [4].spriteName = "UI_icon_w4";
				icon_Apc [5].spriteName = "UI_icon_w5";
				icon_Apc [6].spriteName = "UI_icon_w6";

				//主角

				label_name [0].text = "Lv.??? " + Player.Name;

				// A missing level shows as 1 and a missing name as empty text.
				label_name [1].text = "Lv." + PlayerPrefs.GetInt ("Warrior_P1_Lv", 1) + " " + PlayerPrefs.GetString ("Warrior_P1_Name", string.Empty);
				label_name [2].text = "Lv." + PlayerPrefs.GetInt ("Warrior_P2_Lv", 1) + " " + PlayerPrefs.GetString ("Warrior_P2_Name", string.Empty);
				label_name [3].text = "Lv." + PlayerPrefs.GetInt ("Warrior_P3_Lv", 1) + " " + PlayerPrefs.GetString ("Warrior_P3_Name", string.Empty);
				label_name [4].text = "Lv." + PlayerPrefs.GetInt ("Warrior_P4_Lv", 1) + " " + PlayerPrefs.GetString ("Warrior_P4_Name", string.Empty);
				label_name [5].text = "Lv." + PlayerPrefs.GetInt ("Warrior_P5_Lv", 1) + " " + PlayerPrefs.GetString ("Warrior_P5_Name", string.Empty);
				label_name [6].text = "Lv." + PlayerPrefs.GetInt ("Warrior_P6_Lv", 1) + " " + PlayerPrefs.GetString ("Warrior_P6_Name", string.Empty);

				//主角血条自动满
				Bar_Hp [0].barSize = 1f;
				// Each bar is current over max, so Hp 150 with HpMax 200 gives 0.75. The clamp to
				// 0 to 1 shows values above max as full and negative values as empty.
				Bar_Hp [1].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P1_Hp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P1_HpMax", 0), 0f, 1f);
				Bar_Hp [2].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P2_Hp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P2_HpMax", 0), 0f, 1f);
				Bar_Hp [3].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P3_Hp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P3_HpMax", 0), 0f, 1f);
				Bar_Hp [4].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P4_Hp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P4_HpMax", 0), 0f, 1f);
				Bar_Hp [5].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P5_Hp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P5_HpMax", 0), 0f, 1f);
				Bar_Hp [6].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P6_Hp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P6_HpMax", 0), 0f, 1f);

				//主角魔条自动满
				Bar_Mp [0].barSize = 1f;
				// MP bars follow the same ratio and clamp as the HP bars.
				Bar_Mp [1].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P1_Mp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P1_MpMax", 0), 0f, 1f);
				Bar_Mp [2].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P2_Mp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P2_MpMax", 0), 0f, 1f);
				Bar_Mp [3].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P3_Mp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P3_MpMax", 0), 0f, 1f);
				Bar_Mp [4].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P4_Mp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P4_MpMax", 0), 0f, 1f);
				Bar_Mp [5].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P5_Mp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P5_MpMax", 0), 0f, 1f);
				Bar_Mp [6].barSize = Mathf.Clamp ((float)PlayerPrefs.GetInt ("Warrior_P6_Mp", 0) / (float)PlayerPrefs.GetInt ("Warrior_P6_MpMax", 0), 0f, 1f);

			}
		}
	}
}

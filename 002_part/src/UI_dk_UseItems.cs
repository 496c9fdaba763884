/*
 * Runs the use dialog for EXP items 8 and 9. UseItems_ID picks the item, UseNum holds the amount
 * that the stepper buttons change, and Use_on is the request the use button raises. Each refresh
 * reads the viewed character's have and dead flags, fills the icon, name, count and tip, and caps
 * UseNum to the owned count. A pending request is applied and then the dialog closes.
 */
using UnityEngine;

public class UI_dk_UseItems : MonoBehaviour {

	/// <summary>
	/// It starts as true so the first LateUpdate refreshes without waiting for the timer.
	/// </summary>
	public static bool ReTurn = true;

	private float ReTurnCD;

	public static int UseItems_ID;

	public static int UseNum = 1;

	public UISprite icon;
	public UILabel label_name;
	public UILabel label_num;
	public UILabel label_tip;
	public UILabel label_UseNum;
	int UseNum_Max;

	public static bool Use_on;//使用道具

	int TagID;//主角ID缓存
	int TagHave;//主角是否有效
	int TagDead;//主角是否死亡

	// Use this for initialization
	void Start () {

		icon.spriteName = string.Empty;
		label_name.text = string.Empty;
		label_num.text = string.Empty;
		label_tip.text = string.Empty;
		label_UseNum.text = string.Empty;
	}

	// Update is called once per frame
	void LateUpdate () {

		// This runs every frame and caps the amount at 1 to 100. The cap to the owned count
		// happens only on refresh, so with 30 owned a UseNum of 45 shows until the next refresh
		// lowers it to 30.
		UseNum = Mathf.Clamp (UseNum, 1, 100);

		label_UseNum.text = UseNum.ToString ();

		if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1f * Time.timeScale) {
			ReTurnCD = 0f;
			ReTurn = false;

			TagID = UI_all.View_User_ID;
			TagHave = PlayerPrefs.GetInt ("Warrior_P" + TagID + "_Have",0);
			TagDead = PlayerPrefs.GetInt ("Warrior_P" + TagID + "_Dead",0);

			switch (UseItems_ID) {

			case 8:

				icon.spriteName = "Items_Exp1";
				label_name.text = PlayerPrefs.GetString ("Items_Exp1_Name", string.Empty);
				label_num.text = "拥有：" + PlayerPrefs.GetInt ("Items_Exp1", 0);
				label_tip.text = PlayerPrefs.GetString ("Items_Exp1_Tip", string.Empty);
				UseNum_Max = PlayerPrefs.GetInt ("Items_Exp1",0);
				// With none owned the maximum is 0, and Mathf.Clamp(1, 1, 0) returns 0 until the
				// next frame's cap raises it back to 1.
				UseNum = Mathf.Clamp (UseNum, 1, UseNum_Max);

				/// <summary>
				///使用按钮
				///SetExp_Type 经验获取类型0道具，1战斗掉落，2给别人分钱
				///Items_Exp1 = 8
				/// </summary>

				if (Use_on) {
					Use_on = false;

					//新版给某人

					if (TagHave == 1 && TagDead == 0) {
						Game_Items.UseItemsExp (1, UI_all.View_User_ID,UseNum);
						Game_Items.GetItems ("Items_Exp1", - UseNum,false);
					
					} else {
						UI_all.Panel_3JDK_Tip_on = true;
						UI_all.Panel_3JDK_Tip_Text = Game.Color_Red + "条件不足";
						UI_say.Say (Game.Color_Red + "条件不足");
					}
					UseNum = 1;
					UI_all.Close_UI (52);
					Game.GameReTurn_All ();
				}

				break;

			case 9:

				icon.spriteName = "Items_Exp2";
				label_name.text = PlayerPrefs.GetString ("Items_Exp2_Name", string.Empty);
				label_num.text = "拥有：" + PlayerPrefs.GetInt ("Items_Exp2", 0);
				label_tip.text = PlayerPrefs.GetString ("Items_Exp2_Tip", string.Empty);
				UseNum_Max = PlayerPrefs.GetInt ("Items_Exp2",0);
				UseNum = Mathf.Clamp (UseNum, 1, UseNum_Max);

				/// <summary>
				///使用按钮
				///SetExp_Type 经验获取类型0道具，1战斗掉落，2给别人分钱
				///Items_Exp2 = 9
				/// </summary>

				if (Use_on) {
					Use_on = false;

					//新版给某人

					if (TagHave == 1 && TagDead == 0) {
						Game_Items.UseItemsExp (2, UI_all.View_User_ID,UseNum);
						Game_Items.GetItems ("Items_Exp2", -UseNum,false);
					
					} else {
						UI_all.Panel_3JDK_Tip_on = true;
						UI_all.Panel_3JDK_Tip_Text = Game.Color_Red + "条件不足";
						UI_say.Say (Game.Color_Red + "条件不足");
					}
					UseNum = 1;
					UI_all.Close_UI (52);
					Game.GameReTurn_All ();
				}

				break;

			}


		}
	}
}

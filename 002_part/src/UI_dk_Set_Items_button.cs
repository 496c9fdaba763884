/*
 * Shows one item slot on the game tab. While the settings panel is on tab 0, it refreshes its
 * name, icon and owned count from PlayerPrefs keys built on ItemsName about once a second, or at
 * once when ReTurn is set. A click opens the buy panel for that item with quantity 1.
 */
using UnityEngine;

public class UI_dk_Set_Items_button : MonoBehaviour {

	public static bool ReTurn = false;

	public int Num;
	public string ItemsName;
	public UILabel label_name;
	public UILabel label_num;
	public UISprite icon;

	//回归cd
	private float ReTurnCD = 1f;
	
	// Update is called once per frame
	void LateUpdate () {

		if (UI_all.Panel_Set_on
			&& UI_dk_Set.Set_TabID == 0) {//0游戏，1商店

			if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1f * Time.timeScale) {
				ReTurnCD = 0f;
				ReTurn = false;

				if (ItemsName != string.Empty && ItemsName != null) {
					label_name.text = PlayerPrefs.GetString (ItemsName + "_Name", string.Empty);
					icon.spriteName = ItemsName;
					label_num.text = "拥有 " + Game.Color_Yellow + PlayerPrefs.GetInt (ItemsName, 0);
				}

				//隐藏
				if (ItemsName == string.Empty || ItemsName == null) {
					gameObject.SetActive (false);
				}

			}
		}
	}

	void OnClick(){

		UI_dk_BuyItems.ItemsName = ItemsName;
		UI_dk_BuyItems.BuyNum = 1;

		UI_all.Panel_BuyItems_on = true;

		Game.GameReTurn_All ();

	}

}

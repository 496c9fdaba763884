/*
 * Drives one store-tab button chosen by Num. Numbers 1 and 2 start an ad for gold or soul when
 * online. Numbers 3-6 hand out timed gifts, with 5 and 6 needing an active VIP. Number 7 grants a
 * soul bonus once per AppVersionID, and 11 and 12 show a tip and open an external page. LateUpdate
 * refreshes labels and enabled state about once a second while the store tab is shown. OnClick
 * checks the same conditions again before granting anything and restarting the matching Game
 * timer.
 */
using UnityEngine;

public class UI_dk_Set_Store_button : MonoBehaviour {

	/// <summary>
	/// The flag is static, so the first instance whose LateUpdate sees it true clears it for all
	/// the others.
	/// </summary>
	public static bool ReTurn = false;

	public int Num;
	public UILabel label_text;
	public UILabel label_tip;
	//回归cd
	private float ReTurnCD = 1f;
	
	// Update is called once per frame
	void LateUpdate () {

		if (UI_all.Panel_Set_on
			&& UI_dk_Set.Set_TabID == 1) {//0游戏，1商店

			if (UI_dk_Set_Store_button.ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1f * Time.timeScale) {
				ReTurnCD = 0f;
				UI_dk_Set_Store_button.ReTurn = false;

				// Numbers 11 and 12 have no case here, so their labels and buttons are left
				// untouched.
				switch (Num) {

				case 1:
					
					label_tip.text = "将获得 " + Game.Ads_Get_Gold + "金币";

					// Only carrier data or a local area network counts as online; otherwise the
					// button is greyed and disabled.
					if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
						//可使用
						GetComponent<UIButton> ().isEnabled = true;
						label_text.color = new Color (1f, 1f, 1f);
						label_text.text = ("观看视频");
					} else {
						//不可使用
						GetComponent<UIButton> ().isEnabled = false;
						label_text.color = new Color (0.4f, 0.4f, 0.4f);
						label_text.text = ("未连接网络");
					}

					break;

				case 2:
					
					label_tip.text = "将获得 " + Game.Ads_Get_Soul + "灵魂";

					if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
						//可使用
						GetComponent<UIButton> ().isEnabled = true;
						label_text.color = new Color (1f, 1f, 1f);
						label_text.text = ("观看视频");
					} else {
						//不可使用
						GetComponent<UIButton> ().isEnabled = false;
						label_text.color = new Color (0.4f, 0.4f, 0.4f);
						label_text.text = ("未连接网络");
					}

					break;

				case 3:
					// The gift timer is in seconds and is shown as MM:SS, so 125 becomes "02:05".
					// Minutes do not wrap, so 6000 shows "100:00".
					label_text.text = ((int)Mathf.Clamp (Game.Libao1_timer / 60f, 0, 99999)).ToString ("00") + ":" + ((int)Mathf.Clamp (Game.Libao1_timer % 60f, 0, 59f)).ToString ("00");
					if (Game.Libao1_timer > 0) {
						GetComponent<UIButton> ().isEnabled = false;
					}
					if (Game.Libao1_timer <= 0) {
						GetComponent<UIButton> ().isEnabled = true;
					}
					break;

				case 4:
					label_text.text = ((int)Mathf.Clamp (Game.Libao2_timer / 60f, 0, 99999)).ToString ("00") + ":" + ((int)Mathf.Clamp (Game.Libao2_timer % 60f, 0, 59f)).ToString ("00");
					if (Game.Libao2_timer > 0) {
						GetComponent<UIButton> ().isEnabled = false;
					}
					if (Game.Libao2_timer <= 0) {
						GetComponent<UIButton> ().isEnabled = true;
					}
					break;

				case 5:
					label_text.text = ((int)Mathf.Clamp (Game.Libao3_timer / 60f, 0, 99999)).ToString ("00") + ":" + ((int)Mathf.Clamp (Game.Libao3_timer % 60f, 0, 59f)).ToString ("00");
					// VIP gifts need both an elapsed timer and Vip_timer above 0.
					if (Game.Libao3_timer <= 0 && Game.Vip_timer > 0) {
						GetComponent<UIButton> ().isEnabled = true;
					} else {
						GetComponent<UIButton> ().isEnabled = false;
					}

					break;

				case 6:
					label_text.text = ((int)Mathf.Clamp (Game.Libao4_timer / 60f, 0, 99999)).ToString ("00") + ":" + ((int)Mathf.Clamp (Game.Libao4_timer % 60f, 0, 59f)).ToString ("00");
					if (Game.Libao4_timer <= 0 && Game.Vip_timer > 0) {
						GetComponent<UIButton> ().isEnabled = true;
					} else {
						GetComponent<UIButton> ().isEnabled = false;
					}

					break;

				case 7:

					// The button stays enabled until Libao5_save equals the current AppVersionID,
					// which allows one claim per version.
					if (Game.Libao5_save != Game.AppVersionID) {
						GetComponent<UIButton> ().isEnabled = true;
					}

					if (Game.Libao5_save == Game.AppVersionID) {
						GetComponent<UIButton> ().isEnabled = false;
					}

					break;

				}
			}
		}

	}

	void OnClick(){

		switch (Num) {
		
		case 1:

			// Reachability is checked again at click time. Ads_Get_GoldOrSoul is set after
			// Game_OpenADS returns: 0 means gold, 1 means soul.
			if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				Game.Game_OpenADS ();
				Game.Ads_Get_GoldOrSoul = 0;
			}

			break;

		case 2:
			if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				Game.Game_OpenADS ();
				Game.Ads_Get_GoldOrSoul = 1;
			}

			break;

				case 3:

			if (Game.Libao1_timer <= 0) {
						// Random.Range on ints excludes the maximum, so this grants 1 to 4
						// potions, and the timer restarts at 600 seconds.
						int RandomNum = Random.Range (1, 5);
						Game_Items.GetItems ("Items_Hp", RandomNum, true);
				Game.Libao1_timer = 600f;
					}

					break;

				case 4:

			if (Game.Libao2_timer <= 0) {
						int RandomNum = Random.Range (1, 5);
						Game_Items.GetItems ("Items_Mp", RandomNum, true);
				Game.Libao2_timer = 900f;
					}

					break;

				case 5:

			// One revival item is granted only while VIP is active, and the timer restarts at 900
			// seconds.
			if (Game.Libao3_timer <= 0 && Game.Vip_timer > 0) {
						Game_Items.GetItems ("Items_ReLifeSoul", 1, true);
				Game.Libao3_timer = 900f;
					}

					break;

				case 6:

			if (Game.Libao4_timer <= 0 && Game.Vip_timer > 0) {
						Game_Items.GetItems ("Items_EpicFragments", 1, true);
				Game.Libao4_timer = 1200f;
					}

					break;

				case 7:

					if (Game.Libao5_save != Game.AppVersionID) {
				// This adds 10000 soul, clamped to 999999999. Saving Libao5_save in PlayerPrefs
				// keeps the claim recorded across restarts.
				PlayerPrefs.SetInt ("Soul", Mathf.Clamp (PlayerPrefs.GetInt ("Soul", 0) + 10000, 0, 999999999));
						UI_all.Panel_3JDK_Tip_on = true;
						UI_all.Panel_3JDK_Tip_Text = "获得 10000个灵魂";
						UI_say.Say (Game.Color_Yellow + "获得 10000个灵魂");
						Game.Libao5_save = Game.AppVersionID;
						PlayerPrefs.SetInt ("Libao5_save", Game.Libao5_save);
					}

					break;
				
				case 11: 

			UI_all.Panel_3JDK_Tip_on = true;
						UI_all.Panel_3JDK_Tip_Text = "攻略评论";
						UI_say.Say (Game.Color_Yellow + "攻略评论");
						Application.OpenURL ("https://games.example/app/100001");
					break;

				case 12: 

			UI_all.Panel_3JDK_Tip_on = true;
						UI_all.Panel_3JDK_Tip_Text = "开发日志";
						UI_say.Say (Game.Color_Yellow + "开发日志");
			Application.OpenURL ("https://devlog.example/space/100002");
					break;
				}
				// This runs after every click, including Num values with no case.
				Game.GameReTurn_All ();
	}

}

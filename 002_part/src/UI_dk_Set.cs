/*
 * Switches the settings panel between its game tab and its store tab according to static
 * Set_TabID, and fills the store tab's about text, VIP time left and VIP bonus labels. Work runs
 * only while UI_all.Panel_Set_on is true, at most about once per second unless ReTurn forces a
 * refresh. Start resets the tab to 0 and hides the six debug objects.
 */
using UnityEngine;

public class UI_dk_Set : MonoBehaviour {

	public static bool ReTurn = false;

	public static int Set_TabID;//主页面切换 0游戏，1商店

	public UIPanel Tab_0;// 游戏
	public UIPanel Tab_1;// 商店

	public UILabel label_vipTimer;// vip剩余时间
	public UILabel label_vipExpUp;// vip经验增加
	public UILabel label_vipGoldUp;// vip金币增加
	public UILabel label_vipSoulUp;// vip灵魂增加
	public UILabel label_vipBuyDown;// vip购物省钱

	public UILabel label_aboutGame;// 游戏简介

	//debug
	public GameObject lan1;
	public GameObject lan2;
	public GameObject lan3;
	public GameObject lan4;
	public GameObject lan5;
	public GameObject lan6;

	//回归cd
	private float ReTurnCD = 1f;

	// Use this for initialization
	void Start () {

		Set_TabID = 0;

		//debug
		lan1.SetActive (false);
		lan2.SetActive (false);
		lan3.SetActive (false);
		lan4.SetActive (false);
		lan5.SetActive (false);
		lan6.SetActive (false);

	}
	
	// Update is called once per frame
	void LateUpdate () {

		if (UI_all.Panel_Set_on) {

			if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1f * Time.timeScale) {
				ReTurnCD = 0f;
				ReTurn = false;

				// Set_TabID 2 or 3 has no case here, so both tabs keep their last state.
				switch (Set_TabID) {

				//0游戏，1商店

				case 0:
					
					Tab_0.gameObject.SetActive (true);
					Tab_1.gameObject.SetActive (false);

					break;

				case 1:

					Tab_0.gameObject.SetActive (false);
					Tab_1.gameObject.SetActive (true);

					///文字数据

					label_aboutGame.text = Game.Color_Blue 
						+ "欢迎各位前往以下站点关注或留言，有BUG请大叫，佛系游戏，那些啥填词的得迟些了，先记着，佛系更新..佛系回复...";

					// Vip_timer is in seconds and is shown as HH:MM:SS, so 3725 becomes "01:02:05"
					// and a negative value becomes "00:00:00". Hours above 99 print more than two
					// digits.
					label_vipTimer.text = "契约剩余时间 " + ((int)Mathf.Clamp (Game.Vip_timer / 3600f, 0,99999)).ToString ("00") + ":" + ((int)Mathf.Clamp (Game.Vip_timer / 60f % 60f, 0, 59f)).ToString ("00")
					+ ":" + ((int)Mathf.Clamp (Game.Vip_timer % 60f, 0, 59f)).ToString ("00");
					
					///vip激活增加属性
					if (Game.Vip_timer > 0f) {
						label_vipExpUp.text = Game.Color_Green + "+" + Game.Vip_ExpUp * 100f + "%";
						label_vipGoldUp.text = Game.Color_Green + "+" + Game.Vip_GoldUp * 100f + "%";
						label_vipSoulUp.text = Game.Color_Green + "+" + Game.Vip_SoulUp * 100f + "%";
						label_vipBuyDown.text = Game.Color_Green + Game.Vip_BuyDown * 100f + "%";
					} else {
						label_vipExpUp.text = Game.Color_Grey + "+" + Game.Vip_ExpUp * 100f + "%";
						label_vipGoldUp.text = Game.Color_Grey + "+" + Game.Vip_GoldUp * 100f + "%";
						label_vipSoulUp.text = Game.Color_Grey + "+" + Game.Vip_SoulUp * 100f + "%";
						label_vipBuyDown.text = Game.Color_Grey + Game.Vip_BuyDown * 100f + "%";
					}

					break;

				}

			}
		}
	}

}

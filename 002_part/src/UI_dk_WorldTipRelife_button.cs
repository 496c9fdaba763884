/*
 * Shows the cost of reviving a country's lost heroes and charges it on click. LateUpdate refreshes
 * the price about every 0.2 scaled seconds, or at once when ReTurn is set. OnClick reuses that
 * cached price, so the amount charged matches the amount last shown.
 */
using UnityEngine;

public class UI_dk_WorldTipRelife_button : MonoBehaviour {
	float ReTurnCD = 0;
	public static bool ReTurn = false;

	public UILabel label_tip;
	public UILabel label_text;
	private string name = "";
	private int price = 0;
	private int Relife_temp = 0;

	void LateUpdate(){
		if(UI_all.Panel_WorldTipRelife_on){
			if(ReTurn || ((ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)){
				ReTurnCD = 0;
				ReTurn = false;
				name = PlayerPrefs.GetString("Country_Name_" + UI_all.WorldTip_ID,"");
				Relife_temp = PlayerPrefs.GetInt("Country_Relife_" + UI_all.WorldTip_ID,0);
				// Price grows 20% per past reset: country ID 3 with 5 resets gives 2000 * 3 * (1 +
				// 5/5.0) = 12000.
				price = (int) (2000 * UI_all.WorldTip_ID * (1 + (Relife_temp / 5.0f)));
				label_tip.text = Game.Color_White + "重置：" + Game.Color_Yellow + name + Game.Color_White + "\n\n将复活原本该国家所有逝去勇者\n需要 "  + Game.Color_Blue  + PlayerPrefs.GetInt("Soul",0) + Game.Color_White + "/" + price + " 灵魂";
			}
		}	
	}

	void OnClick () {
		if(UI_all.Panel_WorldTipRelife_on){
			UI_all.Close_UI(15);
			UI_all.Panel_3JDK_Tip_on = true;
			if(PlayerPrefs.GetInt("Soul",0) >= price){
				Game.GetSoul(-price);
				// Refills the country's hero count to its stored maximum and adds one to the reset
				// counter, which raises the next price.
				PlayerPrefs.SetInt("Country_Hero_" + UI_all.WorldTip_ID,PlayerPrefs.GetInt("Country_HeroMax_" + UI_all.WorldTip_ID,0));
				PlayerPrefs.SetInt("Country_Relife_" + UI_all.WorldTip_ID,PlayerPrefs.GetInt("Country_Relife_" + UI_all.WorldTip_ID,0) + 1);
				UI_all.Panel_3JDK_Tip_Text = "重置国家成功 ";
				UI_say.Say(Game.Color_Yellow + "重置国家成功");
			}else{
				UI_all.Panel_3JDK_Tip_Text = "缺少灵魂";
				UI_say.Say(Game.Color_Red + "缺少灵魂");
			}
		}
		Game.GameReTurn_All();
	}
}

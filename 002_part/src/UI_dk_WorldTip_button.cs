/*
 * Labels and enables the world-map country button from saved progress. On click it either selects
 * that country as the current world or opens the reset panel. LateUpdate recomputes state_num
 * every 0.2 scaled seconds (or at once on ReTurn), and OnClick acts on the last computed state.
 */
using UnityEngine;

public class UI_dk_WorldTip_button : MonoBehaviour {
	float ReTurnCD = 0;
	public static bool ReTurn = false;
	public UILabel label_text;
	private int state_num = 0;

	void LateUpdate(){
		if(UI_all.Panel_WorldTip_on){
			if(ReTurn || ((ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)){
				ReTurnCD = 0;
				ReTurn = false;
				// 已征服，未重置
				if(PlayerPrefs.GetInt("Country_Hero_" + UI_all.WorldTip_ID,PlayerPrefs.GetInt("Country_HeroMax_" + UI_all.WorldTip_ID,0)) > 0 && Game.World_Max >= UI_all.WorldTip_ID){
					state_num = 0;
				}
				// Later checks override earlier ones. No heroes left means state 1, and a country
				// beyond World_Max means state 2 even if heroes remain, so every combination lands
				// in exactly one state.
				if(PlayerPrefs.GetInt("Country_Hero_" + UI_all.WorldTip_ID,PlayerPrefs.GetInt("Country_HeroMax_" + UI_all.WorldTip_ID,0)) <= 0){
					state_num = 1;
				}
				if(Game.World_Max<UI_all.WorldTip_ID){
					state_num = 2;
				}
				switch(state_num){
				case 0:
					// The country already being fought shows as busy, and its button is disabled.
					if(UI_all.WorldTip_ID == Game.World_Num){
						label_text.text = Game.Color_Grey + "迎战中";
						GetComponent<UIButton>().isEnabled = false;
					}else{
						label_text.text = Game.Color_Green + "选择";
						GetComponent<UIButton>().isEnabled = true;
					}
					break;
				case 1:
					label_text.text = Game.Color_Yellow + "重置国家";
					GetComponent<UIButton>().isEnabled = true;
					break;
				case 2:
					label_text.text = Game.Color_Grey + "未达到";
					GetComponent<UIButton>().isEnabled = false;
					break;
				}
			}
		}	
	}

	void OnClick () {
		if(UI_all.Panel_WorldTip_on){
			switch(state_num){
			case 0:	
				Game.World_Num = UI_all.WorldTip_ID;
				PlayerPrefs.SetInt("World_Num",Game.World_Num);
				break;
			case 1:	
				UI_all.Panel_WorldTipRelife_on = true;
				UI_all.Close_UI(14);				
				break;
			}
		}
		Game.GameReTurn_All();
	}
	
}

/*
 * Trades one of four hero-soul kinds, chosen by Num, for a random gain in world-tree experience.
 * LateUpdate copies the current cost from UI_tab1 into Value each frame, and OnClick spends that
 * cost.
 */
using UnityEngine;

public class UI_dk_WorldTree_button : MonoBehaviour {
	float ReTurnCD = 0;

	public int Num = 0;
	public UILabel label_text;

	private int Value;

	private int LvUpExp;
	

	void LateUpdate(){		
			switch(Num){
			case 1: 
				Value = UI_tab1.WorldTree_LvUpNeedHeroSoul_1;
				label_text.text = "献祭 " + Value;
				break;
			case 2: 
				Value = UI_tab1.WorldTree_LvUpNeedHeroSoul_2;
				label_text.text = "献祭 " + Value;
				break;
			case 3: 
				Value = UI_tab1.WorldTree_LvUpNeedHeroSoul_3;
				label_text.text = "献祭 " + Value;
				break;
			case 4: 
				Value = UI_tab1.WorldTree_LvUpNeedHeroSoul_4;
				label_text.text = "献祭 " + Value;
				break;
			}
	}

	
	void OnClick () {
		if(PlayerPrefs.GetInt("HeroSoul_" + Num,0) >= Value){
			PlayerPrefs.SetInt("HeroSoul_" + Num,PlayerPrefs.GetInt("HeroSoul_" + Num,0) - Value);
			// Random.Range with int arguments excludes the upper bound, so 5 to 49 exp is added.
			// The message divides it by ten: 37 is shown as 3.7%.
			LvUpExp = UnityEngine.Random.Range(5, 50);
			PlayerPrefs.SetInt("WorldTree_Exp",PlayerPrefs.GetInt("WorldTree_Exp",0) + LvUpExp);
			UI_say.Say(Game.Color_Yellow + "世界树 培植率增加" + (LvUpExp/10.0f).ToString("0.0") + "%");
		}else{
			UI_say.Say(Game.Color_Red + "条件不足");
			UI_all.Panel_3JDK_Tip_on = true;
			UI_all.Panel_3JDK_Tip_Text = Game.Color_Red + "条件不足";
			UI_all.Close_UI(18);
		}
		Game.GameReTurn_All();
	}
	
}

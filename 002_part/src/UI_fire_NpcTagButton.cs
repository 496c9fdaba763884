/*
 * Each instance is one of five NPC target buttons, picked by Num. It shows its NPC's icon and
 * health from UI_fire's static slots, and a click makes its slot the displayed target through
 * Game.Tag1_Num. LateUpdate uses the same 0.1-scaled-second timer and ReTurn flag as UI_fire, and
 * runs outside scenes 0, 8 and 9. A slot whose Npc_n_Csys_on flag is off is disabled and shows the
 * placeholder icon with an empty bar.
 */
using UnityEngine;

public class UI_fire_NpcTagButton : MonoBehaviour {
	float ReTurnCD = 0;
	public static bool ReTurn = false;

	public int Num = 0;
	public UISprite icon;
	public UISprite top;
	public UIScrollBar bar_hp;
	private float bar_hp_Value = 0;
	


	void Start(){
		bar_hp_Value = 0;
	}

	void LateUpdate(){
		if(Game.Scene_Num!=0
		   &&Game.Scene_Num!=8
		   &&Game.Scene_Num!=9
		   ){
			if(ReTurn || ((ReTurnCD += Time.deltaTime) >= 0.1f * Time.timeScale)){
				ReTurnCD = 0;
				ReTurn = false;

				// The top sprite highlights whichever button matches the currently selected
				// target.
				if(Game.Tag1_Num == Num){
					top.gameObject.SetActive(true);
				}
				if(Game.Tag1_Num != Num){
					top.gameObject.SetActive(false);
				}

				// Only Num values 1 to 5 have cases. Any other Num leaves the icon and enabled
				// state as they were, and the bar keeps its last value.
				switch(Num){
				case 1:
					if(Game.Npc_1_Csys_on){
						icon.spriteName = UI_fire.Fire_NpcTagIcon_1;
						// Health fraction clamped to 0 to 1, the same calculation UI_fire uses for
						// its target bar.
						bar_hp_Value = Mathf.Clamp((float)UI_fire.Fire_NpcTagHp_1/(float)UI_fire.Fire_NpcTagHpMax_1,0,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					if(!Game.Npc_1_Csys_on){
						GetComponent<UIButton>().isEnabled = false;
						icon.spriteName = "icon_Npc0";
						bar_hp_Value = 0;
					}
					break;
				case 2:
					if(Game.Npc_2_Csys_on){
						icon.spriteName = UI_fire.Fire_NpcTagIcon_2;
						bar_hp_Value = Mathf.Clamp((float)UI_fire.Fire_NpcTagHp_2/(float)UI_fire.Fire_NpcTagHpMax_2,0,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					if(!Game.Npc_2_Csys_on){
						GetComponent<UIButton>().isEnabled = false;
						icon.spriteName = "icon_Npc0";
						bar_hp_Value = 0;
					}
					break;
				case 3:
					if(Game.Npc_3_Csys_on){
						icon.spriteName = UI_fire.Fire_NpcTagIcon_3;
						bar_hp_Value = Mathf.Clamp((float)UI_fire.Fire_NpcTagHp_3/(float)UI_fire.Fire_NpcTagHpMax_3,0,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					if(!Game.Npc_3_Csys_on){
						GetComponent<UIButton>().isEnabled = false;
						icon.spriteName = "icon_Npc0";
						bar_hp_Value = 0;
					}
					break;
				case 4:
					if(Game.Npc_4_Csys_on){
						icon.spriteName = UI_fire.Fire_NpcTagIcon_4;
						bar_hp_Value = Mathf.Clamp((float)UI_fire.Fire_NpcTagHp_4/(float)UI_fire.Fire_NpcTagHpMax_4,0,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					if(!Game.Npc_4_Csys_on){
						GetComponent<UIButton>().isEnabled = false;
						icon.spriteName = "icon_Npc0";
						bar_hp_Value = 0;
					}
					break;
				case 5:
					if(Game.Npc_5_Csys_on){
						icon.spriteName = UI_fire.Fire_NpcTagIcon_5;
						bar_hp_Value = Mathf.Clamp((float)UI_fire.Fire_NpcTagHp_5/(float)UI_fire.Fire_NpcTagHpMax_5,0,1);
						GetComponent<UIButton>().isEnabled = true;
					}
					if(!Game.Npc_5_Csys_on){
						GetComponent<UIButton>().isEnabled = false;
						icon.spriteName = "icon_Npc0";
						bar_hp_Value = 0;
					}					
					break;
				}
				bar_hp.barSize = bar_hp_Value;

			}
			if(Game.Scene_Num == 0){
				icon.spriteName = "icon_Npc0";
				bar_hp.barSize = 0;
			}
		}	
	}
	
	/// <summary>
	/// A Num outside 1 to 5 leaves Tag1_Num unchanged, but GameReTurn_All is still called.
	/// </summary>
	void OnClick () {
		switch(Num){
		case 1:
			Game.Tag1_Num = 1;
			break;
		case 2:
			Game.Tag1_Num = 2;
			break;
		case 3:
			Game.Tag1_Num = 3;
			break;
		case 4:
			Game.Tag1_Num = 4;
			break;
		case 5:
			Game.Tag1_Num = 5;
			break;
		}
		Game.GameReTurn_All();
	}
}

/*
 * Each floor button, identified by Num, checks every 0.2 seconds at time scale 1 whether it is the
 * selected floor, and colours its tip sprite green or grey from the saved state of that floor.
 * Clicking selects the floor in UI_tab2 and calls Game.GameReTurn_All.
 */
using UnityEngine;

public class UI_tab2_map_Button : MonoBehaviour
{
	public static bool ReTurn = false;
	float ReTurnCD;
	
	public int Num;
	
	int TagID;
	int TagHave;
	int TagDead;
	float TagSceneReTurnTimer;

	public UISprite sprite_tip;
	public UILabel label_map;

	void Start()
	{
		label_map.color = new Color(0.4f, 0.4f, 0.4f);
	}
	
	void LateUpdate ()
	{

		if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
		{
			ReTurnCD = 0;
			ReTurn = false;
			
			
			//地图亮度和边框控制
			if (Num == UI_tab2.Map_Num)
			{
				label_map.color = new Color(1f, 1f, 1f);
				GetComponent<UIButton>().isEnabled = false;
				
			}
			
			if (Num != UI_tab2.Map_Num)
			{
				label_map.color = new Color(0.4f, 0.4f, 0.4f);
				GetComponent<UIButton>().isEnabled = true;
			}
			
			
			//地图条件判断返回信号
			//标记数值
			TagID = Num - 1;
			// Floor Num uses the keys with index Num - 1, so button 2 reads Warrior_P1_Have.
			TagHave = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Have", 0);
			TagDead = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Dead", 0);
			TagSceneReTurnTimer = PlayerPrefs.GetFloat("Scene_P" + TagID + "_ReTurnTimer", 0);
			
			//正殿返回
			if (Num <= 1) {sprite_tip.spriteName = "UI_tab3_tip_green";}
			
			//条件返回
			else if
			(TagSceneReTurnTimer <= 0
			&& TagHave == 1
			&& TagDead == 0)   {sprite_tip.spriteName = "UI_tab3_tip_green";}
			
			//未通关返回
			else
			{               
				// Grey unless the button is the main hall, or its floor has an owned, living ruler
				// and a reset timer at zero or below.
				sprite_tip.spriteName = "UI_tab3_tip_grey";
			}
		}
	}
	
	void OnClick ()
	{
		UI_tab2.Map_Num = Num;
		Game.GameReTurn_All();
	}
}

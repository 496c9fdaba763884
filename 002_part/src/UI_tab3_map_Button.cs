/*
 * Each country button, identified by Num, checks every 0.2 seconds at time scale 1 to show its
 * saved name, mark itself when selected, and colour its tip red or grey. Clicking sets
 * UI_tab3.Map_Num and calls Game.GameReTurn_All.
 */
using UnityEngine;

public class UI_tab3_map_Button : MonoBehaviour 
{
	public static bool ReTurn = false;
	float ReTurnCD;

	public int Num;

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
			if (Num == UI_tab3.Map_Num)
			{
				label_map.color = new Color(1f, 1f, 1f);
				GetComponent<UIButton>().isEnabled = false;
				
			}
			
			if (Num != UI_tab3.Map_Num)
			{
				label_map.color = new Color(0.4f, 0.4f, 0.4f);
				GetComponent<UIButton>().isEnabled = true;
			}


			
			//地图条件判断返回信号
			label_map.text = PlayerPrefs.GetString("Country_Name_" + Num, string.Empty);

			// Country 1 is always red; each later one turns red only when the country before it
			// has Country_Conquer set to 1. The tip does not block the click, so a grey country
			// can still be selected.
			if (Num > 1)
			{
				if (PlayerPrefs.GetInt("Country_Conquer_" + (Num - 1), 0) == 1)
				{
					sprite_tip.spriteName = "UI_tab3_tip_WarRed";
				}
				else
				{
					sprite_tip.spriteName = "UI_tab3_tip_Wargrey";
				}
			}
			else
			{
				sprite_tip.spriteName = "UI_tab3_tip_WarRed";
			}
		}
	}
	
	void OnClick ()
	{
		UI_tab3.Map_Num = Num;
		Game.GameReTurn_All();
	}
}

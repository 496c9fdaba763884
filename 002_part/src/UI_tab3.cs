/*
 * While bottom tab 3 is active, refreshes about once per second, or at once when ReTurn is raised.
 * Each refresh shows the stamina bar out of 3 with its recovery countdown, plus the name and tip
 * of the country chosen by Map_Num.
 */
using UnityEngine;

public class UI_tab3 : MonoBehaviour 
{
	public static bool ReTurn = false;
	float ReTurnCD;

	public static int Map_Num =  1;

	public UILabel label_mapName;
	public UILabel label_mapTip;
	
	public UIScrollBar Bar_tili;
	public UILabel label_tili;
	public UILabel label_tiliTimer;

	void Start ()
	{
		Map_Num = 1;
		ReTurn = true;
	}

	void LateUpdate ()
	{
		
		if (UI_all.Bottom_Tab_ID == 3)
		{
			if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1 * Time.timeScale)
			{
				ReTurnCD = 0;
				ReTurn = false;
				
				label_tili.text =  "体力限制 " + Game.YZ_Tili + "/3";
				// Fraction of the cap of 3: stamina 2 fills two thirds of the bar.
				Bar_tili.barSize = Mathf.Clamp(Game.YZ_Tili / 3f, 0, 1);
				// The countdown appears only below the cap; at 3 or more it reads --:--.
				if (Game.YZ_Tili < 3) {label_tiliTimer.text = "恢复时间 " + ((int)Mathf.Clamp(Game.YZ_Tili_timer / 60f, 0, 59)).ToString ("00") + ":" + ((int)Mathf.Clamp(Game.YZ_Tili_timer % 60f, 0, 59)).ToString ("00");}
				if (Game.YZ_Tili >= 3) {label_tiliTimer.text = "恢复时间 --:--";}

				// Map_Num is set by UI_tab3_map_Button; an unsaved key shows an empty name.
				label_mapName.text = PlayerPrefs.GetString("Country_Name_" + Map_Num, string.Empty);
				label_mapTip.text = Game.Color_Grey + PlayerPrefs.GetString("Country_Tip_" + Map_Num, string.Empty);
				
				
				
			}
		}
	}
}

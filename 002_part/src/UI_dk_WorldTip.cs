/*
 * Fills the country tooltip for UI_all.WorldTip_ID from PlayerPrefs keys suffixed with that ID. It
 * redraws at most every 0.2 s of scaled time while the tooltip panel is open. ReTurn starts false,
 * so the first draw waits for the timer unless the flag is raised.
 */
using UnityEngine;

public class UI_dk_WorldTip : MonoBehaviour {

	private float ReTurnCD;
	public static bool ReTurn = false;
	
	public UILabel label_tip;
	public UILabel label_user_tip;
	
	private string all;
	private string name;
	private string tip;
	private string heroMax;
	private string Conquer;
	private string Relife;
	private string user_tip;
	
	
	void LateUpdate()
	{
		if(UI_all.Panel_WorldTip_on)
		{
			if(ReTurn || (ReTurnCD += Time.deltaTime) >= 0.2f*Time.timeScale)
			{
				ReTurnCD = 0f;
				ReTurn = false;
				
				name = Game.Color_White+"国家："+Game.Color_Yellow+PlayerPrefs.GetString("Country_Name_"+UI_all.WorldTip_ID, string.Empty)+"\n\n";
				tip = Game.Color_White+"介绍："+Game.Color_Grey+PlayerPrefs.GetString("Country_Tip_"+UI_all.WorldTip_ID, string.Empty)+"\n\n";
				heroMax = Game.Color_White+"勇者："+Game.Color_Grey+PlayerPrefs.GetInt("Country_Hero_"+UI_all.WorldTip_ID, PlayerPrefs.GetInt("Country_HeroMax_"+UI_all.WorldTip_ID, 0))+"/"+PlayerPrefs.GetInt("Country_HeroMax_"+UI_all.WorldTip_ID, 0)+"\n\n";
				// A conquest count of zero or below reads as not conquered.
				if(PlayerPrefs.GetInt("Country_Conquer_"+UI_all.WorldTip_ID, 0) <= 0)
				{
					Conquer = Game.Color_Grey+"未征服\n\n";
				}
				else
				{
					Conquer = Game.Color_Yellow+"已征服\n\n";
				}
				Relife = Game.Color_White+"重置次数："+Game.Color_Yellow+(PlayerPrefs.GetInt("Country_Relife_"+UI_all.WorldTip_ID, 0));
				// The second label is filled only for the country matching Game.World_Num; any
				// other country clears it.
				if(UI_all.WorldTip_ID == Game.World_Num)
				{
					user_tip = "迎战中";
				}
				else
				{
					user_tip = string.Empty;
				}
				
				
				all = name + tip + Conquer + Relife;
				
				label_tip.text = all;
				label_user_tip.text = user_tip;
			}
		}	
	}




}

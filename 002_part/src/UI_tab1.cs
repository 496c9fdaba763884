/*
 * Runs two idle income panels: a periodic soul payout computed from four stored hero counts, and a
 * periodic fruit harvest from a levelled tree. LateUpdate works in passes limited to about one per
 * second, or runs at once when the static ReTurn is raised by UI_tab1_button or by a tree
 * level-up. Each pass reads counts and timers from PlayerPrefs, pays out when a countdown reaches
 * zero, saves the countdowns, and then fills the labels of the tab chosen by Tab_num. Tree
 * levelling is checked only while tab 2 is shown.
 */
using UnityEngine;

public class UI_tab1 : MonoBehaviour
{
	/// <summary>
	/// Starts true so the first LateUpdate refreshes without waiting.
	/// </summary>
	public static bool ReTurn = true;
	float ReTurnCD;
	
	public static int Tab_num = 1;
	
	public UIPanel tab_1;
	public UIPanel tab_2;
	public UIPanel tab_3;
	public UIPanel tab_4;
	
	public UILabel label_name;
	public UILabel label_Tuteng_value;
	/// <summary>
	/// Counts refresh passes, not seconds, and is saved on every pass so it carries over between
	/// sessions.
	/// </summary>
	int HeroSoul_Timer;
	public static int HeroSoul_value;
	
	public UILabel label_hero1;
	public UILabel label_soul1;
	public UILabel label_hero2;
	public UILabel label_soul2;
	public UILabel label_hero3;
	public UILabel label_soul3;
	public UILabel label_hero4;
	public UILabel label_soul4;
	
	int HeroSoul_1;
	int HeroSoul_2;
	int HeroSoul_3;
	int HeroSoul_4;
	

	public UILabel label_WorldTree_name;
	public UILabel label_WorldTree_value;
	public UIScrollBar Bar_WorldTreeLv;
	int WorldTree_Timer;
	int WorldTree_Lv;
	string WorldTree_Name;
	float WorldTree_BarValue;
	
	public static int WorldTree_value;
	int WorldTree_Exp;
	
	
	/// <summary>
	/// Cost figures recomputed while tab 2 is shown; this class only writes them.
	/// </summary>
	public static int WorldTree_LvUpNeedHeroSoul_1;
	public static int WorldTree_LvUpNeedHeroSoul_2;
	public static int WorldTree_LvUpNeedHeroSoul_3;
	public static int WorldTree_LvUpNeedHeroSoul_4;
	
	void Start ()
	{

		// Defaults to a full cycle when nothing has been saved yet.
		HeroSoul_Timer = PlayerPrefs.GetInt("HeroSoul_Timer", 60);
		WorldTree_Timer = PlayerPrefs.GetInt("WorldTree_Timer", 600);
		
		
	}
	
	void LateUpdate ()
	{

		// While ReTurn is false, the rest of the method runs only once ReTurnCD reaches one second
		// at time scale 1. A raised ReTurn skips the wait, so a forced refresh also advances both
		// countdowns by one.
		if (ReTurn == false)
		{
			ReTurnCD += Time.deltaTime;
			if (ReTurnCD < 1 * Time.timeScale)
			{
				return;
			}
		}
		
		ReTurnCD = 0;
		ReTurn = false;
		
		label_name.text = Game.Castle_Name;
		
		HeroSoul_1 = PlayerPrefs.GetInt ("HeroSoul_1", 0);
		HeroSoul_2 = PlayerPrefs.GetInt ("HeroSoul_2", 0);
		HeroSoul_3 = PlayerPrefs.GetInt ("HeroSoul_3", 0);
		// Below, each of the four counts is scaled by its per-hero rate, the results are summed
		// and multiplied by the Vip_SoulUp bonus, then truncated to int and clamped to
		// 0..999999999. For example, a weighted sum of 12.7 with a bonus of 0.5 gives 19.05, which
		// is stored as 19.
		HeroSoul_4 = PlayerPrefs.GetInt ("HeroSoul_4", 0);
		
		
		//图腾炼取
		HeroSoul_value = Mathf.Clamp((int)((HeroSoul_1 * Game.HeroSoulValue_1 + HeroSoul_2 * Game.HeroSoulValue_2 + HeroSoul_3 * Game.HeroSoulValue_3 + HeroSoul_4 * Game.HeroSoulValue_4) * (1 + Game.Vip_SoulUp)), 0, 999999999);
		
		HeroSoul_Timer -= 1;
		if (HeroSoul_Timer <= 0)
		{
			// The countdown restarts at 60 passes; a value below 1 pays nothing and only posts the
			// shortfall notice.
			HeroSoul_Timer = 60;
			
			if (HeroSoul_value >= 1)
			{
				
				PlayerPrefs.SetInt("Soul", PlayerPrefs.GetInt("Soul", 0) + Mathf.Clamp(HeroSoul_value, 0, 999999999));

				UI_say.Say (Game.Color_Blue + "[系统] " + Game.Color_White + "图腾炼取获得" + Game.Color_Yellow + HeroSoul_value + Game.Color_White + "灵魂");
				
			}
			else { UI_say.Say (Game.Color_Blue + "[系统] " + Game.Color_White + "图腾炼取缺少祭品");	}
		}
		PlayerPrefs.SetInt("HeroSoul_Timer", HeroSoul_Timer);


		//世界树
		WorldTree_Lv = PlayerPrefs.GetInt("WorldTree_Lv", 0);
		// Experience is clamped to 0..1000 when read, so the level-up test below can only match
		// exactly 1000.
		WorldTree_Exp = Mathf.Clamp(PlayerPrefs.GetInt("WorldTree_Exp", 0), 0, 1000);
		
		WorldTree_Name = "世界树";
		
		WorldTree_Timer -= 1;
		// Harvest size is the level times 1.3, truncated: level 0 gives 0 and posts the no-harvest
		// notice, level 2 gives 2, and level 4 gives 5.
		WorldTree_value = (int)(WorldTree_Lv * 1.3f);
		if (WorldTree_Timer <= 0)
		{
			WorldTree_Timer = 600;
			
			if (WorldTree_value >= 1)
			{
				Game_Items.GetItems ("Items_WorldTreeFruit", WorldTree_value, false);
				
				UI_say.Say (Game.Color_Blue + "[系统] " + Game.Color_White + "世界树收获" + Game.Color_Yellow + WorldTree_value + Game.Color_White + "果实");
				
			}
			else { UI_say.Say (Game.Color_Blue + "[系统] " + Game.Color_White + "世界树未获得任何收成"); }
		}
		PlayerPrefs.SetInt("WorldTree_Timer", WorldTree_Timer);

		
		// Only tabs 1 and 2 are handled; tab_3 and tab_4 are not switched here, and any other
		// Tab_num leaves the panels unchanged.
		switch (Tab_num) 
		{
		    case 1:
		
			//UI控制
				tab_1.gameObject.SetActive(true);
				tab_2.gameObject.SetActive(false);
				
				label_hero1.text = HeroSoul_1.ToString ();
				label_soul1.text = (HeroSoul_1 * Game.HeroSoulValue_1).ToString ("0.000");
				
				label_hero2.text = HeroSoul_2.ToString ();
				label_soul2.text = (HeroSoul_2 * Game.HeroSoulValue_2).ToString ("0.000");
				
				label_hero3.text = HeroSoul_3.ToString ();
				label_soul3.text = (HeroSoul_3 * Game.HeroSoulValue_3).ToString ("0.000");
				
				label_hero4.text = HeroSoul_4.ToString ();
				label_soul4.text = (HeroSoul_4 * Game.HeroSoulValue_4).ToString ("0.000");
				
				// Shows the countdown as mm:ss; for example, 75 remaining passes reads 01:15.
				label_Tuteng_value.text = Game.Color_White + Mathf.Clamp(HeroSoul_Timer / 60, 0, 99999).ToString ("00") + ":" + Mathf.Clamp(HeroSoul_Timer % 60, 0, 59).ToString ("00") + " 后获得 " + Game.Color_Yellow + HeroSoul_value + Game.Color_White + "灵魂";
				break;
			
		    case 2:
			
				//UI控制
				tab_1.gameObject.SetActive(false);
				tab_2.gameObject.SetActive(true);

				//世界树
				if (WorldTree_Lv <= 0)
				{
					label_WorldTree_name.text = "并未培植世界树";
					label_WorldTree_value.text = string.Empty;
				}
				else 
				{
					label_WorldTree_name.text = "Lv." + WorldTree_Lv + " " + WorldTree_Name;
					// Same mm:ss layout, so a fresh 600-pass countdown reads 10:00.
					label_WorldTree_value.text = Game.Color_White + Mathf.Clamp(WorldTree_Timer / 60, 0, 99999).ToString ("00") + ":" + Mathf.Clamp(WorldTree_Timer % 60, 0, 59).ToString ("00") + " 后获得 " + Game.Color_Yellow + WorldTree_value + Game.Color_White + "果实";
				}
				
				WorldTree_BarValue = Mathf.Clamp (WorldTree_Exp / 1000f, 0, 1);
				Bar_WorldTreeLv.barSize = WorldTree_BarValue;
				
				//升级
				if (WorldTree_Exp >= 1000)
				{
					// The level is capped at 100 and raised only in PlayerPrefs; the local
					// WorldTree_Lv keeps the old value for the rest of this pass. Raising ReTurn
					// makes the next LateUpdate refresh with the new level.
					PlayerPrefs.SetInt("WorldTree_Lv", Mathf.Clamp(PlayerPrefs.GetInt("WorldTree_Lv", 0) + 1, 0, 100));
					PlayerPrefs.SetInt("WorldTree_Exp", 0);
					
					UI_all.Say_zblvup_on = true;
					UI_all.Say_right_on = true;
					ReTurn = true;
					
					Game.GameReTurn_All();
				}
				
				// Costs scale with the level read at the start of the pass. At level 0 they are
				// 300, 60, 25 and 12, each smaller figure truncated from the first.
				WorldTree_LvUpNeedHeroSoul_1 = (int)(300 * (1 + (WorldTree_Lv * 0.3f)));
				WorldTree_LvUpNeedHeroSoul_2 = (int)(WorldTree_LvUpNeedHeroSoul_1 / 5f);
				WorldTree_LvUpNeedHeroSoul_3 = (int)(WorldTree_LvUpNeedHeroSoul_1 / 12f);
				WorldTree_LvUpNeedHeroSoul_4 = (int)(WorldTree_LvUpNeedHeroSoul_1 / 25f);
				break;
			
		    default:
				break;
		}
		
	}

}

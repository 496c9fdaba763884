/*
 * Shows details for the castle floor held in the static Map_Num, which UI_tab2_map_Button sets on
 * click. While bottom tab 2 is active, LateUpdate refreshes about once per second, or at once when
 * ReTurn is raised. Each refresh moves the map_tip marker onto the matching map_csys object and
 * fills the name, reset timer and ruler text. Floor 1 is the main hall with Player.Name as ruler;
 * floors 2 to 7 read their ruler name from PlayerPrefs and their timer from Game.
 */
using UnityEngine;

public class UI_tab2 : MonoBehaviour 
{
	public static bool ReTurn = false;
	
	float ReTurnCD;
	
	/// <summary>
	/// Ranges from 1 to 7 and also indexes map_csys directly, so that array needs at least eight
	/// entries; slot 0 is not used here.
	/// </summary>
	public static int Map_Num =  1;
	
	public UILabel label_mapName;
	public UILabel label_mapTimer;
	public UILabel label_mapTip;
	
	public UISprite map_tip;
	public GameObject[] map_csys;
	
	void Start ()
	{
		// Resets to the main hall on every load and requests an immediate first refresh.
		Map_Num = 1;
		ReTurn = true;
	}

	void LateUpdate ()
	{
		
		if (UI_all.Bottom_Tab_ID == 2)
		{
			// Because of short-circuit evaluation, a raised ReTurn refreshes without adding to
			// ReTurnCD; otherwise the body runs once ReTurnCD reaches one second at time scale 1.
			// Nothing, including this cooldown, advances while another bottom tab is shown.
			if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1 * Time.timeScale)
			{
				ReTurnCD = 0;
				ReTurn = false;
				
				// Runs before the switch, so Map_Num must already be a valid map_csys index.
				map_tip.transform.position = map_csys[Map_Num].transform.position;
				
				switch (Map_Num)
				{              
					case 1: 
							label_mapName.text = Game.Castle_Name + "：正殿";
							label_mapTimer.text = string.Empty;
							label_mapTip.text = Game.Color_White + "领主：" + Player.Name + Game.Color_Grey + "\n\n传说最强的恶魔之王，曾毁灭无数王国，勇者们战斗至今却依然无法伤其分毫";

							break;
						
					case 2: 
							label_mapName.text = Game.Castle_Name + "：一层";
							// The timer is in seconds and is shown as mm:ss, with minutes clamped
							// to 59 and both parts truncated: 125.7 reads 02:05 and 1800 reads
							// 30:00.
							label_mapTimer.text = "重置时间 " + ((int)Mathf.Clamp(Game.Scene_P1_ReTurnTimer / 60f, 0, 59)).ToString ("00") + ":" + ((int)Mathf.Clamp(Game.Scene_P1_ReTurnTimer % 60f, 0, 59)).ToString ("00");
							label_mapTip.text = Game.Color_White + "领主：" + PlayerPrefs.GetString ("Warrior_P1_Name", string.Empty) + Game.Color_Grey + "\n\n其美丽的外表下，隐藏着强劲暗黑魔法的力量，不容小看！";
							
							break;
						
					case 3: 
							label_mapName.text = Game.Castle_Name + "：二层";
							label_mapTimer.text = "重置时间 " + ((int)Mathf.Clamp(Game.Scene_P2_ReTurnTimer / 60f, 0, 59)).ToString ("00") + ":" + ((int)Mathf.Clamp(Game.Scene_P2_ReTurnTimer % 60f, 0, 59)).ToString ("00");
							label_mapTip.text = Game.Color_White + "领主：" + PlayerPrefs.GetString ("Warrior_P2_Name", string.Empty) + Game.Color_Grey + "\n\n巨龙米德加德的血裔，拥有控制火焰的能力！";
							
							break;
						
					case 4: 
							label_mapName.text = Game.Castle_Name + "：三层";
							label_mapTimer.text = "重置时间 " + ((int)Mathf.Clamp(Game.Scene_P3_ReTurnTimer / 60f, 0, 59)).ToString ("00") + ":" + ((int)Mathf.Clamp(Game.Scene_P3_ReTurnTimer % 60f, 0, 59)).ToString ("00");
							label_mapTip.text = Game.Color_White + "领主：" + PlayerPrefs.GetString ("Warrior_P3_Name", string.Empty) + Game.Color_Grey + "\n\n曾砍下无数勇士头颅，强大的剑术简直无人能敌！";
							
							break;
						
					case 5: 
							label_mapName.text = Game.Castle_Name + "：四层";
							label_mapTimer.text = "重置时间 " + ((int)Mathf.Clamp(Game.Scene_P4_ReTurnTimer / 60f, 0, 59)).ToString ("00") + ":" + ((int)Mathf.Clamp(Game.Scene_P4_ReTurnTimer % 60f, 0, 59)).ToString ("00");
							label_mapTip.text = Game.Color_White + "领主：" + PlayerPrefs.GetString ("Warrior_P4_Name", string.Empty) + Game.Color_Grey + "\n\n手持传说恶魔巴风特的巨大镰刀，这是数百年前曾毁灭多个国家的恶魔所使用的武器";
							
							break;
						
					case 6: 
							label_mapName.text = Game.Castle_Name + "：五层";
							label_mapTimer.text = "重置时间 " + ((int)Mathf.Clamp(Game.Scene_P5_ReTurnTimer / 60f, 0, 59)).ToString ("00") + ":" + ((int)Mathf.Clamp(Game.Scene_P5_ReTurnTimer % 60f, 0, 59)).ToString ("00");
							label_mapTip.text = Game.Color_White + "领主：" + PlayerPrefs.GetString ("Warrior_P5_Name", string.Empty) + Game.Color_Grey + "\n\n一直守卫在魔界大门，其拥有不死之身！";
							
							break;
						
					case 7: 
							label_mapName.text = Game.Castle_Name + "：六层";
							label_mapTimer.text = "重置时间 " + ((int)Mathf.Clamp(Game.Scene_P6_ReTurnTimer / 60f, 0, 59)).ToString ("00") + ":" + ((int)Mathf.Clamp(Game.Scene_P6_ReTurnTimer % 60f, 0, 59)).ToString ("00");
							label_mapTip.text = Game.Color_White + "领主：" + PlayerPrefs.GetString ("Warrior_P6_Name", string.Empty) + Game.Color_Grey + "\n\n百兽化身，连传说勇者也难承受其一击！";
							
							break;
				}
			}
		}

	}
}

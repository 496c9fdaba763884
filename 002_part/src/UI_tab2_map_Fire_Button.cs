/*
 * Enables or disables the attack button for the floor selected in UI_tab2, rechecking every 0.2
 * seconds at time scale 1 or at once when ReTurn is raised. The main hall passes the floor check;
 * other floors need an owned, living ruler and an expired reset timer. From World_Num 13 on, a
 * country check can block every floor. A permitted click starts the scene for that floor and sets
 * its timer back to 1800.
 */
using UnityEngine;

public class UI_tab2_map_Fire_Button : MonoBehaviour 
{
	public static bool ReTurn = false;
	float ReTurnCD;
	
	int TagID;
	int TagHave;
	int TagDead;
	float TagSceneReTurnTimer;
	public UILabel label_text;
	
	bool Can_Fire;
	
	void LateUpdate () 
	{
		if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
		{
			ReTurnCD = 0;
			ReTurn = false;
			
			TagID = UI_tab2.Map_Num - 1;
			TagHave = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Have", 0);
			TagDead = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Dead", 0);
			TagSceneReTurnTimer = PlayerPrefs.GetFloat("Scene_P" + TagID + "_ReTurnTimer", 0);
			
			switch (UI_tab2.Map_Num)
			{
				case 1 : 
					
					GetComponent<UIButton>().isEnabled = true;
					label_text.color = new Color(1f, 1f, 1f);
					
					Can_Fire = true;
				break;
				
				default:
				{
					// A missing ruler, a dead ruler or a timer still above zero blocks the floor.
					if (TagHave == 0 || TagDead == 1 || TagSceneReTurnTimer > 0) {Can_Fire = false;}
						
						else {Can_Fire = true;}
				}
				break;
			}
			
			#region 国度军团击破确认，无借口为B国
			// Country_Hero_13 falls back to Country_HeroMax_13, and then to 0 when neither is
			// saved, so with neither key set the button stays off from World_Num 13 on.
			if (Game.World_Num >= 13 && PlayerPrefs.GetInt ("Country_Hero_13", PlayerPrefs.GetInt ("Country_HeroMax_13", 0)) <= 0)
			{
				Can_Fire = false;
			}
			#endregion
			
			if (Can_Fire == true)
			{
				GetComponent<UIButton>().isEnabled = true;
				label_text.color = new Color(1f, 1f, 1f);
			}
			
			if (Can_Fire == false)
			{
				GetComponent<UIButton>().isEnabled = false;
				label_text.color = new Color(0.4f, 0.4f, 0.4f);
			}
		}
	}
	
	void OnClick ()
	{
		// Can_Fire can be up to one poll out of date, since it is only recomputed in LateUpdate.
		if (Can_Fire == true)
		{
			Game.Scene_Num = UI_tab2.Map_Num;
			Game.Scene_ToNext = true;

			TagID = UI_tab2.Map_Num - 1;
			// Uses the same Num - 1 key as the poll, so map 1 writes Scene_P0_ReTurnTimer; for
			// floors 2 to 7 the poll blocks attacks while this value stays above zero.
			PlayerPrefs.SetFloat("Scene_P" + TagID + "_ReTurnTimer", 1800);

			Game.GameReTurn_All();
		}
		
	}
}

/*
 * Two buttons, Num 0 and Num 1, slide in and out in opposite directions to show whether
 * Game.Helling is on. Every 0.2 seconds at time scale 1, each plays its TweenPosition forward or
 * in reverse according to that flag. Clicking button 0 turns the mode on if an epic fragment is
 * held; clicking button 1 turns it off.
 */
using UnityEngine;

public class UI_tab2_map_Pattern_Button : MonoBehaviour 
{
	public static bool ReTurn = false;
	float ReTurnCD;

	public int Num;

	void LateUpdate () 
	{
		if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
		{
			ReTurnCD = 0;
			ReTurn = false;
			
			switch (Num)
			{
					case 0:
				
					// Button 0 plays forward while the mode is off and in reverse while it is on;
					// button 1 does the opposite.
					if (Game.Helling == false)
					{
						GetComponent<TweenPosition>().PlayForward();
					}
					if (Game.Helling == true)
					{
						GetComponent<TweenPosition>().PlayReverse();
					}
				
					break;
					
					case 1:
				
					if (Game.Helling == false)
					{
						GetComponent<TweenPosition>().PlayReverse();
					}
					if (Game.Helling == true)
					{
						GetComponent<TweenPosition>().PlayForward();
					}
				
					break;
			}

		}
	}
	
	void OnClick ()
	{
		switch (Num)
		{
				case 0:
				
					if (Game.Helling == false)
					{
						// The fragment is only checked here, not spent; with none, the tip panel
						// is raised naming the missing item.
						if (PlayerPrefs.GetInt("Items_EpicFragments", 0) >= 1)
						{
							Game.Helling = true;
						}
						else
						{
							UI_all.Panel_3JDK_Tip_on = true;
							UI_all.Panel_3JDK_Tip_Text = "缺少 " + PlayerPrefs.GetString ("Items_EpicFragments_Name", string.Empty);
						}
					}					
  
				break;
				
				case 1:
					if (Game.Helling == true)
					{
						Game.Helling = false;
					}
  
				break;
		}
	
		// Runs for every click, including one that changed nothing.
		Game.GameReTurn_All();
	}
}

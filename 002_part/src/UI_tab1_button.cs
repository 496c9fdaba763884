/*
 * On click, posts a notice for buttons 1 or 2, then selects tab Num in UI_tab1 and forces an
 * immediate refresh.
 */
using UnityEngine;

public class UI_tab1_button : MonoBehaviour
{
	public int Num;
	
	void OnClick ()
	{
		switch (Num)
		{                                    
			case 1: UI_say.Say (Game.Color_Grey + "进入灵魂图腾");                break;
			case 2: UI_say.Say (Game.Color_Grey + "进入世界树");                break;

		}
		UI_tab1.Tab_num = Num;
		UI_tab1.ReTurn = true;
	}
}

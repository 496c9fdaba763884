/*
 * Opens the legion upgrade panel with ID Num*10+Type; for example, Num 3 and Type 1 give 31.
 */
using UnityEngine;

public class UI_dk_Legion_lan_button : MonoBehaviour 
{
	public int Num;
	public int Type;
	
	void OnClick()
	{
		UI_all.LegionLvUp_ID = Num*10 + Type;
		UI_all.Panel_LegionLvUp_on = true;
		Game.GameReTurn_All();
	}
}

/*
 * Opens panel Open_Panel_ID and sets UI_all.View_User_ID on click. With ID 9999, the button stays
 * disabled while Game.Scene_Num is 0.
 */
using UnityEngine;

public class UI_dk_Open : MonoBehaviour 
{
	public int    Open_Panel_ID;
	public int   View_ID;
	
	void LateUpdate()
	{
		switch(Open_Panel_ID)
		{
		case 9999:
			if(Game.Scene_Num == 0)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			else
			{
				 GetComponent<UIButton>().isEnabled = true;
			}
			break;
		}
	}
	
	void OnClick()
	{
		UI_all.Open_UI(Open_Panel_ID);
		UI_all.View_User_ID = View_ID;
		Game.GameReTurn_All();
	}
}

/*
 * Tab button for the character panel. A click stores its Num as the selected tab, and while the
 * panel is open its label is yellow-orange when selected and white otherwise.
 */
using UnityEngine;

public class UI_dk_View_User_Tab : MonoBehaviour
{	
	public int Num;//ID
	public UILabel label_text;

	void OnClick()
	{
		UI_dk_View_User.View_User_TabID = Num;
		Game.GameReTurn_All();
	}

	void LateUpdate()
	{
		if(UI_all.Panel_View_User_on)
		{
			if(UI_dk_View_User.View_User_TabID == Num)
			{
				label_text.color = new Color(1f,0.8f,0);
			}
			else
			{
				label_text.color = new Color(1f,1f,1f);
			}
		}	
	}
}

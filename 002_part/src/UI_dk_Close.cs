/*
 * Closes panel Close_Panel_ID through UI_all and requests a full refresh.
 */
using UnityEngine;

public class UI_dk_Close : MonoBehaviour 
{
	public int   Close_Panel_ID;
	
	void OnClick()
	{
		UI_all.Close_UI(Close_Panel_ID);
		Game.GameReTurn_All();
	}
}

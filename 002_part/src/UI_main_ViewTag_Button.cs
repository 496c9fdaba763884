/*
 * A view tab button: clicking stores its Num in UI_all.Main_ViewTag_ID and calls
 * Game.GameReTurn_All, and about once per second each tab shows on_tip only when its Num matches
 * that ID.
 */
using UnityEngine;

public class UI_main_ViewTag_Button : MonoBehaviour 
{
	private float ReTurnCD = 0;
	public static bool ReTurn = false;
	
	public int Num;
	public UISprite on_tip;
	
	void LateUpdate()
	{
		if(ReTurn || (ReTurnCD += Time.deltaTime) >= 1f * Time.timeScale)
		{
			ReTurnCD = 0;
			ReTurn = false;
			if(Num == UI_all.Main_ViewTag_ID)on_tip.color = new Color(1,1,1,1);
			if(Num != UI_all.Main_ViewTag_ID)on_tip.color = new Color(0,0,0,0);
		}
	}
	
	void OnClick()
	{
		UI_all.Main_ViewTag_ID = Num;
		Game.GameReTurn_All();
	}
}

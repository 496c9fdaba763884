/*
 * Buttons of the buy dialog. Num 0 closes the panel and buys BuyNum items at BuyPirce. Num 1 and 2
 * step BuyNum down or up once per click, and by a growing step while held.
 */
using UnityEngine;

public class UI_dk_BuyItems_button : MonoBehaviour 
{
	public int Num;
	private bool pressed;
	private float temp;
	
	void FixedUpdate()
	{
		if(pressed)
		{
			switch(Num)
			{
			case 1:
				UI_dk_BuyItems.BuyNum -= (int)(1+temp);
				break;
			case 2:
				UI_dk_BuyItems.BuyNum += (int)(1+temp);
				break;
			}
			// temp counts seconds held, so after 2 s each physics step changes BuyNum by
			// (int)(1+2) = 3.
			temp += Time.deltaTime;
		}
		else
		{
			temp = 0;
		}
	}
	
	void OnPress(bool state)
	{
		pressed = state;
	}
	
	void OnClick()
	{
		switch(Num)
		{
		case 0:
			UI_all.Panel_BuyItems_on = false;
			Game_Items.BuyItems(UI_dk_BuyItems.ItemsName,UI_dk_BuyItems.BuyNum,UI_dk_BuyItems.BuyPirce);
			break;
		case 1:
			UI_dk_BuyItems.BuyNum--;
			break;
		case 2:
			UI_dk_BuyItems.BuyNum++;
			break;
		}
		Game.GameReTurn_All();
	}
}

/*
 * Fills the buy dialog for the item named by the static ItemsName. While the panel is open, each
 * LateUpdate clamps BuyNum, shows the item data stored in PlayerPrefs, and computes BuyPirce and
 * BuyMax, which the buy buttons read.
 */
using UnityEngine;

public class UI_dk_BuyItems : MonoBehaviour 
{
	public static string ItemsName;
	public UISprite icon;
	public UILabel label_name;
	public UILabel label_num;
	public UILabel label_tip;
	
	public static int BuyNum;
	public static int BuyMax;
	public UILabel label_BuyNum;
	public UILabel label_Pirce;
	public static int BuyPirce;
	
	void Start()
	{
		BuyNum = 1;
	}
	
	void LateUpdate()
	{
		if(UI_all.Panel_BuyItems_on)
		{
			// BuyMax is first held to 1..999999, so a zero BuyMax still allows one unit.
			BuyNum = Mathf.Clamp(BuyNum,1,Mathf.Clamp(BuyMax,1,999999));
			
			label_BuyNum.text = BuyNum.ToString();
			
			label_name.text = PlayerPrefs.GetString(ItemsName + "_Name",string.Empty);
			icon.spriteName = ItemsName;
			label_num.text = "拥有 " + Game.Color_Yellow + PlayerPrefs.GetInt(ItemsName,0);
			label_tip.text = PlayerPrefs.GetString(ItemsName + "_Tip",string.Empty);
			
			// With a unit price of 100, BuyNum 3 and a Vip_BuyDown of 0.8, this gives (int)240.
			BuyPirce = (int)(PlayerPrefs.GetInt(ItemsName + "_Buy") * BuyNum * Game.Vip_BuyDown); //计算金额
			
			// A zero price marks the item as unbuyable.
			if(BuyPirce != 0)
			{
				if(PlayerPrefs.GetInt(ItemsName + "_SoulOrGold",0) == 0) //0灵魂 1金币
				{
				    // This is how many units the stored currency covers; the clamp uses it in the
				    // next frame.
				    BuyMax = (int)(PlayerPrefs.GetInt("Soul") / (PlayerPrefs.GetInt(ItemsName + "_Buy") * Game.Vip_BuyDown));
				    label_Pirce.text = "价格 " + Game.Color_Blue + BuyPirce + "灵魂";
				}
				else
				{
				    BuyMax = (int)(PlayerPrefs.GetInt("Gold") / (PlayerPrefs.GetInt(ItemsName + "_Buy") * Game.Vip_BuyDown));
				   label_Pirce.text = "价格 " + Game.Color_Yellow + BuyPirce + "金币";
				}
			}
			else
			{
				BuyMax = 1;
				label_Pirce.text = Game.Color_Red + "无法购买";
			}
		}
	}
}

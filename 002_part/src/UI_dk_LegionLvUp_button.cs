/*
 * Shows and applies one legion upgrade chosen by UI_all.LegionLvUp_ID. Its tens digit picks the
 * base or a unit, and its last digit picks a star upgrade paid in Soul (0, capped at 5) or a level
 * upgrade paid in Gold (1, capped at 100). While the panel is open, LateUpdate derives
 * label_tip_num, Lv and name from the Legion stats, then builds the cost text and Price_Up from
 * them. OnClick re-checks the cap and currency, and either spends Price_Up and raises the stat or
 * opens the tip panel. Either way, it closes panel 13 and requests a refresh.
 */
using UnityEngine;

public class UI_dk_LegionLvUp_button : MonoBehaviour 
{
	public UILabel Label_tip;
	/// <summary>
	/// Selects the cost text: 0 is a Soul star upgrade, 1 a Gold level upgrade, 2 a maxed stat. It
	/// starts at 0.
	/// </summary>
	private int label_tip_num;
	
	/// <summary>
	/// Set only in LateUpdate and spent in OnClick, so a click pays the cost computed in the latest
	/// frame.
	/// </summary>
	private int Price_Up;
	private int Lv;
	/// <summary>
	/// IDs with no case below keep the previous name, Lv and label_tip_num.
	/// </summary>
	private string  name;
	
	void Start()
	{
		 Label_tip.text = string.Empty;
	}
	
	
	void LateUpdate()
	{
		if(UI_all.Panel_LegionLvUp_on)
		{
			// This switch runs before the ID switch below, so the text and Price_Up use the state
			// derived in the previous frame. On the first frame Lv is 0.
			switch(label_tip_num)
			{
			case 0:
				// Cubic growth: Lv 2 gives 2000*(8+1)+3000 = 21000 Soul, and Lv 4 gives
				// 2000*65+3000 = 133000.
				Price_Up = 2000 * (Lv*Lv*Lv+1) + 3000;
			    Label_tip.text = Game.Color_Yellow + name + " 突破\n\n" + Game.Color_White + "需要 " + Game.Color_Blue + PlayerPrefs.GetInt("Soul",0) + Game.Color_White + "/" + Price_Up + " 灵魂";
				break;
			case 1:
				// Quadratic growth: Lv 10 gives 500*(100+1)+20000 = 70500 Gold, and Lv 99 gives
				// 4921000, well within int.
				Price_Up = 500 * (Lv*Lv+1) + 20000;
				Label_tip.text = Game.Color_Yellow + name + " 强化\n\n" + Game.Color_White + "需要 " + Game.Color_Yellow + PlayerPrefs.GetInt("Gold",0) + Game.Color_White + "/" + Price_Up + " 金币";
				break;
			// Reached when label_tip_num is 2; Price_Up keeps its last value.
			default :
				Label_tip.text = Game.Color_White + "无法提升";
				break;
			}
			// IDs ending in 0 read the star level and IDs ending in 1 read the level. Once the cap
			// is reached, label_tip_num becomes 2 and Lv is left unchanged.
			switch(UI_all.LegionLvUp_ID)
			{
			case 0:
				if(Legion.Base_SLv < 5)
				{
					label_tip_num = 0;
					Lv = Legion.Base_SLv;
				}
				else
				{
					label_tip_num = 2;
				}
				// Cases 0 and 1 share one display name for the base.
				name = "传送门";
				break;
			case 1:
				if(Legion.Base_Lv < 100)
				{
					label_tip_num = 1;
					Lv = Legion.Base_Lv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "传送门";
				break;
			case 10: //骷髅剑士
				if(Legion.SkeletonWarrior_SLv < 5)
				{
					label_tip_num = 0;
					Lv = Legion.SkeletonWarrior_SLv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅剑士";
				break;
			case 11:
				if(Legion.SkeletonWarrior_Lv < 100)
				{
					label_tip_num = 1;
					Lv = Legion.SkeletonWarrior_Lv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅剑士";
				break;
				
			case 20: //骷髅斧手
				if(Legion.SkeletonAxeman_SLv < 5)
				{
					label_tip_num = 0;
					Lv = Legion.SkeletonAxeman_SLv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅斧手";
				break;
			case 21:
				if(Legion.SkeletonAxeman_Lv < 100)
				{
					label_tip_num = 1;
					Lv = Legion.SkeletonAxeman_Lv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅斧手";
				break;
				
			case 30: //骷髅弓箭手
				if(Legion.SkeletonArcher_SLv < 5)
				{
					label_tip_num = 0;
					Lv = Legion.SkeletonArcher_SLv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅弓箭手";
				break;
			case 31:
				if(Legion.SkeletonArcher_Lv < 100)
				{
					label_tip_num = 1;
					Lv = Legion.SkeletonArcher_Lv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅弓箭手";
				break;
				
			case 40: //骷髅巨兵
				if(Legion.SkeletonGiantSoldier_SLv < 5)
				{
					label_tip_num = 0;
					Lv = Legion.SkeletonGiantSoldier_SLv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅巨兵";
				break;
			case 41:
				if(Legion.SkeletonGiantSoldier_Lv < 100)
				{
					label_tip_num = 1;
					Lv = Legion.SkeletonGiantSoldier_Lv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "骷髅巨兵";
				break;
				
			case 50: //死灵法师
				if(Legion.SkeletonWarlock_SLv < 5)
				{
					label_tip_num = 0;
					Lv = Legion.SkeletonWarlock_SLv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "死灵法师";
				break;
			case 51:
				if(Legion.SkeletonWarlock_Lv < 100)
				{
					label_tip_num = 1;
					Lv = Legion.SkeletonWarlock_Lv;
				}
				else
				{
					label_tip_num = 2;
				}
				name = "死灵法师";
				break;
			}
		}
	}
	
	
	void OnClick()
	{
		switch(UI_all.LegionLvUp_ID)
		{
		case 0:
		    // Repeats the cap and currency checks from LateUpdate, reading Soul straight from
		    // PlayerPrefs, and passes the negated Price_Up to Game.GetSoul.
		    if(Legion.Base_SLv < 5 && PlayerPrefs.GetInt("Soul",0) >= Price_Up)
			{
				 Game.GetSoul(- Price_Up);
				 Legion.Base_SLv ++;
				 UI_say.Say(Game.Color_Red + "突破成功");
			 }
			 else
			 {
				// A failed check raises the shared tip panel with this text and leaves the stats
				// unchanged.
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
		case 1:
		    // Same pattern as the Soul cases, but with Gold, a cap of 100, and the negated price
		    // passed to Game.GetGold.
		    if(Legion.Base_Lv < 100 && PlayerPrefs.GetInt("Gold",0) >= Price_Up)
			{
				 Game.GetGold(- Price_Up);
				 Legion.Base_Lv ++;
				 UI_say.Say(Game.Color_Red + "强化成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
						
		case 10:
		    if(Legion.SkeletonWarrior_SLv < 5 && PlayerPrefs.GetInt("Soul",0) >= Price_Up)
			{
				 Game.GetSoul(- Price_Up);
				 Legion.SkeletonWarrior_SLv ++;
				 UI_say.Say(Game.Color_Red + "突破成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
		case 11:
		    if(Legion.SkeletonWarrior_Lv < 100 && PlayerPrefs.GetInt("Gold",0) >= Price_Up) 
			{
				 Game.GetGold(- Price_Up);
				 Legion.SkeletonWarrior_Lv ++;
				 UI_say.Say(Game.Color_Red + "强化成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
			 
		case 20:
		    if(Legion.SkeletonAxeman_SLv < 5 && PlayerPrefs.GetInt("Soul",0) >= Price_Up)
			{
				 Game.GetSoul(- Price_Up);
				 Legion.SkeletonAxeman_SLv ++;
				 UI_say.Say(Game.Color_Red + "突破成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
		case 21:
		    if(Legion.SkeletonAxeman_Lv < 100 && PlayerPrefs.GetInt("Gold",0) >= Price_Up) 
			{
				 Game.GetGold(- Price_Up);
				 Legion.SkeletonAxeman_Lv ++;
				 UI_say.Say(Game.Color_Red + "强化成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
			 
		case 30:
		    if(Legion.SkeletonArcher_SLv < 5 && PlayerPrefs.GetInt("Soul",0) >= Price_Up)
			{
				 Game.GetSoul(- Price_Up);
				 Legion.SkeletonArcher_SLv ++;
				 UI_say.Say(Game.Color_Red + "突破成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
		case 31:
		    if(Legion.SkeletonArcher_Lv < 100 && PlayerPrefs.GetInt("Gold",0) >= Price_Up) 
			{
				 Game.GetGold(- Price_Up);
				 Legion.SkeletonArcher_Lv ++;
				 UI_say.Say(Game.Color_Red + "强化成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
			 
		case 40:
		    if(Legion.SkeletonGiantSoldier_SLv < 5 && PlayerPrefs.GetInt("Soul",0) >= Price_Up)
			{
				 Game.GetSoul(- Price_Up);
				 Legion.SkeletonGiantSoldier_SLv ++;
				 UI_say.Say(Game.Color_Red + "突破成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
		case 41:
		    if(Legion.SkeletonGiantSoldier_Lv < 100 && PlayerPrefs.GetInt("Gold",0) >= Price_Up) 
			{
				 Game.GetGold(- Price_Up);
				 Legion.SkeletonGiantSoldier_Lv ++;
				 UI_say.Say(Game.Color_Red + "强化成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
			 
		case 50:
		    if(Legion.SkeletonWarlock_SLv < 5 && PlayerPrefs.GetInt("Soul",0) >= Price_Up)
			{
				 Game.GetSoul(- Price_Up);
				 Legion.SkeletonWarlock_SLv ++;
				 UI_say.Say(Game.Color_Red + "突破成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
		case 51:
		    if(Legion.SkeletonWarlock_Lv < 100 && PlayerPrefs.GetInt("Gold",0) >= Price_Up) 
			{
				 Game.GetGold(- Price_Up);
				 Legion.SkeletonWarlock_Lv ++;
				 UI_say.Say(Game.Color_Red + "强化成功");
			 }
			 else
			 {
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = "条件不足";
			 }
			 break;
		}
		
		// Panel 13 is closed after every click, including failed ones and IDs with no case.
		UI_all.Close_UI(13);
		Game.GameReTurn_All();
	}
}

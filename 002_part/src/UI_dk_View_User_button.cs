/*
 * Drives the upgrade button of the character panel for the selected guardian. LateUpdate refreshes
 * the tip label on the same 0.2 s timer as the panel and picks a tip number from the guardian's
 * PlayerPrefs state. OnClick rereads that state and performs at most one action: revive, rebirth,
 * rank up or summon, each paid in Soul or in Items_ReLifeSoul. After a click that starts an
 * action, the button is locked for about one second.
 */
using UnityEngine;

public class UI_dk_View_User_button : MonoBehaviour
{
	private float ReTurnCD;
	public static bool ReTurn = true;
	
	public UILabel label_text;
	private int label_tip_num;

	/// <summary>
	/// Fixed costs are in Soul, while rebirth costs Items_ReLifeSoul. Price_SlvUp is recomputed
	/// from the rank on each refresh.
	/// </summary>
	private int Price_Zhaohuan = 5000;
	private int Price_Fuhuo = 1000;
	private int Price_SlvUp;
	private int Price_ReLife = 100;
	
	private int TagID;
	private int TagLv;
	private int TagSlv;
	private int TagHave;
	private int TagDead;
	private int TagRelife;
	private bool on;
	private float timer;

	void Start()
	{
		on = false;
	}

	void LateUpdate()
	{
		if(UI_all.Panel_View_User_on)
		{
			// After a click the button stays disabled for about 1 s.
			if(on)
			{
				GetComponent<UIButton>().isEnabled = false;
				if((timer += Time.deltaTime) >= 1f)
				{
					timer = 0f;
					on = false;
					GetComponent<UIButton>().isEnabled = true;
				}
			}
			if(ReTurn || (ReTurnCD += Time.deltaTime) >= 0.2f*Time.timeScale)
			{
				ReTurnCD = 0f;
				ReTurn = false;
				// The text uses the tip number chosen at the previous refresh, because the number
				// is set after this switch. On the very first refresh it is 0, so the label shows
				// '--'.
				switch(label_tip_num)
				{
					case 1:
						label_text.text = Game.Color_Yellow+"召唤守护者\n\n"+Game.Color_White+"需要 "+Game.Color_Blue+PlayerPrefs.GetInt("Soul", 0)+Game.Color_White+"/"+Price_Zhaohuan+" 灵魂";					
					break;
					case 2:
						label_text.text = Game.Color_Yellow+"复活守护者\n\n"+Game.Color_White+"需要 "+Game.Color_Blue+PlayerPrefs.GetInt("Soul", 0)+Game.Color_White+"/"+Price_Fuhuo+" 灵魂";	
					break;
					case 3:
						label_text.text = Game.Color_Yellow+"强化守护者\n\n"+Game.Color_White+"需要 "+Game.Color_Blue+PlayerPrefs.GetInt("Soul", 0)+Game.Color_White+"/"+Price_SlvUp+" 灵魂\n会大幅度提升所有属性";	
					break;
					case 4:
						label_text.text = Game.Color_Yellow+"守护者转生\n\n"+Game.Color_White+"需要"+Game.Color_Red+PlayerPrefs.GetInt("Items_ReLifeSoul", 0)+Game.Color_White+"/100 转生之魂\n\n转生后等级将重置为1，成长属性会获得提升";	
					break;
					case 5:
						label_text.text = "无法提升";
					break;
					default:
						label_text.text = "--";
					break;
				}
				
				switch(UI_all.View_User_ID)
				{
					case 0://勇者
						label_tip_num = 5;
					break;
					default://恶魔
					
						TagID = UI_all.View_User_ID;
					
						// Unlike the panel view, a missing level reads as 0 here.
						TagLv = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Lv", 0);
						TagSlv = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Slv", 0);
						TagHave = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Have", 0);
						TagDead = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Dead", 0);
						TagRelife = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Relife", 0);
						// The rank-up cost grows with the cube of the current rank. Slv 0 costs
						// 2000*1+8000 = 10000, Slv 1 costs 12000, and Slv 2 costs 2000*9+8000 =
						// 26000.
						Price_SlvUp = 2000*(TagSlv*TagSlv*TagSlv+1)+8000;
						
						// Later matches overwrite earlier ones, following the same order as the
						// button rules in UI_dk_View_User.
						if(TagHave == 0)
						{
							label_tip_num = 1;
						}
						if(TagHave == 1&&TagDead == 1)
						{
							label_tip_num = 2;
						}
						if(TagHave == 1&&TagDead == 0&&TagSlv < 3)
						{
							label_tip_num = 3;
						}
						if(TagHave == 1&&TagDead == 0&&TagLv < 100&&TagSlv >= 3&&TagRelife < 5)
						{
							label_tip_num = 5;
						}
						if(TagHave == 1&&TagDead == 0&&TagLv >= 100&&TagSlv >= 3&&TagRelife < 5)
						{
							label_tip_num = 4;
						}
						if(TagHave == 1&&TagDead == 0&&TagRelife >= 5)
						{
							label_tip_num = 5;
						}
					break;
				}
			}
		}
	}

	void OnClick()
	{
		if(UI_all.Panel_View_User_on)
		{
			TagID = UI_all.View_User_ID;
			
			TagLv = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Lv", 0);
			TagSlv = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Slv", 0);
			TagHave = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Have", 0);
			TagDead = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Dead", 0);
			TagRelife = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Relife", 0);
			
			// Each action is guarded by !on and sets on first. So one click runs at most one
			// branch, in the order revive, rebirth, rank up, summon, and a click during the
			// one-second lock does nothing. on is set even when the price is not met.
			if(TagHave == 1&&TagDead == 1&&!on)//复活
			{
				on = true;
				if(PlayerPrefs.GetInt("Soul", 0) >= Price_Fuhuo)//使用灵魂符
				{
					
					// Revival restores HP and MP to their stored maxima and clears the dead flag.
					Game.GetSoul(-Price_Fuhuo);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Hp", PlayerPrefs.GetInt("Warrior_P"+TagID+"_HpMax", 0));
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Mp", PlayerPrefs.GetInt("Warrior_P"+TagID+"_MpMax", 0));
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Dead", 0);
				}
				else//灵魂不足
				{
					UI_all.Panel_3JDK_Tip_on = true;
					UI_all.Panel_3JDK_Tip_Text = "条件不足";
				}
			}
			if(TagHave == 1&&TagDead == 0&&TagLv >= 100&&TagSlv >= 3&&TagRelife < 5&&!on)//转生
			{
				on = true;
				if(PlayerPrefs.GetInt("Items_ReLifeSoul", 0) >= Price_ReLife)//使用灵魂符
				{
					UI_all.Say_lvup_on = true;
					// Rebirth resets the level to 1 and experience to 0, adds one rebirth, and
					// refills HP and MP.
					Game_Items.GetItems("Items_ReLifeSoul", -Price_ReLife, false);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Lv", 1);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Exp", 0);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Relife", PlayerPrefs.GetInt("Warrior_P"+TagID+"_Relife", 0) + 1);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Hp", 
						PlayerPrefs.GetInt("Warrior_P"+TagID+"_HpMax", 0));
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Mp", 
						PlayerPrefs.GetInt("Warrior_P"+TagID+"_MpMax", 0));
				}
				else//灵魂不足
				{
					UI_all.Panel_3JDK_Tip_on = true;
					UI_all.Panel_3JDK_Tip_Text = "条件不足";
				}
			}			
			if(TagHave == 1&&TagDead == 0&&TagSlv < 3&&!on)//升级
			{
				on = true;
				// Uses the cost from the last LateUpdate refresh, not one recomputed from the rank
				// just read.
				if(PlayerPrefs.GetInt("Soul", 0) >= Price_SlvUp)//使用灵魂符
				{
					Game.GetSoul(-Price_SlvUp);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Slv", PlayerPrefs.GetInt("Warrior_P"+TagID+"_Slv", 0) + 1);
				}
				else//灵魂不足
				{
					UI_all.Panel_3JDK_Tip_on = true;
					UI_all.Panel_3JDK_Tip_Text = "条件不足";
				}
			}			
			if(TagHave == 0&&!on)//召唤
			{
				on = true;
				if(PlayerPrefs.GetInt("Soul", 0) >= Price_Zhaohuan)//使用灵魂符
				{
					Game.GetSoul(-Price_Zhaohuan);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Have", 1);
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Hp", 
						PlayerPrefs.GetInt("Warrior_P"+TagID+"_HpMax", 0));
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Mp", 
						PlayerPrefs.GetInt("Warrior_P"+TagID+"_MpMax", 0));
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Dead", 0);	
				}
				else//灵魂不足
				{
					UI_all.Panel_3JDK_Tip_on = true;
					UI_all.Panel_3JDK_Tip_Text = "条件不足";
				}
			}	
		}
		// Runs on every click, even when the panel flag is off or no branch matched.
		UI_all.Close_UI(3);
		Game.GameReTurn_All();
	}
}

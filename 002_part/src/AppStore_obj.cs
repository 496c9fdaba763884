/*
 * Drives the store panel from static flags in AppStore. About once per second, and on the first
 * frame, it recomputes per-product bonus amounts from Game.World_Max, rewrites the six description
 * labels, and enables or greys the six buttons depending on whether a purchase is in progress.
 * Every frame it also polls the AppStore result flags. A successful purchase grants the product
 * chosen by AppStore.BuyID, saving it to PlayerPrefs and showing a tip. Restore, failure and
 * network-error flags are each cleared once handled. Every result branch ends by calling
 * Game.GameReTurn_All.
 */
using UnityEngine;

public class AppStore_obj : MonoBehaviour 
{
	/// <summary>
	/// Starts true so the first Update refreshes at once; any code that sets it true forces a
	/// refresh on the next frame without waiting for the timer.
	/// </summary>
	public static bool ReTurn = true;
	/// <summary>
	/// Scaled seconds accumulated since the last refresh, reset to zero on each refresh.
	/// </summary>
	private float ReTurnCD = 0f;

	//商品 0号 
	public UIButton button_Buy0;
	public UILabel label_Buy0;
	//商品 1号 
	public UIButton button_Buy1;
	public UILabel label_Buy1;
	//商品 2号 
	public UIButton button_Buy2;
	public UILabel label_Buy2;
	//商品 3号 
	public UIButton button_Buy3;
	public UILabel label_Buy3;
	//商品 4号 
	public UIButton button_Buy4;
	public UILabel label_Buy4;
	//商品 5号 
	public UIButton button_Buy5;
	public UILabel label_Buy5;

	/// <summary>
	/// Shared static so other code can read the current multiplier; it is 0 at World_Max 1 and 1 at
	/// World_Max 5.
	/// </summary>
	public static float Lv_Rate = 0f;//基于世界乘算递增比率 

	//基于基数庞大的计算值
	private int Buy0_Rate = 0;
	/// <summary>
	/// Bonus souls given on top of each product's base amount, truncated to int; for example
	/// World_Max 3 gives Lv_Rate 0.5, so Buy1_Rate is 3000 and Buy5_Rate is 499000.
	/// </summary>
	private int Buy1_Rate = 0; 
	private int Buy2_Rate = 0; 
	private int Buy3_Rate = 0; 
	private int Buy4_Rate = 0; 
	private int Buy5_Rate = 0; 
	//附件
	public UILabel Buy0_label;
	public UILabel Buy1_label;
	public UILabel Buy2_label;
	public UILabel Buy3_label;
	public UILabel Buy4_label;
	public UILabel Buy5_label;

	void  Update ()
	{
		// When ReTurn is true the || short-circuits, so the timer is not advanced that frame. Both
		// deltaTime and the threshold scale with Time.timeScale, so refreshes come about once per
		// real second. At timeScale 0 both are 0, and the test passes every frame.
		if(ReTurn || (ReTurnCD += Time.deltaTime)>=1f*Time.timeScale)
		{
			ReTurnCD = 0f;
			ReTurn = false;

			// World_Max 1 gives 0 and World_Max 9 gives 2; values below 1 would make the rate, and
			// so every bonus, negative.
			Lv_Rate = ((float)Game.World_Max-1f)/4f;

			Buy0_Rate = (int)(86400f*Lv_Rate);
			Buy1_Rate = (int)(6000f*Lv_Rate);
			Buy2_Rate = (int)(20000f*Lv_Rate);
			Buy3_Rate = (int)(85000f*Lv_Rate);
			Buy4_Rate = (int)(375000f*Lv_Rate);
			Buy5_Rate = (int)(998000f*Lv_Rate);

			// The two conditions are exclusive: at World_Max 1 or below the bonus would be zero or
			// negative, so only the base amount is shown.
			if(Game.World_Max <= 1)
			{
				Buy0_label.text = Game.Color_Grey + "将增加 24小时 的契约时间";
				Buy1_label.text = Game.Color_Grey + "将获得 6000 个灵魂";
				Buy2_label.text = Game.Color_Grey + "将获得 20000 个灵魂";
				Buy3_label.text = Game.Color_Grey + "将获得 85000 个灵魂";
				Buy4_label.text = Game.Color_Grey + "将获得 375000 个灵魂";
				Buy5_label.text = Game.Color_Grey + "将获得 998000 个灵魂";
			}
			if(Game.World_Max > 1)
			{
				Buy0_label.text = Game.Color_Grey + "将增加 24小时 的契约时间";
				Buy1_label.text = Game.Color_Grey + "将获得 6000（" + Game.Color_Blue + "+" + Buy1_Rate + Game.Color_Grey +"） 个灵魂";
				Buy2_label.text = Game.Color_Grey + "将获得 20000（" + Game.Color_Blue + "+" + Buy2_Rate + Game.Color_Grey +"） 个灵魂";
				Buy3_label.text = Game.Color_Grey + "将获得 85000（" + Game.Color_Blue + "+" + Buy3_Rate + Game.Color_Grey +"） 个灵魂";
				Buy4_label.text = Game.Color_Grey + "将获得 375000（" + Game.Color_Blue + "+" + Buy4_Rate + Game.Color_Grey +"） 个灵魂";
				Buy5_label.text = Game.Color_Grey + "将获得 998000（" + Game.Color_Blue + "+" + Buy5_Rate + Game.Color_Grey +"） 个灵魂";
			}

			// While a purchase is pending, all six buttons are disabled and their labels dimmed,
			// so no second purchase can be started until AppStore clears buying.
			if(AppStore.buying == true)
			{
				button_Buy0.GetComponent<UIButton>().isEnabled = false;
				label_Buy0.color = new Color(0.4f,0.4f,0.4f);
				button_Buy1.GetComponent<UIButton>().isEnabled = false;
				label_Buy1.color = new Color(0.4f,0.4f,0.4f);
				button_Buy2.GetComponent<UIButton>().isEnabled = false;
				label_Buy2.color = new Color(0.4f,0.4f,0.4f);
				button_Buy3.GetComponent<UIButton>().isEnabled = false;
				label_Buy3.color = new Color(0.4f,0.4f,0.4f);
				button_Buy4.GetComponent<UIButton>().isEnabled = false;
				label_Buy4.color = new Color(0.4f,0.4f,0.4f);
				button_Buy5.GetComponent<UIButton>().isEnabled = false;
				label_Buy5.color = new Color(0.4f,0.4f,0.4f);
			}
			if(AppStore.buying == false)
			{
				button_Buy0.GetComponent<UIButton>().isEnabled = true;
				label_Buy0.color = new Color(1f,1f,1f);
				button_Buy1.GetComponent<UIButton>().isEnabled = true;
				label_Buy1.color = new Color(1f,1f,1f);
				button_Buy2.GetComponent<UIButton>().isEnabled = true;
				label_Buy2.color = new Color(1f,1f,1f);
				button_Buy3.GetComponent<UIButton>().isEnabled = true;
				label_Buy3.color = new Color(1f,1f,1f);
				button_Buy4.GetComponent<UIButton>().isEnabled = true;
				label_Buy4.color = new Color(1f,1f,1f);
				button_Buy5.GetComponent<UIButton>().isEnabled = true;
				label_Buy5.color = new Color(1f,1f,1f);
			}

		}

		// Checked every frame, outside the timer, so a result is handled on the frame it arrives;
		// the flag is cleared after the switch, so the grant runs once.
		if(AppStore.BuySuccess == true)
		{
			UI_all.Panel_3JDK_Tip_on = true;
			switch(AppStore.BuyID)
			{
			case 0:
				// 86400 seconds is 24 hours; the new total is written to PlayerPrefs at once.
				Game.Vip_timer += 24*60*60;
				PlayerPrefs.SetFloat("Vip_timer",Game.Vip_timer);
				UI_all.Panel_3JDK_Tip_Text = "获得 24小时恶魔契约";
				UI_say.Say(Game.Color_Yellow + "获得 24小时恶魔契约");
				break;

			case 1:
				if(Game.World_Max <= 1)
				{
					// Soul is read from PlayerPrefs, increased, clamped to 0..999999999 and
					// written back in one step. The else branch adds the bonus computed at the
					// last refresh, so it matches the figure the label showed.
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+6000 ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 6000灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 6000灵魂");
				}
				else
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+6000+Buy1_Rate ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 6000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy1_Rate + "灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 6000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy1_Rate + "灵魂");
				}
				break;

			case 2:
				if(Game.World_Max <= 1)
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+20000 ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 20000灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 20000灵魂");
				}
				else
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+20000+Buy2_Rate ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 20000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy2_Rate + "灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 20000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy2_Rate + "灵魂");
				}
				break;

			case 3:
				if(Game.World_Max <= 1)
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+85000 ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 85000灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 85000灵魂");
				}
				else
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+85000+Buy3_Rate ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 85000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy3_Rate + "灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 85000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy3_Rate + "灵魂");
				}
				break;

			case 4:
				if(Game.World_Max <= 1)
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+375000 ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 375000灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 375000灵魂");
				}
				else
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+375000+Buy4_Rate ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 375000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy4_Rate + "灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 375000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy4_Rate + "灵魂");
				}
				break;

			case 5:
				if(Game.World_Max <= 1)
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+998000 ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 998000灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 998000灵魂");
				}
				else
				{
					PlayerPrefs.SetInt("Soul",Mathf.Clamp(PlayerPrefs.GetInt("Soul",0)+998000+Buy5_Rate ,0,999999999));
					UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "获得 998000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy5_Rate + "灵魂";
					UI_say.Say(Game.Color_Yellow + "获得 998000灵魂" + Game.Color_Blue + "\n并获得赠送 " + Buy5_Rate + "灵魂");
				}
				break;

			}
			// An unknown BuyID matches no case: nothing is granted, but the tip panel is still
			// turned on, the flag is cleared and the game refresh still runs.
			AppStore.BuySuccess = false;
			Game.GameReTurn_All();
		}

		// A restore result only clears its flag and refreshes the game; it grants nothing and
		// shows no message.
		if(AppStore.ReStore == true)
		{
			AppStore.ReStore = false;
			Game.GameReTurn_All();
		}

		// Failure and network-error results share one pattern: clear the flag first so the message
		// is shown once, then show a tip and a red chat line, then refresh.
		if(AppStore.GoOnFail_on == true)
		{
			AppStore.GoOnFail_on = false;
			UI_all.Panel_3JDK_Tip_on = true;
			UI_all.Panel_3JDK_Tip_Text = "购买失败,请重试";
			UI_say.Say(Game.Color_Red + "购买失败,请重试");
			Game.GameReTurn_All();
		}

		if(AppStore.CheckNet_on == true)
		{
			AppStore.CheckNet_on = false;
			UI_all.Panel_3JDK_Tip_on = true;
			UI_all.Panel_3JDK_Tip_Text = "购买失败,网络异常";
			UI_say.Say(Game.Color_Red + "购买失败,网络异常");
			Game.GameReTurn_All();
		}
	}
}

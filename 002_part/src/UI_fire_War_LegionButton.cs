/*
 * Battle bar buttons: Num 1 to 5 buy a unit and Num 6 and 7 pan the camera while held. A purchase
 * spends Apc_Time normally or soul in Souling mode, and raises the matching UI_fire_War.Apc_n_on
 * flag so that UI_fire_War spawns the unit. A purchase then locks its button for the one-second cd
 * and shows the countdown in label_cd. About every 0.2 real seconds, or at once when ReTurn is
 * set, each purchase button recomputes its price and is enabled only when it is not cooling down
 * and is affordable.
 */
using UnityEngine;

public class UI_fire_War_LegionButton : MonoBehaviour 
{
	private float ReTurnCD = 0;
	public static bool ReTurn = false;
	
	/// <summary>
	/// Selects the behaviour: 1 to 5 unit purchase, 6 pan left, 7 pan right.
	/// </summary>
	public int Num;
	private bool left_on = false;
	private bool right_on = false;
	public UILabel label_cd;
	public UILabel label_price;
	private float cd = 0;
	private int price =0;
	
	/// <summary>
	/// True from a purchase click until on_timer reaches cd; it blocks further clicks and keeps the
	/// button disabled.
	/// </summary>
	private bool on = false;
	private float on_timer = 0;
	
	void Start()
	{
		left_on = false;
		right_on = false;
		// Pan buttons have no countdown text, so only the other buttons clear theirs.
		if(Num != 6 && Num != 7)label_cd.text = string.Empty;
		// Cooldown length after a purchase, in scaled seconds.
		cd = 1;
	}
	
	void LateUpdate()
	{
		if(Game.Scene_Num == 9)
		{
			if(ReTurn || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
			{
				ReTurnCD = 0;
				ReTurn = false;
				switch(Num)
				{
					case 1:
						if(!Game.Souling)price = Legion.SkeletonWarrior_Time;
						if(Game.Souling)price = Legion.SkeletonWarrior_Soul;
						// The two conditions are complements, so exactly one applies: the button
						// is disabled while cooling down or when short of Apc_Time or of the Soul
						// value stored in PlayerPrefs, and enabled otherwise.
						if(on || (Game.Souling == false && UI_fire_War.Apc_Time < price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) < price))
						{
							GetComponent<UIButton>().isEnabled = false;
						}
						if(!on && ((Game.Souling == false && UI_fire_War.Apc_Time >= price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) >= price)))
						{
							GetComponent<UIButton>().isEnabled = true;
						}
						label_price.text = price.ToString();
						break;
					case 2:
						if(!Game.Souling)price = Legion.SkeletonAxeman_Time;
						if(Game.Souling)price = Legion.SkeletonAxeman_Soul;
						if(on || (Game.Souling == false && UI_fire_War.Apc_Time < price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) < price))
						{
							GetComponent<UIButton>().isEnabled = false;
						}
						if(!on && ((Game.Souling == false && UI_fire_War.Apc_Time >= price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) >= price)))
						{
							GetComponent<UIButton>().isEnabled = true;
						}
						label_price.text = price.ToString();
						break;
					case 3:
						if(!Game.Souling)price = Legion.SkeletonArcher_Time;
						if(Game.Souling)price = Legion.SkeletonArcher_Soul;
						if(on || (Game.Souling == false && UI_fire_War.Apc_Time < price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) < price))
						{
							GetComponent<UIButton>().isEnabled = false;
						}
						if(!on && ((Game.Souling == false && UI_fire_War.Apc_Time >= price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) >= price)))
						{
							GetComponent<UIButton>().isEnabled = true;
						}
						label_price.text = price.ToString();
						break;
					case 4:
						if(!Game.Souling)price = Legion.SkeletonGiantSoldier_Time;
						if(Game.Souling)price = Legion.SkeletonGiantSoldier_Soul;
						if(on || (Game.Souling == false && UI_fire_War.Apc_Time < price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) < price))
						{
							GetComponent<UIButton>().isEnabled = false;
						}
						if(!on && ((Game.Souling == false && UI_fire_War.Apc_Time >= price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) >= price)))
						{
							GetComponent<UIButton>().isEnabled = true;
						}
						label_price.text = price.ToString();
						break;
					case 5:
						if(!Game.Souling)price = Legion.SkeletonWarlock_Time;
						if(Game.Souling)price = Legion.SkeletonWarlock_Soul;
						if(on || (Game.Souling == false && UI_fire_War.Apc_Time < price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) < price))
						{
							GetComponent<UIButton>().isEnabled = false;
						}
						if(!on && ((Game.Souling == false && UI_fire_War.Apc_Time >= price) || (Game.Souling == true && PlayerPrefs.GetInt("Soul",0) >= price)))
						{
							GetComponent<UIButton>().isEnabled = true;
						}
						label_price.text = price.ToString();
						break;
				}
			}
			if(on && Num != 6 && Num != 7)
			{
				on_timer += Time.deltaTime;
				// Counts down the remaining cooldown; for example, 0.25 seconds into a 1-second cd
				// it shows 0.75.
				label_cd.text = (cd - on_timer).ToString("0.00");
				if(on_timer >= cd)
				{
					label_cd.text = string.Empty;
					on_timer = 0;
					on = false;
				}
			}
			// Pans 0.1 per frame while held, independent of deltaTime; UI_fire_War clamps the
			// result to -2..2 when it moves the camera.
			if(left_on == true && Num == 6)
			{
				UI_fire_War.MainCamera_obj_X -= 0.1f;
			}
			if(right_on == true && Num == 7)
			{
				UI_fire_War.MainCamera_obj_X += 0.1f;
			}
		}
	}
	
	/// <summary>
	/// The parameter shadows the field on, so this stores the press state without touching the
	/// cooldown flag.
	/// </summary>
	void OnPress(bool on)
	{
		if(Game.Scene_Num == 9)
		{
			switch(Num)
			{
				case 6:
					left_on = on;
					break;
				case 7:
					right_on = on;
					break;
			}
		}
	}
	
	/// <summary>
	/// No price check happens here: affordability is enforced only by the isEnabled state set in
	/// LateUpdate, and the on guard stops a second purchase during the cooldown.
	/// </summary>
	void OnClick()
	{
		if(Game.Scene_Num == 9 && !on)
		{
			on = true;
			
			switch(Num)
			{
				case 1:
					if(Game.Souling == false)UI_fire_War.Apc_Time -= Legion.SkeletonWarrior_Time;
					// Souling purchases pay by passing a negative amount to Game.GetSoul.
					if(Game.Souling == true)Game.GetSoul(-Legion.SkeletonWarrior_Soul);
					UI_fire_War.Apc_1_on = true;
					break;
				case 2:
					if(Game.Souling == false)UI_fire_War.Apc_Time -= Legion.SkeletonAxeman_Time;
					if(Game.Souling == true)Game.GetSoul(-Legion.SkeletonAxeman_Soul);
					UI_fire_War.Apc_2_on = true;
					break;
				case 3:
					if(Game.Souling == false)UI_fire_War.Apc_Time -= Legion.SkeletonArcher_Time;
					if(Game.Souling == true)Game.GetSoul(-Legion.SkeletonArcher_Soul);
					UI_fire_War.Apc_3_on = true;
					break;
				case 4:
					if(Game.Souling == false)UI_fire_War.Apc_Time -= Legion.SkeletonGiantSoldier_Time;
					if(Game.Souling == true)Game.GetSoul(-Legion.SkeletonGiantSoldier_Soul);
					UI_fire_War.Apc_4_on = true;
					break;
				case 5:
					if(Game.Souling == false)UI_fire_War.Apc_Time -= Legion.SkeletonWarlock_Time;
					if(Game.Souling == true)Game.GetSoul(-Legion.SkeletonWarlock_Soul);
					UI_fire_War.Apc_5_on = true;
					break;
			}
		}
	}
}

/*
 * Fills one row of the legion panel from the static Legion fields: the base for Num 0, or one of
 * five unit types for Num 1 to 5. Each row shows level, name, HP, attack, time, soul and a star
 * bar. While the panel is open, a row refreshes at once when the static ReTurn flag is set, and
 * otherwise about every 0.2 real seconds.
 */
using UnityEngine;

public class UI_dk_Legion_lan : MonoBehaviour 
{
	/// <summary>
	/// Seconds accumulated since this row last refreshed.
	/// </summary>
	private float ReTurnCD;
	/// <summary>
	/// Static, so every row shares it; the first row to refresh in a frame clears it.
	/// </summary>
	public static bool ReTurn = true;
	public int   Num;
	
	public UISprite icon;
	public UILabel label_name;
	public UILabel label_hp;
	public UILabel label_atk;
	public UILabel label_time;
	public UILabel label_soul;
	public UIScrollBar Bar_star;
	
	void Start()
	{
		label_name.text = string.Empty;
		label_hp.text = string.Empty;
		label_atk.text = "-";
		label_time.text = "-";
		label_soul.text = "-";
		Bar_star.barSize = 0f;
	}
	
	void LateUpdate()
	{
		if(UI_all.Panel_Legion_on)
		{
			// ReTurnCD advances only when ReTurn is false, because || short-circuits.
			// Time.deltaTime is scaled, so comparing against 0.2*timeScale keeps the interval near
			// 0.2 real seconds. At timeScale 0 both sides are 0, and the row refreshes every
			// frame.
			if(ReTurn || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
			{
		        ReTurnCD = 0; 
		        ReTurn = false;
				switch(Num)
				{
				case 0:
					label_name.text = "Lv." + Legion.Base_Lv + " 传送门";
					label_hp.text = Legion.Base_HpMax.ToString();
					// The base has no attack, time or soul, so dashes are shown.
					label_atk.text = "-";
					label_time.text = "-";
					label_soul.text = "-";
				    // Star level divided by 5 and clamped: SLv 3 fills 0.6 of the bar.
				    Bar_star.barSize = Mathf.Clamp(Legion.Base_SLv/5f,0f,1f);
					break;
				case 1:
					label_name.text = "Lv." + Legion.SkeletonWarrior_Lv + " " + Legion.SkeletonWarrior_Name;
					label_hp.text = Legion.SkeletonWarrior_HpMax.ToString();
					label_atk.text = Legion.SkeletonWarrior_Atk.ToString();
					label_time.text = Legion.SkeletonWarrior_Time.ToString() + "s";
					label_soul.text = Legion.SkeletonWarrior_Soul.ToString();
				    // Unit rows read the matching Legion fields the same way; only the unit prefix
				    // differs.
				    Bar_star.barSize = Mathf.Clamp(Legion.SkeletonWarrior_SLv/5f,0f,1f);
					break;
				case 2:
					label_name.text = "Lv." + Legion.SkeletonAxeman_Lv + " " + Legion.SkeletonAxeman_Name;
					label_hp.text = Legion.SkeletonAxeman_HpMax.ToString();
					label_atk.text = Legion.SkeletonAxeman_Atk.ToString();
					label_time.text = Legion.SkeletonAxeman_Time.ToString() + "s";
					label_soul.text = Legion.SkeletonAxeman_Soul.ToString();
				    Bar_star.barSize = Mathf.Clamp(Legion.SkeletonAxeman_SLv/5f,0f,1f);
					break;
				case 3:
					label_name.text = "Lv." + Legion.SkeletonArcher_Lv + " " + Legion.SkeletonArcher_Name;
					label_hp.text = Legion.SkeletonArcher_HpMax.ToString();
					label_atk.text = Legion.SkeletonArcher_Atk.ToString();
					label_time.text = Legion.SkeletonArcher_Time.ToString() + "s";
					label_soul.text = Legion.SkeletonArcher_Soul.ToString();
				    Bar_star.barSize = Mathf.Clamp(Legion.SkeletonArcher_SLv/5f,0f,1f);
					break;
				case 4:
					label_name.text = "Lv." + Legion.SkeletonGiantSoldier_Lv + " " + Legion.SkeletonGiantSoldier_Name;
					label_hp.text = Legion.SkeletonGiantSoldier_HpMax.ToString();
					label_atk.text = Legion.SkeletonGiantSoldier_Atk.ToString();
					label_time.text = Legion.SkeletonGiantSoldier_Time.ToString() + "s";
					label_soul.text = Legion.SkeletonGiantSoldier_Soul.ToString();
				    Bar_star.barSize = Mathf.Clamp(Legion.SkeletonGiantSoldier_SLv/5f,0f,1f);
					break;
				case 5:
					label_name.text = "Lv." + Legion.SkeletonWarlock_Lv + " " + Legion.SkeletonWarlock_Name;
					label_hp.text = Legion.SkeletonWarlock_HpMax.ToString();
					label_atk.text = Legion.SkeletonWarlock_Atk.ToString();
					label_time.text = Legion.SkeletonWarlock_Time.ToString() + "s";
					label_soul.text = Legion.SkeletonWarlock_Soul.ToString();
				    Bar_star.barSize = Mathf.Clamp(Legion.SkeletonWarlock_SLv/5f,0f,1f);
					break;
				}
			}
		}
	}
}

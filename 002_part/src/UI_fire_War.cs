/*
 * Drives one battle scene. While Game.Scene_Num is 9, it refreshes the battle labels and base
 * health bars on a short timer, bobs the flag marker, places the camera and accrues Apc_Time. It
 * spawns Apc units when UI_fire_War_LegionButton raises an Apc_n_on flag, and spawns Npc units on
 * three random cooldowns. Other scripts report troop counts, base health and the Over_on or
 * Victory_on outcome through the public static fields. Victory pays rewards once, and either
 * outcome starts a two-second countdown that sets Scene_Num to 0. While Scene_Num is 0, every
 * frame resets the battle state for the next fight.
 */
using UnityEngine;

public class UI_fire_War : MonoBehaviour
{
	/// <summary>
	/// Seconds accumulated toward the next label refresh; setting the static ReTurn forces the
	/// refresh on the next battle frame instead.
	/// </summary>
	private float ReTurnCD = 0;
	public static bool ReTurn = false;
	
	public UILabel label_wartimer;
	
	public UILabel label_troops_apc;
	public UILabel label_jian_apc;
	public UILabel label_fu_apc;
	public UILabel label_gong_apc;
	public UILabel label_ju_apc;
	public UILabel label_fa_apc;
	public static int Troops_Apc = 0;
	public static int Troops_Apc_jian = 0;
	public static int Troops_Apc_fu = 0;
	public static int Troops_Apc_gong = 0;
	public static int Troops_Apc_ju = 0;
	public static int Troops_Apc_fa = 0;
	
	public UILabel label_troops_npc;
	public UILabel label_jian_npc;
	public UILabel label_fu_npc;
	public UILabel label_gong_npc;
	public UILabel label_ju_npc;
	public UILabel label_fa_npc;
	public static int Troops_Npc = 0;
	public static int Troops_Npc_jian = 0;
	public static int Troops_Npc_fu = 0;
	public static int Troops_Npc_gong = 0;
	public static int Troops_Npc_ju = 0;
	public static int Troops_Npc_fa = 0;
	
	/// <summary>
	/// Battle clock in unscaled seconds, shown as mm:ss; it is cleared only by the Scene_Num 0
	/// branch.
	/// </summary>
	private float War_timer = 0;
	public UILabel label_ApcTime;
	/// <summary>
	/// Spend points for the LegionButton purchases: grows by one per scaled second, is capped at
	/// 150 and is lowered by OnClick there.
	/// </summary>
	public static int Apc_Time = 0;
	private float Apc_Time_temp = 0;
	
	public UILabel label_Base_Apc_name;
	public UIScrollBar bar_Base_Apc;
	public UILabel label_Base_Apc_hp; 
	public static string Base_Apc_name;
	public static int Base_Apc_hp = 0;
	public static int Base_Apc_hpMax = 0;
	
	public UILabel label_Base_Npc_name;
	public UIScrollBar bar_Base_Npc;
	public UILabel label_Base_Npc_hp; 
	public static string Base_Npc_name;
	public static int Base_Npc_hp = 0;
	public static int Base_Npc_hpMax = 0;
	
	/// <summary>
	/// Marker that bobs vertically between Tag_obj_Y_min and Tag_obj_Y_max; Tag_obj_temp 0 means
	/// moving down and 1 moving up. Its height is also the spawn height for both sides.
	/// </summary>
	public GameObject Tag_obj;
	private float Tag_obj_Y;
	private int Tag_obj_temp = 0;
	private float Tag_obj_Y_min;
	private float Tag_obj_Y_max;
	
	public GameObject MainCamera_obj;
	/// <summary>
	/// Camera pan target written by the pan buttons; it is clamped to the min and max only when
	/// applied to the camera, not when stored.
	/// </summary>
	public static float MainCamera_obj_X = 0;
	private float MainCamera_obj_X_min;
	private float MainCamera_obj_X_max;
	
	public GameObject YZ_Tag_Apc;
	public GameObject YZ_Tag_Npc;
	private Vector3 Apc_csys;
	private Vector3 Npc_csys;
	
	/// <summary>
	/// One-shot spawn requests: a LegionButton click sets one, and the next battle frame here
	/// instantiates the matching Apc_obj and clears the flag.
	/// </summary>
	public static bool Apc_1_on;
	public static bool Apc_2_on;
	public static bool Apc_3_on;
	public static bool Apc_4_on;
	public static bool Apc_5_on;
	public GameObject Apc_obj_1;
	public GameObject Apc_obj_2;
	public GameObject Apc_obj_3;
	public GameObject Apc_obj_4;
	public GameObject Apc_obj_5;
	
	/// <summary>
	/// Npc prefab pools per tier; the index window into each pool is chosen per map in LateUpdate.
	/// </summary>
	public GameObject[] Npc_Ordinary_obj;	
	public GameObject[] Npc_Elite_obj;
	public GameObject[] Npc_Hero_obj;
	/// <summary>
	/// Seconds since each tier's last spawn; after a spawn they restart at 0, 1 or 2, giving the
	/// next spawn a small head start.
	/// </summary>
	private float Npc_Ordinary_CD = 0;	
	private float Npc_Elite_CD = 0;
	private float Npc_Hero_CD = 0;
	private int Npc_Ordinary_temp = 0;	
	private int Npc_Elite_temp = 0;
	private int Npc_Hero_temp = 0;
	
	private int Npc_Ordinary_min = 0;	
	private int Npc_Ordinary_max = 0;	
	private int Npc_Elite_min = 0;
	private int Npc_Elite_max = 0;
	private int Npc_Hero_min = 0;
	private int Npc_Hero_max = 0;
	
	/// <summary>
	/// Battle outcome flags set by other scripts; ToNext_on makes the outcome handling run once and
	/// starts the exit countdown.
	/// </summary>
	public static bool Over_on = false;
	public static bool Victory_on = false;
	private bool ToNext_on = false;
	private float ToNext_timer = 0;
	
	/// <summary>
	/// Fixes the marker bob range and the camera pan limits; the marker starts mid-range at 2.75.
	/// </summary>
	void Start() 
	{
		Tag_obj_Y_min = 2.5f;
		Tag_obj_Y_max = 3f;
		Tag_obj_Y = 2.75f;
		
		MainCamera_obj_X = 0f;
		MainCamera_obj_X_min = -2f;
		MainCamera_obj_X_max = 2f;
	}
	
	void LateUpdate()
	{
		// Out of battle, every frame restores the start state: camera centered, marker hidden,
		// counters and outcome flags cleared, base Dead flags reset and reward strings emptied, so
		// the next battle begins fresh.
		if(Game.Scene_Num == 0)
		{
			MainCamera_obj_X = 0f;
			MainCamera_obj.transform.position = new Vector3(Mathf.Clamp(MainCamera_obj_X,MainCamera_obj_X_min,MainCamera_obj_X_max),MainCamera_obj.transform.position.y,-10f);
			Tag_obj.SetActive(false);
			Troops_Apc = 0;
			Troops_Apc_jian = 0;
			Troops_Apc_fu = 0;
			Troops_Apc_gong = 0;
			Troops_Apc_ju = 0;
			Troops_Apc_fa = 0;
			Troops_Npc = 0;
			Troops_Npc_jian = 0;
			Troops_Npc_fu = 0;
			Troops_Npc_gong = 0;
			Troops_Npc_ju = 0;
			Troops_Npc_fa = 0;
			War_timer = 0;
			Apc_Time = 0;
			label_troops_apc.text = "___";
			label_troops_npc.text = "___";
			Over_on = false;
			Victory_on = false;
			YZ_Base_Apc.Dead = false;
			YZ_Base_Npc.Dead = false;
			
			Game.YZ_ReWard_string = string.Empty;
			Game.YZ_ReWard_string1 = string.Empty;
			Game.YZ_ReWard_string2 = string.Empty;
			Game.YZ_ReWard_string3 = string.Empty;
			Game.YZ_ReWard_string4 = string.Empty;
			Game.YZ_ReWard_string5 = string.Empty;
			ToNext_on = false;
			ToNext_timer = 0;
		}
		
		if(Game.Scene_Num == 9)
		{
			// deltaTime is scaled, so multiplying the threshold by timeScale keeps the refresh
			// near every 0.1 real seconds; when ReTurn is set, the short-circuit skips the
			// increment and refreshes at once.
			if(ReTurn || (ReTurnCD += Time.deltaTime) >= 0.1f * Time.timeScale)
			{
				ReTurnCD = 0;
				ReTurn = false;
				// The Npc base name is read from PlayerPrefs keyed by the selected map number,
				// falling back to an empty string.
				Base_Npc_name = PlayerPrefs.GetString("Country_Name_"+UI_tab3.Map_Num,string.Empty);
				
				// Sets each Npc tier's upper index by map, rising with Map_Num; map numbers
				// outside 1 to 13 keep the previous values.
				switch(UI_tab3.Map_Num)
				{
					case 1:
						Npc_Ordinary_min = 0; 
						Npc_Ordinary_max = 2; 
						Npc_Elite_min = 0;
						Npc_Elite_max = 1;
						Npc_Hero_min = 0;
						Npc_Hero_max = 1;
						break;
					case 2:
						Npc_Ordinary_min = 0; 
						Npc_Ordinary_max = 2; 
						Npc_Elite_min = 0;
						Npc_Elite_max = 1;
						Npc_Hero_min = 0;
						Npc_Hero_max = 1;
						break;
					case 3:
						Npc_Ordinary_min = 0; 
						Npc_Ordinary_max = 3; 
						Npc_Elite_min = 0;
						Npc_Elite_max = 2;
						Npc_Hero_min = 0;
						Npc_Hero_max = 1;
						break;
					case 4:
						Npc_Ordinary_min = 1; 
						Npc_Ordinary_max = 4; 
						Npc_Elite_min = 0;
						Npc_Elite_max = 3;
						Npc_Hero_min = 0;
						Npc_Hero_max = 2;
						break;
					case 5:
						Npc_Ordinary_min = 2; 
						Npc_Ordinary_max = 5; 
						Npc_Elite_min = 1;
						Npc_Elite_max = 4;
						Npc_Hero_min = 1;
						Npc_Hero_max = 3;
						break;
					case 6:
						Npc_Ordinary_min = 3; 
						Npc_Ordinary_max = 6; 
						Npc_Elite_min = 2;
						Npc_Elite_max = 5;
						Npc_Hero_min = 2;
						Npc_Hero_max = 3;
						break;
					case 7:
						Npc_Ordinary_min = 4; 
						Npc_Ordinary_max = 7; 
						Npc_Elite_min = 3;
						Npc_Elite_max = 5;
						Npc_Hero_min = 2;
						Npc_Hero_max = 4;
						break;
					case 8:
						Npc_Ordinary_min = 5; 
						Npc_Ordinary_max = 8; 
						Npc_Elite_min = 4;
						Npc_Elite_max = 6;
						Npc_Hero_min = 3;
						Npc_Hero_max = 5;
						break;
					case 9:
						Npc_Ordinary_min = 6; 
						Npc_Ordinary_max = 9; 
						Npc_Elite_min = 5;
						Npc_Elite_max = 7;
						Npc_Hero_min = 4;
						Npc_Hero_max = 6;
						break;
					case 10:
						Npc_Ordinary_min = 7; 
						Npc_Ordinary_max = 10; 
						Npc_Elite_min = 6;
						Npc_Elite_max = 8;
						Npc_Hero_min = 5;
						Npc_Hero_max = 7;
						break;
					case 11:
						Npc_Ordinary_min = 8; 
						Npc_Ordinary_max = 11; 
						Npc_Elite_min = 7;
						Npc_Elite_max = 9;
						Npc_Hero_min = 6;
						Npc_Hero_max = 8;
						break;
					case 12:
						Npc_Ordinary_min = 9; 
						Npc_Ordinary_max = 12; 
						Npc_Elite_min = 8;
						Npc_Elite_max = 10;
						Npc_Hero_min = 7;
						Npc_Hero_max = 9;
						break;
					case 13:
						Npc_Ordinary_min = 10; 
						Npc_Ordinary_max = 13; 
						Npc_Elite_min = 9;
						Npc_Elite_max = 11;
						Npc_Hero_min = 8;
						Npc_Hero_max = 10;
						break;
				}
				// Each tier's window is then rebuilt from its upper bound: min is max minus 4
				// (minus 3 for Elite and Hero), and both are clamped into the pool's index range.
				// Map 5 with ten Ordinary prefabs gives min 1 and max 5, and because Random.Range
				// on ints excludes its upper bound, spawns pick indices 1 to 4.
				Npc_Ordinary_min = Mathf.Clamp(Npc_Ordinary_max -4 ,0,Npc_Ordinary_obj.Length-1); 
				Npc_Ordinary_max = Mathf.Clamp(Npc_Ordinary_max     ,0,Npc_Ordinary_obj.Length-1); 
				Npc_Elite_min = Mathf.Clamp(Npc_Elite_max -3 ,0,Npc_Elite_obj.Length-1);
				Npc_Elite_max = Mathf.Clamp(Npc_Elite_max    ,0,Npc_Elite_obj.Length-1);
				Npc_Hero_min = Mathf.Clamp(Npc_Hero_max -3   ,0,Npc_Hero_obj.Length-1);
				Npc_Hero_max = Mathf.Clamp(Npc_Hero_max      ,0,Npc_Hero_obj.Length-1);		
				
				// Minutes and seconds from the float clock; for example, 125.7 seconds becomes
				// 02:05.
				label_wartimer.text = ((int)Mathf.Clamp(War_timer/60,0,99999)).ToString("00")+":"+((int)Mathf.Clamp(War_timer%60,0,59)).ToString("00");
				
				label_troops_apc.text = Mathf.Clamp(Troops_Apc,0,999999999).ToString();
				
				label_jian_apc.text = Mathf.Clamp(Troops_Apc_jian,0,999999999).ToString();
				label_fu_apc.text = Mathf.Clamp(Troops_Apc_fu,0,999999999).ToString();
				label_gong_apc.text = Mathf.Clamp(Troops_Apc_gong,0,999999999).ToString();
				label_ju_apc.text = Mathf.Clamp(Troops_Apc_ju,0,999999999).ToString();
				label_fa_apc.text = Mathf.Clamp(Troops_Apc_fa,0,999999999).ToString();
				
				label_troops_npc.text = Mathf.Clamp(Troops_Npc,0,999999999).ToString();
				
				label_jian_npc.text = Mathf.Clamp(Troops_Npc_jian,0,999999999).ToString();
				label_fu_npc.text = Mathf.Clamp(Troops_Npc_fu,0,999999999).ToString();
				label_gong_npc.text = Mathf.Clamp(Troops_Npc_gong,0,999999999).ToString();
				label_ju_npc.text = Mathf.Clamp(Troops_Npc_ju,0,999999999).ToString();
				label_fa_npc.text = Mathf.Clamp(Troops_Npc_fa,0,999999999).ToString();
				
				// The Apc base label is built from Player.Name plus a fixed suffix, while the Npc
				// label uses the stored country name.
				label_Base_Apc_name.text = Player.Name+"的军团";
				label_Base_Apc_hp.text = Base_Apc_hp +"/"+ Base_Apc_hpMax;
				// Fraction of base health for the bar, clamped to 0..1; for example, 300 of 1200
				// gives 0.25.
				bar_Base_Apc.barSize = Mathf.Clamp((float)Base_Apc_hp/Base_Apc_hpMax,0,1);
				label_Base_Npc_name.text = Base_Npc_name;
				label_Base_Npc_hp.text = Base_Npc_hp +"/"+ Base_Npc_hpMax;
				bar_Base_Npc.barSize = Mathf.Clamp((float)Base_Npc_hp/Base_Npc_hpMax,0,1);
			}
			
			//判断旗子哪个光标
			if(Tag_obj_temp == 0)
			{
				// Moves 0.2 units per scaled second, so a sweep across the 0.5 range takes 2.5
				// seconds before the direction flips.
				Tag_obj_Y -= Time.deltaTime * 0.2f;
				if(Tag_obj_Y <= Tag_obj_Y_min)
				{
					Tag_obj_temp = 1;
				}
			}
			
			if(Tag_obj_temp == 1)
			{
				Tag_obj_Y += Time.deltaTime * 0.2f;
				if(Tag_obj_Y >= Tag_obj_Y_max)
				{
					Tag_obj_temp = 0;
				}
			}
			
			Tag_obj.SetActive(true);
			// The clamp keeps the overshoot of the last step from leaving the range.
			Tag_obj.transform.position = new Vector3(Tag_obj.transform.position.x, Mathf.Clamp(Tag_obj_Y,Tag_obj_Y_min,Tag_obj_Y_max), 0);
			
			// Applied every frame so that pan button changes to MainCamera_obj_X take effect; z
			// stays at -10.
			MainCamera_obj.transform.position = new Vector3(Mathf.Clamp(MainCamera_obj_X,MainCamera_obj_X_min,MainCamera_obj_X_max),MainCamera_obj.transform.position.y,-10f);
			
			// Spawn points use each side's tag x and the current marker height, so units appear at
			// a height that varies with the bob.
			Apc_csys = new Vector3(YZ_Tag_Apc.transform.position.x,Tag_obj.transform.position.y,Tag_obj.transform.position.y);
			Npc_csys = new Vector3(YZ_Tag_Npc.transform.position.x,Tag_obj.transform.position.y,Tag_obj.transform.position.y);
			
			// Dividing by timeScale undoes the scaling so the clock counts real time: at timeScale
			// 2, a 16 ms frame reports 0.032 and adds 0.016.
			War_timer += Time.deltaTime*(1/Time.timeScale);
			
			// Resetting to zero drops any remainder past one second, so the count runs slightly
			// behind scaled time.
			if((Apc_Time_temp += Time.deltaTime) >= 1)
			{
				Apc_Time_temp = 0;
				Apc_Time++;
			}
			// Clamping after the increment also catches spending by the buttons, keeping Apc_Time
			// within 0..150.
			Apc_Time = Mathf.Clamp(Apc_Time,0,150);
			
			// Each request spawns a single unit at the Apc spawn point and then clears its flag,
			// so one click yields one instance.
			if(Apc_1_on)
			{
				Instantiate(Apc_obj_1, Apc_csys, Quaternion.identity);
 				Apc_1_on = false;
			}
			
			if(Apc_2_on)
			{
				Instantiate(Apc_obj_2, Apc_csys, Quaternion.identity);
				Apc_2_on = false;
			}
			
			if(Apc_3_on)
			{
				Instantiate(Apc_obj_3, Apc_csys, Quaternion.identity);
				Apc_3_on = false;
			}

			if(Apc_4_on)
			{
				Instantiate(Apc_obj_4, Apc_csys, Quaternion.identity);
				Apc_4_on = false;
			}
			
			if(Apc_5_on)
			{
				Instantiate(Apc_obj_5, Apc_csys, Quaternion.identity);
				Apc_5_on = false;
			}
			
			// Normal mode shows Apc_Time out of 150 and spawns Ordinary, Elite and Hero units
			// after 12, 23 and 90 scaled seconds; the random restart of 0 to 2 makes the gaps 10
			// to 12, 21 to 23 and 88 to 90 seconds.
			if(Game.Souling == false)
			{
				label_ApcTime.text = Apc_Time +"/150";
				if((Npc_Ordinary_CD += Time.deltaTime) >= 12)
				{
					Npc_Ordinary_CD = Random.Range(0,3);
					Npc_Ordinary_temp = Random.Range(Npc_Ordinary_min,Npc_Ordinary_max);
					Instantiate(Npc_Ordinary_obj[Npc_Ordinary_temp], Npc_csys, Quaternion.identity);
				}
				
				if((Npc_Elite_CD    += Time.deltaTime) >= 23)
				{
					Npc_Elite_CD = Random.Range(0,3);
					Npc_Elite_temp = Random.Range(Npc_Elite_min,Npc_Elite_max);
					Instantiate(Npc_Elite_obj[Npc_Elite_temp], Npc_csys, Quaternion.identity);
				}
				
				if((Npc_Hero_CD     += Time.deltaTime) >= 90)
				{
					Npc_Hero_CD = Random.Range(0,3);
					Npc_Hero_temp = Random.Range(Npc_Hero_min,Npc_Hero_max);
					Instantiate(Npc_Hero_obj[Npc_Hero_temp], Npc_csys, Quaternion.identity);
				}
			}
			
			// Souling mode replaces the counter text and spawns faster, at 7, 15 and 60 seconds.
			if(Game.Souling == true)
			{
				label_ApcTime.text = "灵魂模式";
				if((Npc_Ordinary_CD += Time.deltaTime) >= 7)
				{
					Npc_Ordinary_CD = Random.Range(0,3);
					Npc_Ordinary_temp = Random.Range(Npc_Ordinary_min,Npc_Ordinary_max);
					Instantiate(Npc_Ordinary_obj[Npc_Ordinary_temp], Npc_csys, Quaternion.identity);
				}

				if((Npc_Elite_CD    += Time.deltaTime) >= 15)
				{
					Npc_Elite_CD = Random.Range(0,3);
					Npc_Elite_temp = Random.Range(Npc_Elite_min,Npc_Elite_max);
					Instantiate(Npc_Elite_obj[Npc_Elite_temp], Npc_csys, Quaternion.identity);
				}

				if((Npc_Hero_CD     += Time.deltaTime) >= 60)
				{
					Npc_Hero_CD = Random.Range(0,3);
					Npc_Hero_temp = Random.Range(Npc_Hero_min,Npc_Hero_max);
					Instantiate(Npc_Hero_obj[Npc_Hero_temp], Npc_csys, Quaternion.identity);
				}
			}
			
			// Runs once per battle because of ToNext_on: marks the map conquered in PlayerPrefs,
			// grants gold, soul and three item rolls, then shows the collected reward text in the
			// tip panel.
			if(Victory_on == true && ToNext_on == false)
			{
				UI_say.Say(Game.Color_Yellow+"你赢了");
				PlayerPrefs.SetInt("Country_Conquer_"+UI_tab3.Map_Num,1);
				if(Game.Souling == false)
				{	
					// Rewards scale with YZ_Legion_Npc.Lv and World_ReLife: Lv 3 with no ReLife
					// gives a factor of 2, so 20000 gold and 400 soul in normal mode.
					Game.GetGold((int)(10000f*(1f+YZ_Legion_Npc.Lv/3f+YZ_Legion_Npc.World_ReLife/3f)));
					Game.GetSoul((int)(200f*(1f+YZ_Legion_Npc.Lv/3f+YZ_Legion_Npc.World_ReLife/3f)));
					
					// Each roll passes a first argument of 0 to 9 and a second of 1 to 2; the
					// Souling branch widens the second to 1 to 4.
					Game_Items.YZ_ItemsReWard(Random.Range(0,10),Random.Range(1,3));
					Game_Items.YZ_ItemsReWard(Random.Range(0,10),Random.Range(1,3));
					Game_Items.YZ_ItemsReWard(Random.Range(0,10),Random.Range(1,3));
				}
				if(Game.Souling == true)
				{	
					Game.GetGold((int)(15000f*(1f+YZ_Legion_Npc.Lv/3f+YZ_Legion_Npc.World_ReLife/3f)));
					Game.GetSoul((int)(400f*(1f+YZ_Legion_Npc.Lv/3f+YZ_Legion_Npc.World_ReLife/3f)));
					
					Game_Items.YZ_ItemsReWard(Random.Range(0,10),Random.Range(1,5));
					Game_Items.YZ_ItemsReWard(Random.Range(0,10),Random.Range(1,5));
					Game_Items.YZ_ItemsReWard(Random.Range(0,10),Random.Range(1,5));
				}
				// Concatenates whatever the five reward strings hold after the rolls; they were
				// emptied in the Scene_Num 0 branch.
				Game.YZ_ReWard_string = Game.Color_White + "获得奖励\n" +
					Game.YZ_ReWard_string1 +
					Game.YZ_ReWard_string2 +
					Game.YZ_ReWard_string3 +
					Game.YZ_ReWard_string4 +
					Game.YZ_ReWard_string5 ;
				UI_all.Panel_3JDK_Tip_on = true;
				UI_all.Panel_3JDK_Tip_Text = Game.YZ_ReWard_string;
				ToNext_on = true;
				Game.GameReTurn_All();
			}
			
			// Defeat only announces the result; if both flags are set in the same frame, victory
			// takes precedence because it sets ToNext_on first.
			if(Over_on == true && ToNext_on == false)
			{
				UI_say.Say(Game.Color_Red+"你输了");
				ToNext_on = true;
			}
			
			// After 2 scaled seconds, returns to scene 0 and requests the scene change; the
			// Scene_Num 0 branch then resets everything, including ToNext_on.
			if(ToNext_on == true)
			{
				if((ToNext_timer += Time.deltaTime) >= 2)
				{
					ToNext_timer = 0;
					Game.Scene_Num = 0;
					Game.Scene_ToNext = true;
					Game.GameReTurn_All();
				}
			}
		}
	}
}

/*
 * Drives one skill or item button. A refresh pass runs about once a second, or right after a
 * click. It enables or disables the button and fills its labels, from static Player and Game state
 * in scene 1 or from per-warrior PlayerPrefs keys in other scenes. A click starts a cooldown that
 * LateUpdate counts down, then triggers the skill, item or state change, either through static
 * Player flags or by writing PlayerPrefs and calling Game.GameReTurn_All. The static ReTurn flag
 * and Skill_State_Value gauge are shared by every instance of this button. With AutoSkill_on set,
 * skill buttons 1 to 3 click themselves once per second while enabled.
 */
using UnityEngine;

public class UI_fire_User_Skill_button : MonoBehaviour
{
	/// <summary>
	/// Seconds gathered toward the next refresh pass; reset to 0 whenever a pass starts.
	/// </summary>
	private float ReTurnCD;
	/// <summary>
	/// Shared by every button: true asks for a refresh pass in the next LateUpdate, and the button
	/// that runs the pass sets it back to false.
	/// </summary>
	public static bool ReTurn=true;
	
	/// <summary>
	/// TagID and TagState persist between passes, so OnClick writes to the warrior and skill set
	/// seen by the last refresh.
	/// </summary>
	private int TagID;
	private int TagDead;
	private int TagMp;
	private int TagState;
	private int TagSkill_Mp;
	private int TagSkill_Name;
	private int TagSkell_CD;
	private int TagHitting;
	private int TagFrozen;

	/// <summary>
	/// Button role: 1 to 3 are skills, 4 is the Hp item, 5 the Mp item, 6 the state switch.
	/// </summary>
	public int Num;//skill id
	public UILabel label_cd;
	public UILabel label_mp;
	public UILabel label_name;
	/// <summary>
	/// cd is the cooldown length in seconds and mp the cost; both are reloaded by refresh passes
	/// for skill buttons only, so for buttons 4 to 6 cd stays 0.
	/// </summary>
	private float cd;
	private int mp;
	/// <summary>
	/// on is true while the cooldown runs; on_timer is the seconds elapsed in it.
	/// </summary>
	private bool on;
	private float on_timer;
	private bool Tag_on;

	public static int Skill_State_Value;//skill state
	private float Skill_State_Value_timer;
	/// <summary>
	/// Starts at 0, so the first pass that feeds the gauge adds the whole Time.time since startup.
	/// </summary>
	private float Skill_State_Value_last;
	public UISprite icon_cd;

	public static bool AutoSkill_on;
	private float AutoSkill_timer;
	
	/// <summary>
	/// Holds the amount restored by the last item use, Hp or Mp alike.
	/// </summary>
	private int Hp_temp;
	
	void Start()
	{
		// Starting full lets the state button be pressed at once in a pvp scene.
		Skill_State_Value=100;
		label_cd.text=string.Empty;
	}
	
	void LateUpdate()
	{
		if(ReTurn==false)
		{
			ReTurnCD+=Time.deltaTime;
			// deltaTime is scaled, so comparing against timeScale makes this about one real
			// second: at timeScale 2 the sum grows 2 per second and the limit is 2. At timeScale 0
			// both are 0 and the pass runs every frame.
			if(ReTurnCD>=1*Time.timeScale)
			{
				ReTurnCD=0;
				ReTurn=true;
			}
		}
		if(ReTurn==true)
		{
			ReTurnCD=0;
			ReTurn=false;

			if(Game.Tag1_Num==0)
			{
				Tag_on=false;
			}
			if(Game.Tag1_Num!=0)
			{
				Tag_on=true;
			}	
			


			switch(Game.Scene_Num)
			{
			// The huge on_timer makes any running cooldown end in this same LateUpdate unless cd
			// is larger.
			case 0://main
				on_timer=99999;
				Skill_State_Value=100;//skill state
				break;
			case 1://miniGame
				switch(Num)
				{
				case 1:
					// The enable test uses mp from the previous pass, since mp is reloaded below
					// it; on the first pass mp is 0. The two tests are exact opposites, so one of
					// them always sets isEnabled.
					if(on==true||Player.Hitting==true||Tag_on==false||PlayerPrefs.GetInt("Soul",0)<mp)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&Player.Hitting==false&&Tag_on==true&&PlayerPrefs.GetInt("Soul",0)>=mp)
					{
						GetComponent<UIButton>().isEnabled=true;
					}
					
					cd=Player.Sk_1_Cd;
					mp=Player.Sk_1_Mp;
					label_mp.text=mp.ToString();
					label_name.text=Player.Skill_1_name;
					break;
				case 2:
					if(on==true||Player.Hitting==true||Tag_on==false||PlayerPrefs.GetInt("Soul",0)<mp)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&Player.Hitting==false&&Tag_on==true&&PlayerPrefs.GetInt("Soul",0)>=mp)
					{
						GetComponent<UIButton>().isEnabled=true;
					}
					
					cd=Player.Sk_2_Cd;
					mp=Player.Sk_2_Mp;
					label_mp.text=mp.ToString();
					label_name.text=Player.Skill_2_name;
					break;
				case 3:
					if(on==true||Player.Hitting==true||Tag_on==false||PlayerPrefs.GetInt("Soul",0)<mp)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&Player.Hitting==false&&Tag_on==true&&PlayerPrefs.GetInt("Soul",0)>=mp)
					{
						GetComponent<UIButton>().isEnabled=true;
					}
					
					cd=Player.Sk_3_Cd;
					mp=Player.Sk_3_Mp;
					label_mp.text=mp.ToString();
					label_name.text=Player.Skill_3_name;
					break;
				// Item and state buttons stay disabled in this scene and only show the stock
				// count.
				case 4:
					GetComponent<UIButton>().isEnabled=false;
					label_mp.text=PlayerPrefs.GetInt("Items_Hp",0).ToString();
					break;
				case 5:
					GetComponent<UIButton>().isEnabled=false;
					label_mp.text=PlayerPrefs.GetInt("Items_Mp",0).ToString();
					break;
				case 6:
					GetComponent<TweenPosition>().PlayReverse();
					GetComponent<UIButton>().isEnabled=false;
					label_mp.text=string.Empty;
					break;
				}
				break;	
				


			// Scenes other than 0, 1 and 8 land here, even though case 8 is written below. Scene
			// 3, for example, reads keys starting with Warrior_P2_.
			default://miniGame pvp
				TagID=Game.Scene_Num-1;//id
				TagDead=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Dead",0);
				TagMp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Mp",0);
				TagState=PlayerPrefs.GetInt("Warrior_P"+TagID+"_State_on",0);
				TagHitting=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Hitting",0);
				TagFrozen=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Frozen_on",0);
				switch(Num)
				{
				case 1:
					// Same opposite pair as in scene 1, using the warrior's stored Mp, hit and
					// frozen flags.
					if(on==true||TagHitting==1||Tag_on==false||TagMp<mp||TagFrozen==1)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&TagHitting==0&&Tag_on==true&&TagMp>=mp&&TagFrozen==0)
					{
						GetComponent<UIButton>().isEnabled=true;
					}

					// While the state is on, buttons 1 to 3 drive skills 4 to 6 instead of 1 to 3.
					if(TagState==0)
					{
						// The clamp keeps cd in 0.1 to 999, so a missing key, read as 0, still
						// gives a 0.1 second cooldown.
						cd=Mathf.Clamp(PlayerPrefs.GetFloat("Warrior_P"+TagID+"_Skill_1_Cd",0),0.1f,999);
						
						mp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Skill_1_Mp",0);
						label_mp.text=mp.ToString();
						
						label_name.text=PlayerPrefs.GetString("Warrior_P"+TagID+"_Skill_1_name",string.Empty);
					}
					else
					{
						cd=Mathf.Clamp(PlayerPrefs.GetFloat("Warrior_P"+TagID+"_Skill_4_Cd",0),0.1f,999);
						
						mp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Skill_4_Mp",0);
						label_mp.text=mp.ToString();
						
						label_name.text=PlayerPrefs.GetString("Warrior_P"+TagID+"_Skill_4_name",string.Empty);
					}
					break;
				case 2:
					if(on==true||TagHitting==1||Tag_on==false||TagMp<mp||TagFrozen==1)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&TagHitting==0&&Tag_on==true&&TagMp>=mp&&TagFrozen==0)
					{
						GetComponent<UIButton>().isEnabled=true;
					}

					if(TagState==0)
					{
						cd=Mathf.Clamp(PlayerPrefs.GetFloat("Warrior_P"+TagID+"_Skill_2_Cd",0),0.1f,999);
						
						mp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Skill_2_Mp",0);
						label_mp.text=mp.ToString();
						
						label_name.text=PlayerPrefs.GetString("Warrior_P"+TagID+"_Skill_2_name",string.Empty);
					}
					else
					{
						cd=Mathf.Clamp(PlayerPrefs.GetFloat("Warrior_P"+TagID+"_Skill_5_Cd",0),0.1f,999);
						
						mp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Skill_5_Mp",0);
						label_mp.text=mp.ToString();
						
						label_name.text=PlayerPrefs.GetString("Warrior_P"+TagID+"_Skill_5_name",string.Empty);
					}
					break;
				case 3:
					if(on==true||TagHitting==1||Tag_on==false||TagMp<mp||TagFrozen==1)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&TagHitting==0&&Tag_on==true&&TagMp>=mp&&TagFrozen==0)
					{
						GetComponent<UIButton>().isEnabled=true;
					}

					if(TagState==0)
					{
						cd=Mathf.Clamp(PlayerPrefs.GetFloat("Warrior_P"+TagID+"_Skill_3_Cd",0),0.1f,999);
						
						mp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Skill_3_Mp",0);
						label_mp.text=mp.ToString();
						
						label_name.text=PlayerPrefs.GetString("Warrior_P"+TagID+"_Skill_3_name",string.Empty);
					}
					else
					{
						cd=Mathf.Clamp(PlayerPrefs.GetFloat("Warrior_P"+TagID+"_Skill_6_Cd",0),0.1f,999);
						
						mp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_Skill_6_Mp",0);
						label_mp.text=mp.ToString();
						
						label_name.text=PlayerPrefs.GetString("Warrior_P"+TagID+"_Skill_6_name",string.Empty);
					}
					break;
				case 4:
					// Usable only with at least one item in stock and a warrior that is neither
					// frozen nor dead.
					if(on==true||PlayerPrefs.GetInt("Items_Hp",0)<=0||TagFrozen==1||TagDead==1)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&PlayerPrefs.GetInt("Items_Hp",0)>0&&TagFrozen==0&&TagDead==0)
					{
						GetComponent<UIButton>().isEnabled=true;
					}

					label_mp.text=PlayerPrefs.GetInt("Items_Hp",0).ToString();
					break;
				case 5://mp
					if(on==true||PlayerPrefs.GetInt("Items_Mp",0)<=0||TagFrozen==1||TagDead==1)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					if(on==false&&PlayerPrefs.GetInt("Items_Mp",0)>0&&TagFrozen==0&&TagDead==0)
					{
						GetComponent<UIButton>().isEnabled=true;
					}

					label_mp.text=PlayerPrefs.GetInt("Items_Mp",0).ToString();
					break;
				case 6://state
					
					GetComponent<TweenPosition>().PlayForward();
					
					// Fill fraction of the gauge, e.g. 40 gives 0.4.
					icon_cd.fillAmount=(float)Skill_State_Value/100;//size

					if(TagState==1||TagFrozen==1||TagDead==1)
					{
						GetComponent<UIButton>().isEnabled=false;
					}
					// && binds tighter than ||, so this reads (TagState==0 and gauge<=100) or
					// frozen or dead, and the gauge also climbs while frozen or dead. At exactly
					// 100 the branch still runs, so the gauge can reach 101 before it stops.
					if(TagState==0&&Skill_State_Value<=100||TagFrozen==1||TagDead==1)
					{
						GetComponent<UIButton>().isEnabled=false;
						
						// The time since the previous pass here is added on refresh passes. The gauge
						// climbs by 1 when this sum reaches 1.
						Skill_State_Value_timer+=Time.time-Skill_State_Value_last;
						Skill_State_Value_last=Time.time;
						if(Skill_State_Value_timer>=1)
						{
							Skill_State_Value_timer=0;//skill state
							Skill_State_Value+=1;
						}
					}
					// Runs after the disabling tests, so a full gauge re-enables a button they
					// just disabled, even when TagState is 1.
					if(Skill_State_Value>=100&&TagFrozen==0&&TagDead==0)
					{
						GetComponent<UIButton>().isEnabled=true;
					}
					break;
				}
				break;



			// Village: only item buttons are touched, both disabled with their counts shown.
			case 8://villiage
				switch(Num)
				{
				case 4:
					GetComponent<UIButton>().isEnabled=false;
					label_mp.text=PlayerPrefs.GetInt("Items_Hp",0).ToString();
					break;
				case 5:
					GetComponent<UIButton>().isEnabled=false;
					label_mp.text=PlayerPrefs.GetInt("Items_Mp",0).ToString();
					break;
				}
				break;
			}
		}
		


		// Shows the remaining seconds, e.g. cd 3 and on_timer 1.25 show 1.75.
		if(on==true)
		{
			on_timer+=Time.deltaTime;
			
			label_cd.text=(cd-on_timer).ToString("0.00");
			
			if(on_timer>=cd)
			{
				on=false;
			}
		}
		// Runs in the same frame that on turns false, so the label clears and the timer resets at
		// once.
		if(on==false)
		{
			label_cd.text=string.Empty;
			on_timer=0;
		}
		
		


		if(AutoSkill_on==true)
		{
			// AutoSkill_timer only grows while the button is idle and enabled in scenes 1 to 7,
			// and it is not reset when those conditions lapse.
			if(Num==1||Num==2||Num==3)
			{
				if(on==false&&GetComponent<UIButton>().isEnabled==true)
				{
					if(Game.Scene_Num==1||Game.Scene_Num==2||Game.Scene_Num==3||Game.Scene_Num==4||Game.Scene_Num==5||Game.Scene_Num==6||Game.Scene_Num==7)
					{
						AutoSkill_timer+=Time.deltaTime;
						if(AutoSkill_timer>=1f)//AutoSkill speed
						{
							AutoSkill_timer=0f;
							OnClick();
						}
					}
				}
			}
		}
	}
	


	void OnClick()
	{
		// A press during the cooldown changes nothing but still sets ReTurn below.
		if(on==false)
		{
			// Starts the cooldown with the cd from the last refresh, even if the branch chosen
			// below does nothing.
			on=true;
			switch(Game.Scene_Num)
			{
			case 1://miniGame
				switch(Num)
				{
				case 1:
					Player.Skill_1_on=true;
					// The cost is paid from Soul as a negative gain.
					Game.GetSoul(-mp);
					break;
				case 2:
					Player.Skill_2_on=true;
					Game.GetSoul(-mp);
					break;
				case 3:
					Player.Skill_3_on=true;
					Game.GetSoul(-mp);
					break;
				}
				break;
				
				
			// Every scene other than 1 comes here, so item and state buttons act on the TagID from
			// the last refresh.
			default://miniGamepvp
				switch(Num)
				{
				case 1:
					if(TagState==0)
					{
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Skill_1_on",1);
					}
					else
					{
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Skill_4_on",1);
					}
					// The cost is taken from the warrior's stored Mp, read again from PlayerPrefs
					// rather than from TagMp.
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Mp",PlayerPrefs.GetInt("Warrior_P"+TagID+"_Mp",0)-mp);
					break;
				case 2:
					if(TagState==0)
					{
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Skill_2_on",1);
					}
					else
					{
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Skill_5_on",1);
					}
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Mp",PlayerPrefs.GetInt("Warrior_P"+TagID+"_Mp",0)-mp);
					break;
				case 3:
					if(TagState==0)
					{
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Skill_3_on",1);
					}
					else
					{
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Skill_6_on",1);
					}
					PlayerPrefs.SetInt("Warrior_P"+TagID+"_Mp",PlayerPrefs.GetInt("Warrior_P"+TagID+"_Mp",0)-mp);
					break;
				case 4://hp
					if(PlayerPrefs.GetInt("Items_Hp",0)>0)
					{
						Game_Items.GetItems("Items_Hp",-1,false);
						
						// Restores a third of HpMax, rounded down by integer division: HpMax 250
						// gives 83, and with Hp 200 the sum 283 is clamped to 250. The message
						// still reports 83.
						Hp_temp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_HpMax",0)/3;
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Hp",Mathf.Clamp(PlayerPrefs.GetInt("Warrior_P"+TagID+"_Hp",0)+Hp_temp,0,PlayerPrefs.GetInt("Warrior_P"+TagID+"_HpMax",0)));
						
						UI_say.Say(Game.Color_White
						           +PlayerPrefs.GetString("Warrior_P"+TagID+"_Name",string.Empty)
						           +Game.Color_Green+" 恢复 "+Hp_temp+"生命值");
					}
					break;
				case 5://mp
					if(PlayerPrefs.GetInt("Items_Mp",0)>0)
					{
						Game_Items.GetItems("Items_Mp",-1,false);
						
						// The same third-of-max rule for Mp, reusing Hp_temp.
						Hp_temp=PlayerPrefs.GetInt("Warrior_P"+TagID+"_MpMax",0)/3;
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Mp",Mathf.Clamp(PlayerPrefs.GetInt("Warrior_P"+TagID+"_Mp",0)+Hp_temp,0,PlayerPrefs.GetInt("Warrior_P"+TagID+"_MpMax",0)));
						
						UI_say.Say(Game.Color_White
						           +PlayerPrefs.GetString("Warrior_P"+TagID+"_Name",string.Empty)
						           +Game.Color_Blue+"恢复 "+Hp_temp+"魔法值");
					}
					break;
				case 6://state
					// Acts only when the state is off: it turns it on, clears the hit flag and
					// empties the shared gauge, which then refills by about 1 per second.
					if(TagState==0)
					{
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_State_on",1);
						PlayerPrefs.SetInt("Warrior_P"+TagID+"_Hitting",0);
						Skill_State_Value=0;
					}
					break;
				}
				// The warrior keeps Hp and Mp in memory and saves them every second: it reloads what
				// was paid or restored here only on a rebuild.
				Game.GameReTurn_All();
				break;
			}
		}
		// Makes the next LateUpdate run a refresh pass, so enablement and labels follow the click.
		ReTurn=true;
	}
}

/*
 * Drives the battle HUD: the selected NPC target's name and health, the user panel, the companion
 * warrior panel, and automatic potion use. The static per-slot NPC fields (1 to 5) are read here
 * and by UI_fire_NpcTagButton, and Game.Tag1_Num picks which slot is shown. LateUpdate runs only
 * outside scenes 0, 8 and 9, refreshing about every 0.1 scaled seconds or at once when ReTurn is
 * set. Scene 1 shows the player with placeholder stats next to the current warrior, and other
 * scenes show warrior Scene_Num - 1 as the user.
 */
using UnityEngine;

public class UI_fire : MonoBehaviour {
	float ReTurnCD = 0;
	/// <summary>
	/// Other code sets this to force a refresh on the next LateUpdate instead of waiting for the
	/// timer; it is cleared after each refresh.
	/// </summary>
	public static bool ReTurn = false;

	private string Fire_NpcTagName;
	private long Fire_NpcTagHp;
	private long Fire_NpcTagHpMax;
	private float Fire_NpcTagHp_Value;
	/// <summary>
	/// Five static slots, one per NPC target. Icons are read by UI_fire_NpcTagButton, while names
	/// and health are read both here and there.
	/// </summary>
	public static string Fire_NpcTagIcon_1;
	public static string Fire_NpcTagName_1;
	public static long Fire_NpcTagHp_1;
	public static long Fire_NpcTagHpMax_1;
	public static string Fire_NpcTagIcon_2;
	public static string Fire_NpcTagName_2;
	public static long Fire_NpcTagHp_2;
	public static long Fire_NpcTagHpMax_2;
	public static string Fire_NpcTagIcon_3;
	public static string Fire_NpcTagName_3;
	public static long Fire_NpcTagHp_3;
	public static long Fire_NpcTagHpMax_3;
	public static string Fire_NpcTagIcon_4;
	public static string Fire_NpcTagName_4;
	public static long Fire_NpcTagHp_4;
	public static long Fire_NpcTagHpMax_4;
	public static string Fire_NpcTagIcon_5;
	public static string Fire_NpcTagName_5;
	public static long Fire_NpcTagHp_5;
	public static long Fire_NpcTagHpMax_5;
	public UILabel Fire_NpcTagName_Label;
	public UIScrollBar Fire_NpcTagHp_Bar;
	public UILabel Fire_NpcTagHp_Label;

	public UILabel label_UserName;
	public UISprite icon_UserIcon;
	public UILabel label_UserHp;
	public UILabel label_UserMp;
	public UIScrollBar bar_UserHp;
	public UIScrollBar bar_UserMp;
	private string UserName;
	private string UserIcon;
	private int UserHp;
	private int UserHpMax;
	private int UserMp;
	private int UserMpMax;
	private float UserHp_Value;
	private float UserMp_Value;
	public UILabel label_UserState;
	private string UserState;

	private int WarriorID;
	public UIPanel Panel_Warrior;
	public UILabel label_WarriorName;
	public UISprite icon_WarriorIcon;
	public UILabel label_WarriorHp;
	public UILabel label_WarriorMp;
	public UIScrollBar bar_WarriorHp;
	public UIScrollBar bar_WarriorMp;
	private string WarriorName;
	private string WarriorIcon;
	private int WarriorHp;
	private int WarriorHpMax;
	private int WarriorMp;
	private int WarriorMpMax;
	private float WarriorHp_Value;
	private float WarriorMp_Value;
	public UILabel label_WarriorState;
	private string WarriorState;

	public UIPanel Panel_WarriorItems;
	
	

	public UISprite di1;
	public UISprite di2;

	public UILabel label_hero;

	void LateUpdate(){
		if(Game.Scene_Num!=0
		   &&Game.Scene_Num!=8
		   &&Game.Scene_Num!=9
		   ){
			// deltaTime is already scaled, so multiplying the threshold by timeScale keeps the
			// refresh near 0.1 real seconds; at timeScale 2 both values double. At timeScale 0 the
			// threshold is 0, so it refreshes every frame.
			if(ReTurn || ((ReTurnCD += Time.deltaTime) >= 0.1f * Time.timeScale)){
				ReTurnCD = 0;
				ReTurn = false;

				// A Tag1_Num outside 1 to 5 matches no case, so the previous target's name and
				// health stay on screen.
				switch(Game.Tag1_Num){
				case 1:
					Fire_NpcTagName = Fire_NpcTagName_1;
					Fire_NpcTagHp = Fire_NpcTagHp_1;
					Fire_NpcTagHpMax = Fire_NpcTagHpMax_1;
					break;
				case 2:
					Fire_NpcTagName = Fire_NpcTagName_2;
					Fire_NpcTagHp = Fire_NpcTagHp_2;
					Fire_NpcTagHpMax = Fire_NpcTagHpMax_2;
					break;
				case 3:
					Fire_NpcTagName = Fire_NpcTagName_3;
					Fire_NpcTagHp = Fire_NpcTagHp_3;
					Fire_NpcTagHpMax = Fire_NpcTagHpMax_3;
					break;
				case 4:
					Fire_NpcTagName = Fire_NpcTagName_4;
					Fire_NpcTagHp = Fire_NpcTagHp_4;
					Fire_NpcTagHpMax = Fire_NpcTagHpMax_4;
					break;
				case 5:
					Fire_NpcTagName = Fire_NpcTagName_5;
					Fire_NpcTagHp = Fire_NpcTagHp_5;
					Fire_NpcTagHpMax = Fire_NpcTagHpMax_5;
					break;
				}
				Fire_NpcTagName_Label.text = Fire_NpcTagName;
				Fire_NpcTagHp_Label.text = Fire_NpcTagHp.ToString();
				// HP fraction for the bar, clamped to 0 to 1: 300 of 1200 gives 0.25.
				Fire_NpcTagHp_Value = Mathf.Clamp((float)Fire_NpcTagHp/(float)Fire_NpcTagHpMax,0,1);
				Fire_NpcTagHp_Bar.barSize = Fire_NpcTagHp_Value;	

				// Each refresh shows the warrior panel and its backing sprite, and hides the
				// warrior items panel and its sprite.
				Panel_Warrior.gameObject.SetActive(true);
				di1.gameObject.SetActive(true);
				Panel_WarriorItems.gameObject.SetActive(false);
				di2.gameObject.SetActive(false); 

				switch(Game.Scene_Num){
				case 1:
					// Scene 1 stands for the player. Only the soul count is read, shown in the MP
					// slot, and both user bars are fixed at full.
					UserName = "Lv???." + Player.Name;
					UserIcon = "UI_icon_boss";
					UserHp_Value = 1f;
					UserMp = PlayerPrefs.GetInt("Soul",0);
					UserMp_Value = 1f;
					UserState = "---";
					
					WarriorName = "Lv" + PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_Lv",1) + "." + PlayerPrefs.GetString("Warrior_P" + Game.WarriorNum + "_Name","");
					WarriorIcon = "UI_icon_w" + Game.WarriorNum;
					WarriorHp = PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_Hp",0);
					WarriorHpMax = PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_HpMax",0);
					WarriorHp_Value = Mathf.Clamp((float)WarriorHp/(float)WarriorHpMax,0,1);
					WarriorMp = PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_Mp",0);
					WarriorMpMax = PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_MpMax",0);
					WarriorMp_Value = Mathf.Clamp((float)WarriorMp/(float)WarriorMpMax,0,1);
					WarriorState = PlayerPrefs.GetString("Warrior_P" + Game.WarriorNum + "_Power","");

					// Automatic HP potion, for a warrior that is not dead and has HP under a third
					// of max while a potion is held. A third of max HP is added, clamped to max,
					// and one potion is taken: HpMax 900 and Hp 250 become 550.
					if(PlayerPrefs.GetInt("Items_Hp",0) > 0
					   && WarriorHp < (WarriorHpMax/3.0f)
					   && PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_Dead",0) == 0
					   ){
						// Integer division, so HpMax 100 restores 33.
						int temp_1 = PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_HpMax",0)/3;
						PlayerPrefs.SetInt("Warrior_P" + Game.WarriorNum + "_Hp",
							                  Mathf.Clamp(PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_Hp",0) + temp_1,
							            		0,
							            		PlayerPrefs.GetInt("Warrior_P" + Game.WarriorNum + "_HpMax",0)));	
						Game_Items.GetItems("Items_Hp",-1);
						UI_say.Say(Game.Color_Green + "自动恢复 " + temp_1 + "生命值");
						Game.GameReTurn_All();
					}
					break;
				default:
					// Other scenes map to warrior Scene_Num - 1, so scene 3 shows warrior 2.
					WarriorID = Game.Scene_Num - 1;
					UserName = "Lv" + PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_Lv",1) + "." + PlayerPrefs.GetString("Warrior_P" + WarriorID + "_Name","");
					UserIcon = "UI_icon_w" + WarriorID;
					UserHp = PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_Hp",0);
					UserHpMax = PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_HpMax",0);
					UserHp_Value = Mathf.Clamp((float)UserHp/(float)UserHpMax,0,1);
					UserMp = PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_Mp",0);
					UserMpMax = PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_MpMax",0);
					UserMp_Value = Mathf.Clamp((float)UserMp/(float)UserMpMax,0,1);
					UserState = PlayerPrefs.GetString("Warrior_P" + WarriorID + "_Power","");

					// Same HP potion rule as in scene 1, applied to the user fields read just
					// above, so the test uses this refresh's values.
					if(PlayerPrefs.GetInt("Items_Hp",0) > 0
					   && UserHp < (UserHpMax/3.0f)
					   && PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_Dead",0) == 0
					   ){
						int temp_1 = PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_HpMax",0)/3;
						PlayerPrefs.SetInt("Warrior_P" + WarriorID + "_Hp",
						                   Mathf.Clamp(PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_Hp",0) + temp_1,
						            		0,
						            		PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_HpMax",0)));
						
						Game_Items.GetItems("Items_Hp",-1);
						UI_say.Say(Game.Color_Green + "自动恢复 " + temp_1 + "生命值");
						Game.GameReTurn_All();
					}
					// The MP potion follows the same rule with MpMax/3. Both potions can fire in
					// one refresh, each taking one item.
					if(PlayerPrefs.GetInt("Items_Mp",0) > 0
					   && UserMp < (UserMpMax/3.0f)
					   && PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_Dead",0) == 0
					   ){
						int temp_1 = PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_MpMax",0)/3;
						PlayerPrefs.SetInt("Warrior_P" + WarriorID + "_Mp",
						                   Mathf.Clamp(PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_Mp",0) + temp_1,
						            		0,
						            		PlayerPrefs.GetInt("Warrior_P" + WarriorID + "_MpMax",0)));			
						Game_Items.GetItems("Items_Mp",-1);
						UI_say.Say(Game.Color_Green + "自动恢复 " + temp_1 + "魔法值");
						Game.GameReTurn_All();
					}
					break;
				}

				// Scene 1 shows the soul count as MP and dashes for the stats it does not track.
				if(Game.Scene_Num == 1){
					label_UserName.text = UserName;
					icon_UserIcon.spriteName = UserIcon;
					bar_UserHp.barSize = 1;
					bar_UserMp.barSize = 1;
					label_UserHp.text = "---/---";
					label_UserMp.text = UserMp + "/" + "---";
					label_UserState.text = "---";
				}
			
				if(Game.Scene_Num != 1){
					label_UserName.text = UserName;
					icon_UserIcon.spriteName = UserIcon;
					bar_UserHp.barSize = UserHp_Value;
					bar_UserMp.barSize = UserMp_Value;
					label_UserHp.text = UserHp + "/" + UserHpMax;
					label_UserMp.text = UserMp + "/" + UserMpMax;
					label_UserState.text = UserState;
				}

				// The warrior panel is filled only in scene 1 with a warrior chosen. Otherwise it
				// shows empty placeholders and zero bars.
				if(Game.WarriorNum != 0 && Game.Scene_Num == 1){
					label_WarriorName.text = WarriorName;
					icon_WarriorIcon.spriteName = WarriorIcon;
					bar_WarriorHp.barSize = WarriorHp_Value;
					bar_WarriorMp.barSize = WarriorMp_Value;
					label_WarriorHp.text = WarriorHp + "/" + WarriorHpMax;
					label_WarriorMp.text = WarriorMp + "/" + WarriorMpMax;
					label_WarriorState.text = WarriorState;
				}
				if(Game.WarriorNum == 0 || Game.Scene_Num != 1){
					label_WarriorName.text = "---";
					icon_WarriorIcon.spriteName = "UI_icon_0";
					bar_WarriorHp.barSize = 0;
					bar_WarriorMp.barSize = 0;
					label_WarriorHp.text = "---/---";
					label_WarriorMp.text = "---/---";
					label_WarriorState.text = "---";
				}

				// Shows the current country's name and remaining heroes, falling back to its
				// stored maximum when no hero count is saved.
				label_hero.text = PlayerPrefs.GetString("Country_Name_" + Game.World_Num,"") + " " + PlayerPrefs.GetInt("Country_Hero_" + Game.World_Num,PlayerPrefs.GetInt("Country_HeroMax_" + Game.World_Num,0));
				
			}
		}	
	}
	
}

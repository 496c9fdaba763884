/*
 * Draws the character detail panel for the entry chosen by UI_all.View_User_ID. ID 0 is the
 * player's own character, and any other ID is a guardian whose stats are read from PlayerPrefs.
 * While UI_all.Panel_View_User_on is set, LateUpdate redraws at most every 0.2 s of scaled time,
 * or at once when the static ReTurn flag is raised. Each redraw first resets portraits, button
 * colours and tab panels, then fills the panel chosen by View_User_TabID. Static copies of scene
 * objects let the static AddButton clone item rows from anywhere, so Start must run before
 * AddButton is called.
 */
using UnityEngine;

public class UI_dk_View_User : MonoBehaviour
{
	/// <summary>
	/// Seconds since the last redraw; reset to zero on every redraw.
	/// </summary>
	private float ReTurnCD;
	/// <summary>
	/// Raising this forces a redraw on the next LateUpdate without waiting for the timer. It is
	/// cleared as soon as the redraw starts, and it starts true so the panel draws once on first
	/// open.
	/// </summary>
	public static bool ReTurn = true;
	
	/// <summary>
	/// Also read by UI_dk_View_User_Tab to colour the selected tab label. Only values 0 to 3 switch
	/// tab panels; any other value leaves them as they were.
	/// </summary>
	public static int View_User_TabID;//功能页面 0属性 1技能 2魔典 3道具

	public UIPanel Tab_0;
	public UIPanel Tab_1;
	public UIPanel Tab_2;
	public UIPanel Tab_3;
	
	
	/// <summary>
	/// Guardian values are loaded fresh from PlayerPrefs on every redraw, so they only hold for the
	/// ID in TagID at that moment.
	/// </summary>
	private int TagID;
	private int TagLv;
	private int TagSlv;
	private int TagHave;
	private int TagDead;
	private int TagHp;
	private int TagHpMax;
	private int TagMp;
	private int TagMpMax;
	private int TagRelife;
	private int TagAtk;
	private int TagMatk;
	private int TagDef;
	private int TagMdef;
	private string TagPower;

	public UILabel label_name;
	public UISprite icon_Slv;
	
	public UIButton button_User0;
	public UILabel button_label0;
	public UIButton button_User1;
	public UILabel button_label1;
	public UIButton button_User2;
	public UILabel button_label2;

	public GameObject Player_AN;
	/// <summary>
	/// Indexed by guardian ID. Indices 1 to 6 are hidden on every redraw, and the current
	/// guardian's index must exist in the array.
	/// </summary>
	public GameObject[] Warrior_AN;
	
	public UILabel label_lv;
	public UILabel label_rank;
	public UILabel label_exp;
	public UILabel label_hp;
	public UILabel label_mp;
	public UILabel label_atk;
	public UILabel label_matk;
	public UILabel label_def;
	public UILabel label_mdef;
	public UILabel label_buff;

	
	/// <summary>
	/// Both arrays need at least eight entries, because redraws touch indices 0 to 7.
	/// </summary>
	public GameObject[] View_Skill_obj;//显示技能
	public GameObject[] View_ContractSkill_obj;//显示技能

	//道具选项
	public static string View_UserItems_on = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
		
	/// <summary>
	/// Static copies of the inspector references, set in Start, so the static AddButton can reach
	/// them without an instance.
	/// </summary>
	public static GameObject Grid_Tag;
	public GameObject Grid_Tag_obj;

	public static GameObject View_UserItems;
	public GameObject View_UserItems_obj;

	public static UIGrid Grid_Tag2;
	public UIGrid Grid_Tag_obj2;
	
	public UIScrollView ScrollView_obj;
	public static UIScrollView ScrollView;
	
	/// <summary>
	/// One-shot request to reset the item scroll view position; it is consumed on the next redraw
	/// of tab 3.
	/// </summary>
	public static bool ScrollView_rePos;

	void Start()//选项生成处
	{
		// Each time this component starts, the panel reopens on the first tab.
		View_User_TabID = 0;
		Grid_Tag = Grid_Tag_obj;
		Grid_Tag2 = Grid_Tag_obj2;
		View_UserItems = View_UserItems_obj;
		ScrollView = ScrollView_obj;

	}
	
	 //Grid ID
	public static void AddButton(int Button_Num)
	{

		if(View_UserItems_on.Substring(Button_Num,1) == "0")
		{
			View_UserItems.GetComponent<UI_View_UserItems_lan>().Button_Num = Button_Num;
			GameObject obj = NGUITools.AddChild(Grid_Tag,View_UserItems);
			Grid_Tag2.enabled = true;
			ScrollView.ResetPosition();

			// Strings are immutable, so the flag is replaced by removing the character and
			// inserting '1' at the same index.
			View_UserItems_on = View_UserItems_on.Remove(Button_Num, 1);
			View_UserItems_on = View_UserItems_on.Insert(Button_Num, "1");
		}
	}
	
	void LateUpdate()
	{
		if(UI_all.Panel_View_User_on)
		{
			// The timer only advances while the panel is open. At timeScale 1 the threshold is 0.2
			// s, and at timeScale 0.5 it is 0.1 s. At timeScale 0, deltaTime and the threshold are
			// both 0, so the check passes every frame.
			if(ReTurn || (ReTurnCD += Time.deltaTime) >= 0.2f*Time.timeScale)
			{
				ReTurnCD = 0f;
				ReTurn = false;
				// Everything tied to the selected entry is reset first, so only the portrait and
				// buttons chosen below end up visible. Warrior_AN[0] is not touched here.
				Player_AN.SetActive(false);
				Warrior_AN[1].SetActive(false);
				Warrior_AN[2].SetActive(false);;
				Warrior_AN[3].SetActive(false);;
				Warrior_AN[4].SetActive(false);;
				Warrior_AN[5].SetActive(false);;
				Warrior_AN[6].SetActive(false);;
				button_label0.color = new Color(1f,1f,1f);
				button_label1.color = new Color(1f,1f,1f);
				button_label2.color = new Color(1f,1f,1f);
				switch(View_User_TabID)
				{
					case 0:
						Tab_0.gameObject.SetActive(true);
						Tab_1.gameObject.SetActive(false);
						Tab_2.gameObject.SetActive(false);
						Tab_3.gameObject.SetActive(false);
					break;
					case 1:
						Tab_0.gameObject.SetActive(false);
						Tab_1.gameObject.SetActive(true);
						Tab_2.gameObject.SetActive(false);
						Tab_3.gameObject.SetActive(false);
					break;
					case 2:
						Tab_0.gameObject.SetActive(false);
						Tab_1.gameObject.SetActive(false);
						Tab_2.gameObject.SetActive(true);
						Tab_3.gameObject.SetActive(false);
					break;
					case 3:
						Tab_0.gameObject.SetActive(false);
						Tab_1.gameObject.SetActive(false);
						Tab_2.gameObject.SetActive(false);
						Tab_3.gameObject.SetActive(true);
					
						// Slots 8 and 9 gain rows once their PlayerPrefs item counts are above
						// zero. AddButton checks the flag again itself.
						if(PlayerPrefs.GetInt("Items_Exp1", 0) > 0&&View_UserItems_on.Substring(8,1) == "0")
						{
							AddButton(8);
						}
						if(PlayerPrefs.GetInt("Items_Exp2", 0) > 0&&View_UserItems_on.Substring(9,1) == "0")
						{
							AddButton(9);
						}
						if(ScrollView_rePos)
						{
							ScrollView_rePos = false;
							ScrollView.ResetPosition();
						}
					break;
				}
				// ID 0 takes the fixed branch. Every other ID is treated as a guardian and used to
				// index Warrior_AN and the PlayerPrefs keys.
				switch(UI_all.View_User_ID)
				{
					case 0://勇者
						Player_AN.SetActive(true);
						Player_AN.GetComponent<Animator>().Play("Wait");
						label_name.text = Game.Color_White+"Lv.???"+" "+Player.Name;
						icon_Slv.spriteName = "UI_name_icon1";
						
						// The player's entry shows a single disabled button and hides the other
						// two.
						button_User0.gameObject.SetActive(true);
						button_label0.text = "无法提升";
						button_User0.GetComponent<UIButton>().isEnabled = false;
						button_User1.gameObject.SetActive(false);
						button_User2.gameObject.SetActive(false);
						
						switch(View_User_TabID)
						{
							case 0:
								label_lv.text = "???";
								label_rank.text = "传说恶魔";
								label_exp.text = "---/---";
								label_hp.text = "---/---";
								// The MP line shows the Soul count, not a stored MP value.
								label_mp.text = PlayerPrefs.GetInt("Soul", 0)+"/---";
								label_atk.text = Player.Atk.ToString();
								label_matk.text = Player.Matk.ToString();
								label_def.text = Player.Def.ToString();
								label_mdef.text = Player.Mdef.ToString();
								label_buff.text = "---";							
							break;	
							case 1://技能
							
								// The player's entry shows four skill slots (0 to 3) and hides
								// slots 4 to 7; the contract skill tab below does the same.
								View_Skill_obj[0].GetComponent<UI_View_Skill_obj>().ID = 0;
								View_Skill_obj[1].GetComponent<UI_View_Skill_obj>().ID = 1;
								View_Skill_obj[2].GetComponent<UI_View_Skill_obj>().ID = 2;
								View_Skill_obj[3].GetComponent<UI_View_Skill_obj>().ID = 3;

								View_Skill_obj[0].SetActive(true);
								View_Skill_obj[1].SetActive(true);
								View_Skill_obj[2].SetActive(true);
								View_Skill_obj[3].SetActive(true);
								View_Skill_obj[4].SetActive(false);
								View_Skill_obj[5].SetActive(false);
								View_Skill_obj[6].SetActive(false);
								View_Skill_obj[7].SetActive(false);
							break;
							case 2://魔典
								View_ContractSkill_obj[0].GetComponent<UI_View_Skill_obj>().ID = 0;
								View_ContractSkill_obj[1].GetComponent<UI_View_Skill_obj>().ID = 1;
								View_ContractSkill_obj[2].GetComponent<UI_View_Skill_obj>().ID = 2;
								View_ContractSkill_obj[3].GetComponent<UI_View_Skill_obj>().ID = 3;
								View_ContractSkill_obj[0].SetActive(true);
								View_ContractSkill_obj[1].SetActive(true);
								View_ContractSkill_obj[2].SetActive(true);
								View_ContractSkill_obj[3].SetActive(true);	
								View_ContractSkill_obj[4].SetActive(false);
								View_ContractSkill_obj[5].SetActive(false);
								View_ContractSkill_obj[6].SetActive(false);
								View_ContractSkill_obj[7].SetActive(false);
							break;
						}
						
						
						
					break;
					default://恶魔
		
						// All guardian stats are read from PlayerPrefs keys of the form
						// "Warrior_P{ID}_{field}"; a missing level reads as 1, any other
						// missing key as 0 or empty.
						TagID = UI_all.View_User_ID;
					
						TagLv = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Lv", 1);
						TagSlv = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Slv", 0);
						TagHp = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Hp", 0);
						TagHpMax = PlayerPrefs.GetInt("Warrior_P"+TagID+"_HpMax", 0);
						TagMp = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Mp", 0);
						TagMpMax = PlayerPrefs.GetInt("Warrior_P"+TagID+"_MpMax", 0);
						TagHave = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Have", 0);
						TagDead = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Dead", 0);
						TagRelife = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Relife", 0);
						TagAtk = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Atk", 0);
						TagMatk = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Matk", 0);
						TagDef = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Def", 0);
						TagMdef = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Mdef", 0);
						TagPower = PlayerPrefs.GetString("Warrior_P"+TagID+"_Power", string.Empty);
			
						// Shown after the reset above. Which animation it plays depends on the
						// ownership and death checks further down.
						Warrior_AN[TagID].SetActive(true);
						
						// The ifs below are not exclusive: later matches overwrite labels and
						// enable states set by earlier ones, so their order decides the result.
						// Example: owned, alive, Slv 3, Lv 50 and Relife 2 matches only the Lv <
						// 100 rule, so button1 shows a disabled 转生.
						if(TagHave == 0)
						{
							button_label0.text = "召唤";
							button_User0.GetComponent<UIButton>().isEnabled = true;
							button_User0.gameObject.SetActive(true);
							// Hands the current guardian ID to the button's UI_dk_Open component.
							button_User0.GetComponent<UI_dk_Open>().View_ID = UI_all.View_User_ID;
							button_User1.gameObject.SetActive(false);
							button_User2.gameObject.SetActive(false);
							Warrior_AN[TagID].GetComponent<Animator>().Play("Down");
						}
						
						if(TagHave == 1)
						{
							button_label0.text = "无法提升";
							button_User0.GetComponent<UIButton>().isEnabled = false;
							button_User0.gameObject.SetActive(false);
							button_User1.gameObject.SetActive(true);	
							button_User1.GetComponent<UI_dk_Open>().View_ID = UI_all.View_User_ID;
							button_User2.gameObject.SetActive(true);
						}	
						if(TagHave == 1&&TagDead == 1)
						{
							button_label1.text = "复活";
							button_User1.GetComponent<UIButton>().isEnabled = true;
						}
						if(TagHave == 1&&TagDead == 0&&TagSlv < 3)
						{
							button_label1.text = "强化";
							button_User1.GetComponent<UIButton>().isEnabled = true;
						}
						// Rebirth needs Slv of at least 3, Lv of at least 100 and fewer than 5
						// rebirths. Below level 100 the button is shown but disabled. At 5
						// rebirths it is replaced by a disabled 无法提升 label.
						if(TagHave == 1&&TagDead == 0&&TagLv < 100&&TagSlv >= 3&&TagRelife < 5)
						{
							button_User1.GetComponent<UIButton>().isEnabled = false;
							button_label1.text = "转生";
						}
						if(TagHave == 1&&TagDead == 0&&TagLv >= 100&&TagSlv >= 3&&TagRelife < 5)
						{
							button_User1.GetComponent<UIButton>().isEnabled = true;
							button_label1.text = "转生";
						}
						if(TagHave == 1&&TagDead == 0&&TagSlv >= 3&&TagRelife >= 5)
						{
							button_User1.GetComponent<UIButton>().isEnabled = false;
							button_label1.text = "无法提升";
						}
						// Button2 follows Game.WarriorNum, the deployed guardian's ID. Another
						// living guardian can be deployed, a dead one cannot, and the deployed one
						// can be sent to rest.
						if(Game.WarriorNum != TagID&&TagDead == 0)
						{
							button_label2.text = "出战";
							button_User2.GetComponent<UIButton>().isEnabled = true;
						}
						if(Game.WarriorNum != TagID&&TagDead == 1)
						{
							button_label2.text = "待机";
							button_User2.GetComponent<UIButton>().isEnabled = false;
						}
						if(Game.WarriorNum == TagID)
						{
							button_label2.text = "休息";
							button_User2.GetComponent<UIButton>().isEnabled = true;
						}
						
						if(TagHave == 1&&TagDead == 0)
						{
							Warrior_AN[TagID].GetComponent<Animator>().Play("Wait");
						}
						if(TagHave == 0||TagDead == 1)
						{
							Warrior_AN[TagID].GetComponent<Animator>().Play("Down");
						}
						

						label_name.text = Game.Color_White+"Lv."+TagLv+" "+PlayerPrefs.GetString("Warrior_P"+TagID+"_Name", string.Empty);
						// The sprite name is built from the guardian ID, so a sprite must exist
						// for each ID.
						icon_Slv.spriteName = "UI_name_icon"+TagID;
						// A TagSlv outside 0 to 3 leaves the rank label with its previous text.
						switch(TagSlv)
						{
							case 0:
								label_rank.text = "下级恶魔";
							break;
							case 1:
								label_rank.text = "中级恶魔";
							break;
							case 2:
								label_rank.text = "上级恶魔";
							break;
							case 3:
								label_rank.text = "传说恶魔";
							break;
						}
						
						switch(View_User_TabID)
						{
							case 0:
								label_lv.text = TagLv.ToString();
								label_hp.text = TagHp+"/"+TagHpMax;
								label_mp.text = TagMp+"/"+TagMpMax;
								if(TagLv < 100)
								{
									// Experience needed is 30*(Lv^3+1)+350. Lv 1 needs 410, and Lv
									// 10 needs 30*1001+350 = 30380. From level 100 on, no target
									// is shown.
									label_exp.text = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Exp", 0)+"/"+(30*(TagLv*TagLv*TagLv+1)+350);
								}
								if(TagLv >= 100)
								{
									label_exp.text = "---/---";
								}
								label_atk.text = TagAtk.ToString();
								label_matk.text = TagMatk.ToString();
								label_def.text = TagDef.ToString();
								label_mdef.text = TagMdef.ToString();
							
								label_buff.text = TagPower;							
							break;
							case 1:
								// Guardians show seven skill slots (0 to 6); slot 7 stays hidden.
								// The contract skill tab follows the same layout.
								View_Skill_obj[0].GetComponent<UI_View_Skill_obj>().ID = 0;
								View_Skill_obj[1].GetComponent<UI_View_Skill_obj>().ID = 1;
								View_Skill_obj[2].GetComponent<UI_View_Skill_obj>().ID = 2;
								View_Skill_obj[3].GetComponent<UI_View_Skill_obj>().ID = 3;
								View_Skill_obj[4].GetComponent<UI_View_Skill_obj>().ID = 4;
								View_Skill_obj[5].GetComponent<UI_View_Skill_obj>().ID = 5;
								View_Skill_obj[6].GetComponent<UI_View_Skill_obj>().ID = 6;
								View_Skill_obj[0].SetActive(true);
								View_Skill_obj[1].SetActive(true);
								View_Skill_obj[2].SetActive(true);
								View_Skill_obj[3].SetActive(true);
								View_Skill_obj[4].SetActive(true);
								View_Skill_obj[5].SetActive(true);
								View_Skill_obj[6].SetActive(true);
								View_Skill_obj[7].SetActive(false);
							break;
							case 2://魔典
								View_ContractSkill_obj[0].GetComponent<UI_View_Skill_obj>().ID = 0;
								View_ContractSkill_obj[1].GetComponent<UI_View_Skill_obj>().ID = 1;
								View_ContractSkill_obj[2].GetComponent<UI_View_Skill_obj>().ID = 2;
								View_ContractSkill_obj[3].GetComponent<UI_View_Skill_obj>().ID = 3;
								View_ContractSkill_obj[4].GetComponent<UI_View_Skill_obj>().ID = 4;
								View_ContractSkill_obj[5].GetComponent<UI_View_Skill_obj>().ID = 5;
								View_ContractSkill_obj[6].GetComponent<UI_View_Skill_obj>().ID = 6;
								View_ContractSkill_obj[0].SetActive(true);
								View_ContractSkill_obj[1].SetActive(true);
								View_ContractSkill_obj[2].SetActive(true);
								View_ContractSkill_obj[3].SetActive(true);	
								View_ContractSkill_obj[4].SetActive(true);	
								View_ContractSkill_obj[5].SetActive(true);	
								View_ContractSkill_obj[6].SetActive(true);	
								View_ContractSkill_obj[7].SetActive(false);
							break;
						}
						
					break;
				}//恶魔
			}
		}
	}
}

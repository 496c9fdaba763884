/*
 * Keeps a scrolling log of the 19 most recent messages and shows it in a label. Any script calls
 * the static Say, which shifts the shared text slots and raises on. Each instance's LateUpdate
 * copies label_text into its label every frame and, once for each raised flag, resets the scroll
 * view. The same LateUpdate also periodically rolls for a random news line, which includes
 * Player.Name in some variants.
 */
using UnityEngine;

public class UI_say : MonoBehaviour
{

    public UILabel label_say1;	
    public UIScrollView SV_say;
    /// <summary>
    /// Static copy of SV_say assigned in Start, so LateUpdate resets the scroll view through this
    /// shared reference; with several instances, the one started last wins.
    /// </summary>
    public static UIScrollView SV_say_Return;

    /// <summary>
    /// Joined text shared by all instances; it is rebuilt only inside Say.
    /// </summary>
    public static string label_text;
	/// <summary>
	/// Raised by Say and cleared by the first LateUpdate that sees it, so several Say calls in one
	/// frame cause a single scroll reset.
	/// </summary>
	public static bool on;
	/// <summary>
	/// Only text_20 is given string.Empty; the others start null, and C# concatenation treats null
	/// as empty, so the label begins as 18 bare newlines.
	/// </summary>
	static string text_1,text_2,text_3,text_4,text_5,text_6,text_7,text_8,text_9,text_10,text_11,text_12,text_13,text_14,text_15,text_16,text_17,text_18,text_19,text_20 = string.Empty;
	int  New_temp;
	float New_timer;
	string New_text;
	
	void Start()
    {
		SV_say_Return  = SV_say;
	}



	public static void Say(string Say_text)
	{
		
		// The new message enters the staging slot text_20 first, then each slot takes its
		// successor's value, so text_19 ends up holding it and the old text_1 is dropped. Example:
		// after 19 calls the label shows exactly those 19 messages, oldest on top.
		text_20 = Say_text;
		
		text_1 = text_2;
		text_2 = text_3;
		text_3 = text_4;
		text_4 = text_5;
		text_5 = text_6;
		text_6 = text_7;
		text_7 = text_8;
		text_8 = text_9;
		text_9 = text_10;
		text_10 = text_11;
		text_11 = text_12;
		text_12 = text_13;
		text_13 = text_14;
		text_14 = text_15;
		text_15 = text_16;
		text_16 = text_17;
		text_17 = text_18;
		text_18 = text_19;
		text_19 = text_20;

		// text_20 is left out because it always equals text_19 after the shift, so 19 lines are
		// shown, newest last.
		label_text = text_1 + "\n" + text_2 + "\n" + text_3 + "\n" + text_4 + "\n" + text_5 + "\n" + text_6 + "\n" + text_7 + "\n" + text_8
		+ "\n" + text_9 + "\n" + text_10 + "\n" + text_11 + "\n" + text_12 + "\n" + text_13 + "\n" + text_14 + "\n" + text_15 + "\n" + text_16 + "\n" + text_17 + "\n" + text_18 + "\n" + text_19;

		on = true;
	}
	


    void LateUpdate()
    {

		// Assigned every frame whether or not anything changed.
		label_say1.text = label_text;
		
		if (on)
		{
			on = false;
			SV_say_Return.ResetPosition();
		}


		
		// The threshold is 30 at time scale 1 and 60 at time scale 2.
		if ((New_timer += Time.deltaTime) >= 30 * Time.timeScale)
		{
			
			// Integer Random.Range excludes the upper bound, so New_temp is 0 to 99 and only 1 to
			// 41 match a case. Any other roll posts nothing but still restarts the wait; for
			// example, a roll of 57 skips this round.
			New_temp = Random.Range(0, 100);
			// Restarts the timer at a whole number from 0 to 9 rather than at 0, so at time scale
			// 1 the next roll comes 21 to 30 seconds later.
			New_timer = Random.Range(0, 10);
			// Common coloured prefix for every news line.
			New_text = Game.Color_Blue + "[战报] " + Game.Color_Grey;
			
			switch (New_temp)
			{
				case 1: Say(New_text + "多国勇者联手讨伐大魔王，目前战况不明……"); break;
				case 2: Say(New_text + "萨伊纳斯王国公主，正在大神殿为勇者们祈祷……"); break; 
				case 3: Say(New_text + "大魔王(" + Player.Name + ")，实在太可怕了，勇者们根本无法对它造成伤害！"); break;
				case 4: Say(New_text + "米德加兹帝国，派出强大的帝国佣兵团，正前往那个充满黑暗气息之地。"); break;
				case 5: Say(New_text + "传说勇者-巨剑德罗，被击败！！！加鲁卡共和国人们已陷入恐慌……"); break;
				case 6: Say(New_text + "大魔王(" + Player.Name + ")的手下-雷霆之恶魔女仆，其美丽的外表下，隐藏着强劲暗黑魔法的力量，不容小看！"); break;
				case 7: Say(New_text + "大魔王(" + Player.Name + ")的手下-火焰之极龙魔女，是巨龙米德加德的血裔，拥有控制火焰的能力！"); break;
				case 8: Say(New_text + "大魔王(" + Player.Name + ")的手下-屠戮之暗黑剑士，曾砍下无数勇士头颅，强大的剑术简直无人能敌！"); break;
				case 9: Say(New_text + "大魔王(" + Player.Name + ")的手下-泯灭之绯红地狱，手持传说恶魔巴风特的巨大镰刀，这是数百年前曾毁灭多个国家的恶魔所使用的武器"); break;
				case 10: Say(New_text + "大魔王(" + Player.Name + ")的手下-混沌之无头骑士，一直守卫在魔界大门，其拥有不死之身！"); break;
				case 11: Say(New_text + "大魔王(" + Player.Name + ")的手下-咆哮之白银狮王，百兽化身，连传说勇者也难承受其一击！"); break;


				case 12: Say(New_text + "米德加兹帝国国王，在国会上宣言，全力攻击大魔王（" + Player.Name + ")。"); break;
				case 13: Say(New_text + "米德加兹帝国女王：“勇士们啊，为了国家人们的未来，请战胜它吧。”"); break;
				case 14: Say(New_text + "加鲁卡共和国国王：“………………”"); break;
				case 15: Say(New_text + "萨伊纳斯王国，目前已沦陷，盟国米德加兹施出援手，确保其国内安定。"); break;

				case 16: Say(New_text + "萨伊纳斯护卫军团，已被击败……"); break;
				case 17: Say(New_text + "米德加兹帝国顶级火枪团出击！迎战大魔王。"); break;
				case 18: Say(New_text + "米德加兹帝国第一公主，带领帝国佣兵团出战！"); break;
				case 19: Say(New_text + "米德加兹帝国第二王子，研制出更强力的火药，火枪团战斗力将大大提升！"); break;
				case 20: Say(New_text + "黑暗的远方依然传来了大魔王(" + Player.Name + ")可怕的笑声。"); break;
				case 21: Say(New_text + "萨伊纳斯王国公主昏迷了……"); break;
				case 22: Say(New_text + "达纳托斯王国，趁机出兵攻打加鲁卡共和国。"); break;
				case 23: Say(New_text + "巴哈斯帝国，趁机对米德加兹帝国边境城镇发动攻击。"); break;
				case 24: Say(New_text + "巴哈斯帝国国王：“愚蠢的克洛伊！”"); break;
				case 25: Say(New_text + "洛德立克王国，准备召唤传说巨龙迎战大魔王（" + Player.Name + ")。"); break;

				case 26: Say(New_text + "艾恩葛朗特王国，传说黑衣剑士的国家，要迎战了吗？"); break;
				case 27: Say(New_text + "耶斯提杰王国旗下“赤皇骑士团”，正前往那个充满黑暗气息之地。"); break;
				case 28: Say(New_text + "耶斯提杰王国又和巴哈斯帝国发生冲突。"); break;
				case 29: Say(New_text + "米德加兹帝国骑兵团正与巴哈斯帝国骑兵团战斗中。"); break;
				case 30: Say(New_text + "达纳托斯王国，歼灭了西边的恶魔军团。"); break;

				case 31: Say(New_text + "达纳托斯第一王子：“全军出击！”"); break;
				case 32: Say(New_text + "威斯兰迪王国，进入戒备状态，断绝了和周边国家的往来。"); break;
				case 33: Say(New_text + "阿瑟加德王国，仅派出数名勇者前来迎战……"); break;
				case 34: Say(New_text + "艾恩葛朗特公主，打算跟随国王出战，被国民阻止了。"); break;
				case 35: Say(New_text + "耶斯提杰王国旗下“蔷薇骑士团”，正前往那个充满黑暗气息之地。"); break;

				case 36: Say(New_text + "耶斯提杰国王：“讨伐大魔王乃我们共同的战争，诸国应该停下战火，共同迎战！”"); break;
				case 37: Say(New_text + "加鲁卡共和国国民正开始逃亡至他国……"); break;
				case 38: Say(New_text + "巴哈斯帝国，正在撤退与大魔王战斗的军团。"); break;
				case 39: Say(New_text + "传说的黑衣剑士，目前依然毫无消息……"); break;				
				case 40: Say(New_text + "战场处于地震中，前方发生了什么事？"); break;      
				case 41: Say(New_text + "阿瑟加德帝国，依然处于观望，这么强大却为何迟迟不肯出手讨伐大魔王呢。"); break;

			}
		}

    }


}

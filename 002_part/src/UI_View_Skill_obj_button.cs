/*
 * Drives the upgrade button of one skill row. Each refresh runs while the user view panel is open
 * and either the static ReTurn flag is set or 0.2 seconds have passed. It reads the skill level
 * and picks a Type: 0 for an own skill, 1 for a contract skill, 2 when no upgrade is allowed. Type
 * sets the button text, its enabled state and the price. A click spends the Items_Crystal or
 * Items_SoulStone count through Game_Items.GetItems, raises the level key by 1 and refreshes every
 * view.
 */
using UnityEngine;

public class UI_View_Skill_obj_button : MonoBehaviour
{
    public static bool ReTurn = true;
    private float ReTurnCD = 0;
    public int ID;
    public UILabel label_text;
    /// <summary>
    /// Set only during a refresh. A tab other than 1 or 2 keeps the value from the previous
    /// refresh.
    /// </summary>
    private int Type;
    /// <summary>
    /// Cost of the next level, recomputed from Lv on each refresh and read by the label and by
    /// OnClick.
    /// </summary>
    private int PriceUp;
    private int Lv;
    /// <summary>
    /// Copied from UI_all.View_User_ID on refresh. OnClick builds the warrior key from it, so a
    /// refresh must run before the click.
    /// </summary>
    private int TagID;
    private int TagHave;

    void Start()
    {
        label_text.text = string.Empty;
    }

    void LateUpdate()
    {
        if (UI_all.Panel_View_User_on == true)
        {
            if (UI_View_Skill_obj_button.ReTurn == true || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
            {
                ReTurnCD = 0;
                UI_View_Skill_obj_button.ReTurn = false;
                switch (UI_all.View_User_ID)
                {
                    case 0:
                        //玩家信息
                        switch (UI_dk_View_User.View_User_TabID)
                        {
                            case 1:
                                Type = 0;
                                Lv = PlayerPrefs.GetInt("Player_Skill_" + ID + "_lv", 0);
                                break;
                            case 2:
                                Type = 1;
                                Lv = PlayerPrefs.GetInt("Player_ContractSkill_" + ID + "_lv", 0);
                                break;
                        }
                        break;
                    default:
                        //战士信息
                        TagID = UI_all.View_User_ID;
                        // A warrior whose _Have key is not 1 gets Type 2 on both tabs.
                        TagHave = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Have", 0);
                        switch (UI_dk_View_User.View_User_TabID)
                        {
                            case 1:
                                // For warriors, own skills can be upgraded only with ID up to 3
                                // and contract skills with ID up to 6; higher IDs get Type 2. The
                                // player case sets no such limit.
                                if (ID <= 3)
                                {
                                    if (TagHave == 1)
                                    {
                                        Type = 0;
                                        Lv = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Skill_" + ID + "_lv", 0);
                                    }
                                    else
                                    {
                                        Type = 2;
                                    }
                                }
                                else
                                {
                                    Type = 2;
                                }
                                break;
                            case 2:
                                if (ID <= 6)
                                {
                                    if (TagHave == 1)
                                    {
                                        Type = 1;
                                        Lv = PlayerPrefs.GetInt("Warrior_P" + TagID + "_ContractSkill_" + ID + "_lv", 0);
                                    }
                                    else
                                    {
                                        Type = 2;
                                    }
                                }
                                else
                                {
                                    Type = 2;
                                }
                                break;
                        }
                        break;
                }
                switch (Type)
                {
                    case 0://自身技能提升
                        // Level 100 is the cap. Below it the button is enabled and shows the price
                        // plus the currency name; at 100 or above it is disabled and shows the
                        // max-level text.
                        if (Lv < 100)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_text.text = PriceUp + PlayerPrefs.GetString("Items_Crystal_Name", string.Empty);
                        }
                        if (Lv >= 100)
                        {
                            label_text.text = "满级";
                            GetComponent<UIButton>().isEnabled = false;
                        }
                        // Works out to (5 + 4·Lv)·10: Lv 2 gives (5 + 2 + 6)·10 = 130.
                        PriceUp = (5 + Lv + Lv * 3) * 10;
                        break;
                    case 1://契约提升
                        if (Lv < 100)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_text.text = PriceUp + PlayerPrefs.GetString("Items_SoulStone_Name", string.Empty);
                        }
                        if (Lv >= 100)
                        {
                            label_text.text = "满级";
                            GetComponent<UIButton>().isEnabled = false;
                        }
                        // Contract cost is 5 + 3·Lv, truncated to int: Lv 2 gives 5 + 2 + 4 = 11.
                        PriceUp = (int)(5 + Lv + Lv * 2f);
                        break;
                    case 2:
                        label_text.text = "无法提升";
                        GetComponent<UIButton>().isEnabled = false;
                        break;
                }
            }
        }
    }

    void OnClick()
    {
        // Uses Lv and Type from the last refresh. A skill at the cap ignores the click entirely.
        if (Lv < 100)
        {
            // The tip panel opens on any click below the cap; only Types 0 and 1 set its text
            // below.
            UI_all.Panel_3JDK_Tip_on = true;
            switch (Type)
            {
                case 0://自身技能提升
                    // Deducts only when the saved count covers PriceUp: 130 is needed at Lv 2.
                    // Otherwise the tip names the missing item.
                    if (PlayerPrefs.GetInt("Items_Crystal", 0) >= PriceUp)
                    {
                        Game_Items.GetItems("Items_Crystal", -PriceUp,false);
                        UI_all.Panel_3JDK_Tip_Text = "提升成功";
                        switch (UI_all.View_User_ID)
                        {
                            case 0://玩家信息
                                // Reads the stored level again rather than using Lv, then writes
                                // it back one higher.
                                PlayerPrefs.SetInt("Player_Skill_" + ID + "_lv", PlayerPrefs.GetInt("Player_Skill_" + ID + "_lv", 0) + 1);
                                break;
                            default://战士信息
                                PlayerPrefs.SetInt("Warrior_P" + TagID + "_Skill_" + ID + "_lv", PlayerPrefs.GetInt("Warrior_P" + TagID + "_Skill_" + ID + "_lv", 0) + 1);
                                break;
                        }
                    }
                    else
                    {
                        UI_all.Panel_3JDK_Tip_Text = "缺少" + PlayerPrefs.GetString("Items_Crystal_Name", string.Empty);
                    }
                    break;
                case 1://契约提升
                    if (PlayerPrefs.GetInt("Items_SoulStone", 0) >= PriceUp)
                    {
                        Game_Items.GetItems("Items_SoulStone", -PriceUp,false);
                        UI_all.Panel_3JDK_Tip_Text = "提升成功";
                        switch (UI_all.View_User_ID)
                        {
                            case 0://玩家信息
                                PlayerPrefs.SetInt("Player_ContractSkill_" + ID + "_lv", PlayerPrefs.GetInt("Player_ContractSkill_" + ID + "_lv", 0) + 1);
                                break;
                            default://战士信息
                                PlayerPrefs.SetInt("Warrior_P" + TagID + "_ContractSkill_" + ID + "_lv", PlayerPrefs.GetInt("Warrior_P" + TagID + "_ContractSkill_" + ID + "_lv", 0) + 1);
                                break;
                        }
                    }
                    else
                    {
                        UI_all.Panel_3JDK_Tip_Text = "缺少" + PlayerPrefs.GetString("Items_SoulStone_Name", string.Empty);
                    }
                    break;
            }
            // Setting ReTurn makes the next LateUpdate refresh at once instead of waiting for the
            // 0.2-second timer.
            UI_View_Skill_obj_button.ReTurn = true;
            Game.GameReTurn_All();//刷新界面
        }
    }
}

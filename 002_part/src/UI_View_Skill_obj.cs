/*
 * Fills one skill row of the user view with an icon, "level. name" text and a tip, all read from
 * PlayerPrefs. It refreshes while the view panel is open on tab 1 or 2, either when the static
 * ReTurn flag is set or every 0.2 seconds, and passes its ID to the upgrade button beside it.
 * View_User_ID 0 reads the player's keys; any other value reads that warrior's keys.
 */
using UnityEngine;

public class UI_View_Skill_obj : MonoBehaviour
{
    /// <summary>
    /// Shared by every row. The first row to refresh clears it, so rows refreshing later in the
    /// same frame wait for their own 0.2-second timer.
    /// </summary>
    public static bool ReTurn = true;
    private float ReTurnCD = 0;
    public int ID;
    private int TagID;
    public UISprite Icon;
    public UILabel Label_name;
    public UILabel Label_tip;
    public UIButton Button_Up;

    void Start()
    {
        Icon.spriteName = string.Empty;
        Label_name.text = string.Empty;
        Label_tip.text = string.Empty;
    }

    void LateUpdate()
    {
        if (UI_all.Panel_View_User_on == true)
        {
            if (UI_dk_View_User.View_User_TabID == 1 || UI_dk_View_User.View_User_TabID == 2)
            {
                // When ReTurn is true, the || skips the timer increment; the timer is reset either
                // way.
                if (UI_View_Skill_obj.ReTurn == true || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
                {
                    ReTurnCD = 0;
                    UI_View_Skill_obj.ReTurn = false;
                    // Handing the ID over on each refresh keeps the button on the same skill as
                    // this row.
                    Button_Up.GetComponent<UI_View_Skill_obj_button>().ID = ID;
                    switch (UI_all.View_User_ID)
                    {
                        case 0://玩家信息
                            switch (UI_dk_View_User.View_User_TabID)
                            {
                                case 1:
                                    Icon.spriteName = PlayerPrefs.GetString("Player_Skill_" + ID + "_iconName", string.Empty);
                                    // Missing keys fall back to 0 and empty text, so an unset
                                    // skill shows "0. " with no name.
                                    Label_name.text = PlayerPrefs.GetInt("Player_Skill_" + ID + "_lv", 0) + ". " + PlayerPrefs.GetString("Player_Skill_" + ID + "_name", string.Empty);
                                    Label_tip.text = PlayerPrefs.GetString("Player_Skill_" + ID + "_tip", string.Empty);
                                    break;
                                case 2:
                                    Icon.spriteName = PlayerPrefs.GetString("Player_ContractSkill_" + ID + "_iconName", string.Empty);
                                    Label_name.text = PlayerPrefs.GetInt("Player_ContractSkill_" + ID + "_lv", 0) + ". " + PlayerPrefs.GetString("Player_ContractSkill_" + ID + "_name", string.Empty);
                                    Label_tip.text = PlayerPrefs.GetString("Player_ContractSkill_" + ID + "_tip", string.Empty);
                                    break;
                            }
                            break;
                        default://战士信息
                            TagID = UI_all.View_User_ID;
                            switch (UI_dk_View_User.View_User_TabID)
                            {
                                case 1:
                                    // Keys combine the warrior and skill numbers: View_User_ID 3
                                    // with ID 2 reads "Warrior_P3_Skill_2_iconName".
                                    Icon.spriteName = PlayerPrefs.GetString("Warrior_P" + TagID + "_Skill_" + ID + "_iconName", string.Empty);
                                    Label_name.text = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Skill_" + ID + "_lv", 0) + ". " + PlayerPrefs.GetString("Warrior_P" + TagID + "_Skill_" + ID + "_name", string.Empty);
                                    Label_tip.text = PlayerPrefs.GetString("Warrior_P" + TagID + "_Skill_" + ID + "_tip", string.Empty);
                                    break;
                                case 2:
                                    Icon.spriteName = PlayerPrefs.GetString("Warrior_P" + TagID + "_ContractSkill_" + ID + "_iconName", string.Empty);
                                    Label_name.text = PlayerPrefs.GetInt("Warrior_P" + TagID + "_ContractSkill_" + ID + "_lv", 0) + ". " + PlayerPrefs.GetString("Warrior_P" + TagID + "_ContractSkill_" + ID + "_name", string.Empty);
                                    Label_tip.text = PlayerPrefs.GetString("Warrior_P" + TagID + "_ContractSkill_" + ID + "_tip", string.Empty);
                                    break;
                            }
                            break;
                    }
                }
            }
            else
            {

            }
        }
    }
}

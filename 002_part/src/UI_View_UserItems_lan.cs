/*
 * Shows one item row on tab 3 of the user view, for Button_Num 8 (Items_Exp1) or 9 (Items_Exp2).
 * It fills the icon, name, owned count and tip from PlayerPrefs, refreshes on the static ReTurn
 * flag or every 0.2 seconds, and passes Button_Num to its use button as the item ID. Once the
 * owned count is 0 or less, it clears this slot's character in UI_dk_View_User.View_UserItems_on,
 * refreshes all views and destroys itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_View_UserItems_lan : MonoBehaviour
{
    /// <summary>
    /// Starts false, so a new row fills its labels on the first 0.2-second tick rather than the
    /// first frame.
    /// </summary>
    public static bool ReTurn = false;
    private float ReTurnCD = 0;
    public int Button_Num;
    public UISprite Icon;
    public UILabel Label_name;
    public UILabel Label_tip;
    public UILabel Label_num;
    public UIButton Button_Up;

    void Start()
    {
        Icon.spriteName = string.Empty;
        Label_name.text = string.Empty;
        Label_tip.text = string.Empty;
        Label_num.text = string.Empty;
    }

    void LateUpdate()
    {
        if (UI_all.Panel_View_User_on == true && UI_dk_View_User.View_User_TabID == 3)
        {
            if (UI_View_UserItems_lan.ReTurn == true || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
            {
                ReTurnCD = 0;
                UI_View_UserItems_lan.ReTurn = false;
                Button_Up.GetComponent<UI_View_UserItems_lan_button>().ID = Button_Num;
                // Any other Button_Num leaves the labels empty.
                switch (Button_Num)
                {
                    case 8:
                        if (PlayerPrefs.GetInt("Items_Exp1", 0) > 0)
                        {
                            Icon.spriteName = "Items_Exp1";
                            Label_name.text = PlayerPrefs.GetString("Items_Exp1_Name", string.Empty);
                            Label_num.text = Game.Color_Blue + "拥有：" + PlayerPrefs.GetInt("Items_Exp1", 0);
                            Label_tip.text = Game.Color_Grey + PlayerPrefs.GetString("Items_Exp1_Tip", string.Empty);
                        }
                        else
                        {
                            // Remove then Insert swaps the character at index Button_Num for "0":
                            // "1111111111" becomes "1111111101" for slot 8. The string must be
                            // longer than Button_Num, or Remove throws
                            // ArgumentOutOfRangeException.
                            UI_dk_View_User.View_UserItems_on = UI_dk_View_User.View_UserItems_on.Remove(Button_Num, 1);
                            UI_dk_View_User.View_UserItems_on = UI_dk_View_User.View_UserItems_on.Insert(Button_Num, "0");
                            Game.GameReTurn_All();
                            Destroy(gameObject);
                        }
                        break;
                    case 9:
                        if (PlayerPrefs.GetInt("Items_Exp2", 0) > 0)
                        {
                            Icon.spriteName = "Items_Exp2";
                            Label_name.text = PlayerPrefs.GetString("Items_Exp2_Name", string.Empty);
                            Label_num.text = Game.Color_Blue + "拥有：" + PlayerPrefs.GetInt("Items_Exp2", 0);
                            Label_tip.text = Game.Color_Grey + PlayerPrefs.GetString("Items_Exp2_Tip", string.Empty);
                        }
                        else
                        {
                            UI_dk_View_User.View_UserItems_on = UI_dk_View_User.View_UserItems_on.Remove(Button_Num, 1);
                            UI_dk_View_User.View_UserItems_on = UI_dk_View_User.View_UserItems_on.Insert(Button_Num, "0");
                            Game.GameReTurn_All();
                            Destroy(gameObject);
                        }
                        break;
                }

            }
        }
    }
}

/*
 * The use button of an item row on tab 3 of the user view. Each refresh, on ReTurn or every 0.2
 * seconds, disables it with grey text for the player. For a warrior it is enabled with white text
 * only when the _Have key is 1 and the _Dead key is 0. A click stores ID in
 * UI_dk_UseItems.UseItems_ID, opens the item-use panel and refreshes all views.
 */
using UnityEngine;

public class UI_View_UserItems_lan_button : MonoBehaviour
{
    public static bool ReTurn = false;
    private float ReTurnCD = 0;
    public int ID;
    public UILabel label_text;
    private int TagID;
    private int TagHave;
    private int TagDead;   

    void LateUpdate()
    {
        if (UI_all.Panel_View_User_on == true && UI_dk_View_User.View_User_TabID == 3)
        {
            if (UI_View_UserItems_lan_button.ReTurn == true || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
            {
                ReTurnCD = 0;
                UI_View_UserItems_lan_button.ReTurn = false;
                switch (UI_all.View_User_ID)
                {
                    case 0://玩家信息
                        GetComponent<UIButton>().isEnabled = false;
                        label_text.text = "无法使用";
                        label_text.color = new Color(0.4f, 0.4f, 0.4f);
                        break;
                    default://战士信息
                        TagID = UI_all.View_User_ID;
                        TagHave = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Have", 0);
                        TagDead = PlayerPrefs.GetInt("Warrior_P" + TagID + "_Dead", 0);
                        // Missing warrior keys read as 0, so a warrior never saved as owned leaves
                        // the button disabled.
                        if (TagHave == 1 && TagDead == 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_text.text = "使用";
                            label_text.color = new Color(1, 1, 1);
                        }
                        else
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_text.text = "无法使用";
                            label_text.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                        break;
                }
            }
        }
        else
        {
        }
    }

	void OnClick () 
    {
        // ID comes from the row's Button_Num, written on each refresh by UI_View_UserItems_lan.
        UI_dk_UseItems.UseItems_ID = ID;
        UI_all.Open_UI(52);//打开道具使用界面
        Game.GameReTurn_All();
	}
}

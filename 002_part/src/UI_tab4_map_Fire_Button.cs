/*
 * Enables the soul-cost fire button only while PlayerPrefs "Soul" exceeds 1000, rechecking each
 * scaled second. A click reads PlayerPrefs again itself. With enough Soul it spends 1000 through
 * Game.GetSoul and requests scene 8; otherwise it shows the shortage.
 */
using UnityEngine;

public class UI_tab4_map_Fire_Button : MonoBehaviour {

    public static bool ReTurn = false;
    private float ReTurnCD;
    public UILabel label_text;

    void LateUpdate()
    {
        if (ReTurn || (ReTurnCD += Time.deltaTime) >= 1 * Time.timeScale)
        {
            ReTurnCD = 0;
            ReTurn = false;
            // Strictly greater: exactly 1000 Soul leaves the button disabled, even though 1000 is
            // the cost.
            if (PlayerPrefs.GetInt("Soul", 0) > 1000)
            {
                GetComponent<UIButton>().isEnabled = true;
                label_text.color = new Color(1, 1, 1);
            }

            if (PlayerPrefs.GetInt("Soul", 0) <= 1000)
            {
                GetComponent<UIButton>().isEnabled = false;
                label_text.color = new Color(0.4f, 0.4f, 0.4f);
            }

        }
    }
    void OnClick()
    {
        if (PlayerPrefs.GetInt("Soul", 0) <= 1000)
        {
            UI_all.Panel_3JDK_Tip_on = true;
            UI_all.Panel_3JDK_Tip_Text = "缺少 灵魂×1000";
            UI_say.Say(Game.Color_Red + "缺少 灵魂×1000");
        }

        if (PlayerPrefs.GetInt("Soul", 0) > 1000)
        {
            Game.GetSoul(-1000);
            UI_say.Say(Game.Color_Red + "消耗 灵魂×1000");
            Game.Scene_Num = 8;
            Game.Scene_ToNext = true;

        }

        Game.GameReTurn_All();


    }
}

/*
 * A bottom tab button that acts only while Game.Scene_Num is 0. It sets UI_all.Bottom_Tab_ID to
 * its Num, shows a grey message naming the destination, and refreshes the whole interface.
 */
using UnityEngine;

public class UI_Tab_Button : MonoBehaviour
{
    public int Num;
    void OnClick()
    {
        if (Game.Scene_Num == 0)
        {
            // Num 0 and 1 show the same message. A Num outside 0 to 5 keeps the current tab but
            // still triggers the refresh.
            switch (Num)
            {
                case 0:
                    UI_all.Bottom_Tab_ID = 0;
                    UI_say.Say(Game.Color_Grey + "进入主城");
                    break;
                case 1:
                    UI_all.Bottom_Tab_ID = 1;
                    UI_say.Say(Game.Color_Grey + "进入主城");
                    break;
                case 2:
                    UI_all.Bottom_Tab_ID = 2;
                    UI_say.Say(Game.Color_Grey + "进入迎战副本");
                    break;
                case 3:
                    UI_all.Bottom_Tab_ID = 3;
                    UI_say.Say(Game.Color_Grey + "进入远征大陆");
                    break;
                case 4:
                    UI_all.Bottom_Tab_ID = 4;
                    UI_say.Say(Game.Color_Grey + "进入次元竞技场");
                    break;
                case 5:
                    UI_all.Bottom_Tab_ID = 5;
                    UI_say.Say(Game.Color_Grey + "进入世界地图");
                    break;
            }
            Game.GameReTurn_All();
        }
    }
}

/*
 * Drives a pair of Soul-mode toggle buttons told apart by Num: 0 turns Game.Souling on and 1 turns
 * it off. Every 0.2 scaled seconds, or when ReTurn is set, each button plays its TweenPosition
 * forward or in reverse depending on Souling. The two Num values use opposite directions, so one
 * tweens one way while the other tweens back.
 */
using UnityEngine;

public class UI_tab3_map_Pattern_Button : MonoBehaviour {

    public static bool ReTurn = false;
    private float ReTurnCD;

    public int Num;

    void LateUpdate()
    {
        if (ReTurn || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
        {
            ReTurnCD = 0;
            ReTurn = false;

            switch (Num)
            {
                case 0:
                    if (!Game.Souling)
                    {
                        GetComponent<TweenPosition>().PlayForward();
                    }
                    if (Game.Souling)
                    {
                        GetComponent<TweenPosition>().PlayReverse();
                    }
                    break;
                case 1:
                    if (!Game.Souling)
                    {
                        GetComponent<TweenPosition>().PlayReverse();
                    }
                    if (Game.Souling)
                    {
                        GetComponent<TweenPosition>().PlayForward();
                    }
                    break;

            }
        }

    }

    void OnClick()
    {
        switch (Num)
        {
            case 0:
                if (!Game.Souling)
                {

                    // Entering needs at least 10000 "Soul" in PlayerPrefs; with less, only the tip
                    // panel is opened and Souling stays false.
                    if (PlayerPrefs.GetInt("Soul", 0) >= 10000)
                    {
                        Game.Souling = true;
                    }
                    else
                    {
                        UI_all.Panel_3JDK_Tip_on = true;
                        UI_all.Panel_3JDK_Tip_Text = Game.Color_Yellow + "灵魂模式" + Game.Color_Grey +
                        "\n召唤兵种时消耗灵魂" +
                        "\n无等待行动值的限制，且难度和奖励会相应提高" +
                        "\n需要拥有 10000灵魂以上 ";
                    }

                }
                break;
            case 1:
                if(Game.Souling)
                {
                    Game.Souling = false;
                }
                break;
        }
        // Runs on every click, even when neither branch changed Souling.
        Game.GameReTurn_All();

    }
}

/*
 * Fills tab 4's reward and record labels from Game's CY_ values. It refreshes once per scaled
 * second while Bottom_Tab_ID is 4, or immediately when ReTurn is set. Start sets ReTurn, so the
 * first frame with tab 4 active refreshes at once.
 */
using UnityEngine;

public class UI_tab4 : MonoBehaviour {

    public static bool ReTurn = false;
    private float ReTurnCD;

    public UILabel label_view;
    public UILabel label_returnTimer;
    public UISprite icon;
    public UILabel label_icon;

    void Start()
    {
        ReTurn = true;
    }
    private string ReWard_Items;
    private string Rate;
    void LateUpdate()
    {
        if (UI_all.Bottom_Tab_ID == 4)
        {
            if (ReTurn || (ReTurnCD += Time.deltaTime) >= 1 * Time.timeScale)
            {
                ReTurnCD = 0;
                ReTurn = false;

                switch (Game.CY_ItemsID)
                {
                    case 10:
                        // Item 10 is shown in hours: the product is divided by 3600, so a product
                        // of 5400 shows 1.5.
                        ReWard_Items = Game.Color_Yellow + Game.CY_ItemsName + " " + (Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate / 3600f).ToString("0.0") + "小时";
                        break;
                    default:
                        ReWard_Items = Game.Color_Yellow + Game.CY_ItemsName + "×" + Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate;
                        break;
                }


                if (Game.CY_Win + Game.CY_Loser > 0)
                {
                    // When wins and losses sum to zero, the division is skipped and "---" is
                    // shown; 3 wins and 1 loss give 75.0%.
                    Rate = ((float)Game.CY_Win / (float)(Game.CY_Win + Game.CY_Loser) * 100).ToString("0.0") + "%";
                }
                if (Game.CY_Win + Game.CY_Loser <= 0)
                {
                    Rate = "---";
                }


                label_icon.text = Game.CY_ItemsName + "×" + Game.CY_ItemsTemp * Game.CY_ItemsTemp_Rate;

                label_view.text = Game.Color_White + "胜利次数：" + Game.Color_Yellow + Game.CY_Win + Game.Color_White + "  失败次数：" + Game.Color_Yellow + Game.CY_Loser + Game.Color_White + "  胜率：" + Game.Color_Yellow + Rate;




                // Minutes and seconds are each clamped to 0–59, so 125 seconds shows 02:05, while
                // an hour or more caps the minutes at 59.
                label_returnTimer.text = Game.Color_White + "当前奖励：" + ReWard_Items + Game.Color_White + "  " +
                          "刷新时间：" + Game.Color_Red + ((int)Mathf.Clamp(Game.CY_ReTurn_Timer / 60, 0, 59)).ToString("00") + ":" + ((int)Mathf.Clamp(Game.CY_ReTurn_Timer % 60, 0, 59)).ToString("00");

            }
        }
    }
}

/*
 * Greys out or enables a map's fire button and, on a valid click, spends one Game.YZ_Tili and
 * requests scene 9. LateUpdate caches the result in Can_Fire every 0.2 scaled seconds, or at once
 * when any code sets the static ReTurn. OnClick only reads that cache.
 */
using UnityEngine;

public class UI_tab3_map_Fire_Button : MonoBehaviour {

    public static bool ReTurn = false;
    private float ReTurnCD;
    private bool Can_Fire = false;

    public UILabel label_text;



    void LateUpdate()
    {
        if (ReTurn || (ReTurnCD += Time.deltaTime) >= 0.2f * Time.timeScale)
        {
            ReTurnCD = 0;
            ReTurn = false;

            if (UI_tab3.Map_Num > 1)
            {
                // Map 1 is always open; map N needs a nonzero key for map N-1, e.g. Map_Num 3
                // reads "Country_Conquer_2".
                if (PlayerPrefs.GetInt("Country_Conquer_" + (UI_tab3.Map_Num - 1).ToString(), 0) == 0)
                {
                    Can_Fire = false;
                }
                else
                {
                    Can_Fire = true;
                }
            }
            else
            {
                GetComponent<UIButton>().isEnabled = true;
                label_text.color = new Color(1, 1, 1);
                Can_Fire = true;
            }


            // Applied after the unlock test, so zero YZ_Tili disables any map.
            if (Game.YZ_Tili <= 0)
            {
                Can_Fire = false;
            }

            if (Can_Fire)
            {
                GetComponent<UIButton>().isEnabled = true;
                label_text.color = new Color(1, 1, 1);
            }

            if (!Can_Fire)
            {
                GetComponent<UIButton>().isEnabled = false;
                label_text.color = new Color(0.4f, 0.4f, 0.4f);
            }

        }
    }

    void OnClick()
    {
        if (Can_Fire)
        {
            Game.YZ_Tili--;
            Game.Scene_Num = 9;
            Game.Scene_ToNext = true;
            Game.GameReTurn_All();
        }
    }
}

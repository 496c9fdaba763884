/*
 * Clicking opens the world tip panel for country Num, then refreshes all.
 */
using UnityEngine;

public class UI_tab5_Lan_Button : MonoBehaviour {

    public int Num;

    void OnClick()
    {
        UI_all.WorldTip_ID = Num;
        UI_all.Panel_WorldTip_on = true;
        Game.GameReTurn_All();


    }
}

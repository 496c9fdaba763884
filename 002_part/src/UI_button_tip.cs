/*
 * On click, shows this button's Tip text in the shared tip panel, prefixed with the white colour
 * code.
 */
using UnityEngine;

public class UI_button_tip : MonoBehaviour {

    public string Tip = string.Empty;

    void OnClick()
    {
        UI_all.Panel_BRINOVO_Tip_on = true;
        UI_all.Panel_BRINOVO_Tip_Text = Game.Color_White + Tip;
        Game.GameReTurn_All();
    }
}

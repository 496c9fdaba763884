/*
 * A skill button for scene 8 that disables itself while UI_fire_Cy.button_on is set. A click, when
 * both that flag and CY_War.on are clear, stores Num as CY_War.Apc_HitSkill and sets both flags,
 * blocking further clicks until other code clears them.
 */
using UnityEngine;

public class UI_CY_Skill_button : MonoBehaviour
{
    public int Num;

    void LateUpdate()
    {
        if (Game.Scene_Num == 8)
        {
            if (UI_fire_Cy.button_on == true)
            {
                GetComponent<UIButton>().isEnabled = false;
            }
            if (UI_fire_Cy.button_on == false)
            {
                GetComponent<UIButton>().isEnabled = true;
            }
        }
    }

    void OnClick()
    {
        if (UI_fire_Cy.button_on == false && CY_War.on == false)
        {
            switch (Num)
            {
                case 1:
                    CY_War.Apc_HitSkill = 1;
                    break;
                case 2:
                    CY_War.Apc_HitSkill = 2;
                    break;
                case 3:
                    CY_War.Apc_HitSkill = 3;
                    break;
            }
            UI_fire_Cy.button_on = true;
            CY_War.on = true;
        }
    }
}

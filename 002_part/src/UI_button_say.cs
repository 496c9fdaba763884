/*
 * Backs a settings button whose Num picks its role: 1 cycles Time.timeScale, 2 toggles sound and
 * music together, and 4 toggles automatic skill use. OnClick changes the shared state and then
 * calls Game.GameReTurn_All. LateUpdate redraws the label or sprite from that state each frame and
 * clears the on guard.
 */
using UnityEngine;

public class UI_button_say : MonoBehaviour {

    /// <summary>
    /// Role selector; any value other than 1, 2 or 4 makes a click do nothing except call
    /// Game.GameReTurn_All.
    /// </summary>
    public int Num = 0;
    public UILabel label_text;
    /// <summary>
    /// Guard so only one branch of each chained if sequence runs per click; LateUpdate clears it
    /// before the next click.
    /// </summary>
    private bool on = false;
    public UISprite button_di;

	void LateUpdate () {
        if (on)
        {
            on = false;
        }

        switch (Num)
        {
            case 1: label_text.text = "x" + Time.timeScale; break;
            // Sound setting 1 shows the off sprite and 0 shows the over sprite; any other value
            // leaves the sprite unchanged.
            case 2: if (Game.Set_sound == 1) { button_di.spriteName = "UI_say_button2_off"; } if (Game.Set_sound == 0)
                { button_di.spriteName = "UI_say_button2_over"; } break;
            case 4:
                // Scenes 0, 8 and 9 always show the over sprite, matching OnClick, which refuses
                // to toggle auto battle there.
                if (Game.Scene_Num != 0 && Game.Scene_Num != 8 && Game.Scene_Num != 9)
                {
                    if (UI_fire_User_Skill_button.AutoSkill_on) { button_di.spriteName = "UI_say_button4_off"; }
                    if (!UI_fire_User_Skill_button.AutoSkill_on) { button_di.spriteName = "UI_say_button4_over"; }
                }
                else
                {
                    button_di.spriteName = "UI_say_button4_over";
                }
                break;
            default: break;
        }
    }

    void OnClick()
    {
        switch (Num)
        {
            case 1:
                // The cycle is 1 to 2, then 2 to 3 if Game.Vip_timer is above 0 (otherwise back to
                // 1), then 3 to 1. Without the on guard, 1 would become 2 and the next if would
                // change it again in the same click. Any other scale, such as 0, matches no
                // branch.
                if (Time.timeScale == 1 && !on)
                {
                    on = true; Time.timeScale = 2;
                    UI_say.Say(Game.Color_Orange + "行动加速x2");
                }
                if (Time.timeScale == 2 && !on && Game.Vip_timer <= 0)
                {
                    on = true; Time.timeScale = 1;
                    UI_say.Say(Game.Color_Orange + "行动加速x1" + Game.Color_Grey + " (使用契约可提升至x3)");
                }
                if (Time.timeScale == 2 && !on && Game.Vip_timer > 0)
                {
                    on = true; Time.timeScale = 3;
                    UI_say.Say(Game.Color_Orange + "行动加速x3");
                }
                if (Time.timeScale == 3 && !on)
                {
                    on = true; Time.timeScale = 1;
                    UI_say.Say(Game.Color_Orange + "行动加速x1");
                }
                break;



            case 2:
                // Sets sound and music to the same value and saves both; the on guard stops the
                // second if from flipping them straight back.
                if(Game.Set_sound == 1 && !on)
                {
                    on = true;
                    Game.Set_sound = 0; PlayerPrefs.SetInt("Set_sound", Game.Set_sound);
                    Game.Set_music = 0; PlayerPrefs.SetInt("Set_music", Game.Set_music);
                }
                if (Game.Set_sound == 0 && !on)
                {
                    on = true;
                    Game.Set_sound = 1; PlayerPrefs.SetInt("Set_sound", Game.Set_sound);
                    Game.Set_music = 1; PlayerPrefs.SetInt("Set_music", Game.Set_music);
                }
                break;

            case 4:
                if (Game.Scene_Num != 0 && Game.Scene_Num != 8 && Game.Scene_Num != 9)
                {
                    // Each branch also fills and raises the shared tip panel, so the message shows
                    // on the next redraw as well as through UI_say.
                    if (UI_fire_User_Skill_button.AutoSkill_on && !on)
                    {
                        on = true;
                        UI_fire_User_Skill_button.AutoSkill_on = false;
                        UI_all.Panel_BRINOVO_Tip_on = true;
                        UI_all.Panel_BRINOVO_Tip_Text = Game.Color_Yellow + "已关闭自动战斗";
                        UI_say.Say(Game.Color_Yellow + "已关闭自动战斗");
                    }
                    if (!UI_fire_User_Skill_button.AutoSkill_on && !on)
                    {
                        on = true;
                        UI_fire_User_Skill_button.AutoSkill_on = true;
                        UI_all.Panel_BRINOVO_Tip_on = true;
                        UI_all.Panel_BRINOVO_Tip_Text = Game.Color_Yellow + "已开启自动战斗\n\n" +Game.Color_Red + "注意1：正殿迎战会消耗灵魂量，请慎用自动战斗\n\n注意2：守护者迎战同样需要消耗魔法值，请注意补充";
                        UI_say.Say(Game.Color_Yellow + "已开启自动战斗\n" + Game.Color_Red + "注意1：正殿迎战会消耗灵魂量，请慎用自动战斗\n注意2：守护者迎战同样需要消耗魔法值，请注意补充");
                    }
                }
                else
                {
                    UI_all.Panel_BRINOVO_Tip_on = true;
                    UI_all.Panel_BRINOVO_Tip_Text = Game.Color_Yellow + "此场景无法使用自动战斗";
                    UI_say.Say(Game.Color_Yellow + "此场景无法使用自动战斗");
                }
                break;




            default: break;
        }
        // Runs after every case, including clicks that changed nothing.
        Game.GameReTurn_All();
    }
}

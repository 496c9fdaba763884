/*
 * Shows one country's name and remaining hero count on tab 5, with Num selecting the "Country_*_"
 * PlayerPrefs keys. ReTurnCD starts at 1, so at normal time scale the first frame on tab 5
 * refreshes immediately.
 */
using UnityEngine;

public class UI_tab5_Lan : MonoBehaviour {

    public static bool ReTurn = false;
    private float ReTurnCD = 1;
    public int Num;

    public UISprite icon;
    public UILabel label_name;
    public UILabel label_hero;


    void LateUpdate()
    {
        if (UI_all.Bottom_Tab_ID == 5)
        {
            if (ReTurn || (ReTurnCD += Time.deltaTime) >= 1 * Time.timeScale)
            {
                ReTurnCD = 0;
                ReTurn = false;


                if (PlayerPrefs.GetInt("Country_Relife_" + Num, 0) <= 0)
                {
                    label_name.text = PlayerPrefs.GetString("Country_Name_" + Num, string.Empty);
                }
                if (PlayerPrefs.GetInt("Country_Relife_" + Num, 0) > 0)
                {
                    // A positive "Country_Relife_" count prefixes the name with its level; a value
                    // of 2 gives "Lv.2 ".
                    label_name.text = Game.Color_Yellow + "Lv." + PlayerPrefs.GetInt("Country_Relife_" + Num, 0) + " " + Game.Color_White + PlayerPrefs.GetString("Country_Name_" + Num, string.Empty);
                }

                // If "Country_Hero_" was never saved, the country's HeroMax value is used instead,
                // so an untouched country shows its full count. Zero or below shows the conquered
                // text.
                if (PlayerPrefs.GetInt("Country_Hero_" + Num, PlayerPrefs.GetInt("Country_HeroMax_" + Num, 0)) > 0)
                {
                    label_hero.text = Game.Color_Grey + "剩余 " + Game.Color_Yellow + PlayerPrefs.GetInt("Country_Hero_" + Num, PlayerPrefs.GetInt("Country_HeroMax_" + Num, 0)) + Game.Color_Grey + " 勇者";
                }
                if (PlayerPrefs.GetInt("Country_Hero_" + Num, PlayerPrefs.GetInt("Country_HeroMax_" + Num, 0)) <= 0)
                {
                    label_hero.text = Game.Color_Yellow + "已征服";
                }


            }
        }
    }
}

/*
 * Drives one artifact row in the artifact panel. Start hands this row's ID and Name to its
 * level-up and super-level-up buttons and blanks the labels. Each LateUpdate first checks that the
 * panel is open and the row belongs to the current tab; if not, it clears the row's flag in
 * Game_Artifact.Open_on and destroys itself. It then reloads the artifact's saved level, tier,
 * name and value from PlayerPrefs under keys built from Name. Finally it recolours the name by
 * tier and picks the icon and tip text from the block of ten that ID falls in.
 */
using UnityEngine;

public class UI_dk_Artifact_lan : MonoBehaviour
{
    /// <summary>
    /// Also indexes Game_Artifact.Open_on and picks the tab: IDs 1–10 go to tab 1, 11–20 to tab 2,
    /// and so on.
    /// </summary>
    public int ID;
    /// <summary>
    /// Used as the prefix for every PlayerPrefs key read here, such as Name + "_lv".
    /// </summary>
    public string Name;
    public UISprite Icon;
    public UILabel Label_name;
    public UILabel Label_tip;
    public UIButton Button_LvUp;
    public UIButton Button_SlvUp;

    private int TagLv;
    private int TagSlv;
    private string TagName;
    private string TagIconName;
    private string TagTip;
    private float TagValue;

    void Start()
    {
        // Both buttons get the same ID and Name, so the button components can act on this same
        // artifact.
        Button_LvUp.GetComponent<UI_dk_Artifact_lan_button>().ID = ID;
        Button_LvUp.GetComponent<UI_dk_Artifact_lan_button>().Name = Name;
        Button_SlvUp.GetComponent<UI_dk_Artifact_lan_button>().ID = ID;
        Button_SlvUp.GetComponent<UI_dk_Artifact_lan_button>().Name = Name;

        // The labels stay blank until the first LateUpdate fills them.
        Icon.spriteName = string.Empty;
        Label_name.text = string.Empty;
        Label_tip.text = string.Empty;
    }

    void LateUpdate()
    {
        // ID is mapped to its tab by truncating (ID - 1) / 10 and adding one. For example, ID 20
        // gives 1.9, then 1, then tab 2, and ID 21 gives tab 3. Truncation toward zero also puts
        // ID 0 on tab 1.
        if (!UI_all.Panel_Artifact_on || (int)((ID - 1) / 10f) + 1 != Game_Artifact.Tab_num)
        {
            // Removing one character at index ID and inserting "0" there sets that slot to '0' and
            // keeps the string length. Open_on must be longer than ID for this to work.
            Game_Artifact.Open_on = Game_Artifact.Open_on.Remove(ID, 1);
            Game_Artifact.Open_on = Game_Artifact.Open_on.Insert(ID, "0");

            // Destroy only takes effect after the current frame, so the rest of this method still
            // runs once more.
            Destroy(this.gameObject);
        }

        // These values are read again every frame, so changes saved by the buttons show up on the
        // next frame. Missing keys fall back to 0 or empty.
        TagLv = PlayerPrefs.GetInt(Name + "_lv", 0);
        TagSlv = PlayerPrefs.GetInt(Name + "_slv", 0);
        TagName = PlayerPrefs.GetString(Name + "_name", string.Empty);
        TagValue = PlayerPrefs.GetFloat(Name + "_Value", 0);
        
        // Tiers 0 to 3 pick the colour of the name. Any other tier leaves Label_name unchanged.
        switch (TagSlv)
        {
            case 0:
                Label_name.text = Game.Color_White + "Lv." + TagLv + " " + TagName;
                break;

            case 1:
                Label_name.text = Game.Color_Yellow + "Lv." + TagLv + " " + TagName;
                break;

            case 2:
                Label_name.text = Game.Color_Orange + "Lv." + TagLv + " " + TagName;
                break;

            case 3:
                Label_name.text = Game.Color_Red + "Lv." + TagLv + " " + TagName;
                break;
        }

        //提升{黄色}6.0% {灰色}所有物理攻击力加成
        if (ID <= 10)
        {
            // The ranges are disjoint, so at most one branch runs. An ID outside 1–180 keeps the
            // previous icon and tip. Percentage rows show TagValue × 100 with one decimal place.
            Icon.spriteName = "Icon_Artifact_all";
            Label_tip.text = Game.Color_Grey + "提升" + Game.Color_Yellow + (TagValue * 100).ToString("0.0") + "% " + Game.Color_Grey + "所有神器属性加成";
        }
        if (ID > 10 && ID <= 20)
        {
            Icon.spriteName = "Icon_Artifact_hp";
            Label_tip.text = Game.Color_Grey + "提升" + Game.Color_Yellow + (TagValue * 100).ToString("0.0") + "% " + Game.Color_Grey + "所有生命值加成";
        }
        if (ID > 20 && ID <= 30)
        {
            Icon.spriteName = "Icon_Artifact_hpup";
            // Flat-amount rows show TagValue rounded to a whole number with no percent sign. For
            // example, 152.6 shows as 153.
            Label_tip.text = Game.Color_Grey + "增加" + Game.Color_Yellow + TagValue.ToString("0") + Game.Color_Grey + "所有生命值";
        }
        if (ID > 30 && ID <= 40)
        {
            Icon.spriteName = "Icon_Artifact_mp";
            Label_tip.text = Game.Color_Grey + "提升" + Game.Color_Yellow + (TagValue * 100).ToString("0.0") + "% " + Game.Color_Grey + "所有魔法值加成";
        }
        if (ID > 40 && ID <= 50)
        {
            Icon.spriteName = "Icon_Artifact_mpup";
            Label_tip.text = Game.Color_Grey + "增加" + Game.Color_Yellow + TagValue.ToString("0") + Game.Color_Grey + "所有魔法值";
        }
        if (ID > 50 && ID <= 60)
        {
            Icon.spriteName = "Icon_Artifact_atk";
            Label_tip.text = Game.Color_Grey + "提升" + Game.Color_Yellow + (TagValue * 100).ToString("0.0") + "% " + Game.Color_Grey + "所有物理攻击力加成";
        }
        if (ID > 60 && ID <= 70)
        {
            Icon.spriteName = "Icon_Artifact_atkup";
            Label_tip.text = Game.Color_Grey + "增加" + Game.Color_Yellow + TagValue.ToString("0") + Game.Color_Grey + "所有物理攻击力";
        }
        if (ID > 70 && ID <= 80)
        {
            Icon.spriteName = "Icon_Artifact_matk";
            Label_tip.text = Game.Color_Grey + "提升" + Game.Color_Yellow + (TagValue * 100).ToString("0.0") + "% " + Game.Color_Grey + "所有魔法攻击力加成";
        }
        if (ID > 80 && ID <= 90)
        {
            Icon.spriteName = "Icon_Artifact_matkup";
            Label_tip.text = Game.Color_Grey + "增加" + Game.Color_Yellow + TagValue.ToString("0") + Game.Color_Grey + "所有魔法攻击力";
        }
        if (ID > 90 && ID <= 100)
        {
            Icon.spriteName = "Icon_Artifact_def";
            Label_tip.text = Game.Color_Grey + "提升" + Game.Color_Yellow + (TagValue * 100).ToString("0.0") + "% " + Game.Color_Grey + "所有物理防御力加成";
        }
        if (ID > 100 && ID <= 110)
        {
            Icon.spriteName = "Icon_Artifact_defup";
            Label_tip.text = Game.Color_Grey + "增加" + Game.Color_Yellow + TagValue.ToString("0") + Game.Color_Grey + "所有物理防御力";
        }
        if (ID > 110 && ID <= 120)
        {
            Icon.spriteName = "Icon_Artifact_mdef";
            Label_tip.text = Game.Color_Grey + "提升" + Game.Color_Yellow + (TagValue * 100).ToString("0.0") + "% " + Game.Color_Grey + "所有魔法防御力加成";
        }
        if (ID > 120 && ID <= 130)
        {
            Icon.spriteName = "Icon_Artifact_mdefup";
            Label_tip.text = Game.Color_Grey + "增加" + Game.Color_Yellow + TagValue.ToString("0") + Game.Color_Grey + "所有魔法防御力";
        }
        if (ID > 130 && ID <= 140)
        {
            Icon.spriteName = "Icon_Artifact_npcatkdown";
            // The rows from ID 131 up use purple instead of yellow for the number and the word 削减
            // (reduce).
            Label_tip.text = Game.Color_Grey + "削减" + Game.Color_Purple + TagValue.ToString("0") + Game.Color_Grey + "所有勇者物理攻击力";
        }
        if (ID > 140 && ID <= 150)
        {
            Icon.spriteName = "Icon_Artifact_npcmatkdown";
            Label_tip.text = Game.Color_Grey + "削减" + Game.Color_Purple + TagValue.ToString("0") + Game.Color_Grey + "所有勇者魔法攻击力";
        }
        if (ID > 150 && ID <= 160)
        {
            Icon.spriteName = "Icon_Artifact_npcdefdown";
            Label_tip.text = Game.Color_Grey + "削减" + Game.Color_Purple + TagValue.ToString("0") + Game.Color_Grey + "所有勇者物理防御力";
        }
        if (ID > 160 && ID <= 170)
        {
            Icon.spriteName = "Icon_Artifact_npcmdefdown";
            Label_tip.text = Game.Color_Grey + "削减" + Game.Color_Purple + TagValue.ToString("0") + Game.Color_Grey + "所有勇者魔法防御力";
        }
        if (ID > 170 && ID <= 180)
        {
            Icon.spriteName = "Icon_Artifact_npchpdown";
            Label_tip.text = Game.Color_Grey + "削减" + Game.Color_Purple + TagValue.ToString("0") + Game.Color_Grey + "所有勇者生命值";
        }
    }
}

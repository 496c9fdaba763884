/*
 * Drives the main screen's panels from static flags that any script can set without a reference to
 * this component. Open_UI and Close_UI only flip those flags by numeric ID. Nothing on screen
 * changes until LateUpdate sees ReTurn set; it then clears ReTurn, redraws the bottom bar for
 * Game.Scene_Num, and shows or hides every flagged panel in one pass. The Gold and Soul labels and
 * the one-shot spawn flags are handled every frame, outside that redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_all : MonoBehaviour {

    /// <summary>
    /// Parent bar shown only when Game.Scene_Num is 0; its five sub-panels below are switched by
    /// Bottom_Tab_ID.
    /// </summary>
    public UIPanel Panel_Bottom_Tab;
    /// <summary>
    /// Static so other scripts can pick the tab, but the new tab only appears on the next redraw;
    /// values outside 1 to 5 leave the sub-panels as they were.
    /// </summary>
    public static int Bottom_Tab_ID = 1;//1:战斗领域 2：生产领域 3：军团领域 4：守护领域 5：输出推广领域
    public UIPanel Panel_Bottom_Tab_1;
	public UIPanel Panel_Bottom_Tab_2;
	public UIPanel Panel_Bottom_Tab_3;
	public UIPanel Panel_Bottom_Tab_4;
    public UIPanel Panel_Bottom_Tab_5;

    /// <summary>
    /// Reset in Start but never read in this class.
    /// </summary>
    public static int Main_ViewTag_ID = 0;
    public UIPanel Panel_Bottom_Fire;
    public UIPanel Panel_Bottom_CY;
    public UIPanel Panel_Bottom_War;

    public UILabel label_Gold;
    public UILabel label_Soul;

    /// <summary>
    /// One-shot request: LateUpdate clears it and spawns one copy of ToNext_obj on the same frame,
    /// whether or not ReTurn is set.
    /// </summary>
    public static bool Scene_ToNext = false;
    public GameObject ToNext_obj;

    /// <summary>
    /// Hidden at the start of every redraw; only Panel_View_User_on turns it back on, and several
    /// later panel blocks can hide it again in the same pass.
    /// </summary>
    public GameObject Camera_View_obj;

    /// <summary>
    /// Redraw request: LateUpdate applies the panel flags only on a frame where this is true, then
    /// clears it, so flag changes made without raising it stay invisible.
    /// </summary>
    public static bool ReTurn = false;

    //========================
    //视图主面板
    public UIPanel Panel_View;
    /// <summary>
    /// Each *_on flag pairs with the panel declared above it: on the next redraw, true activates
    /// the panel and plays its TweenScale forward, and false deactivates it and plays the tween in
    /// reverse.
    /// </summary>
    public static bool Panel_View_on = false;
    public UIPanel Panel_View_User;
    public static bool Panel_View_User_on = false;
    public static int View_User_ID = 0;
    //战士技能面板
    public UIPanel Panel_Set;
    public static bool Panel_Set_on = false;
    //军团面板
    public UIPanel Panel_Legion;
    public static bool Panel_Legion_on = false;
    //军团领取面板
    public UIPanel Panel_LegionLvUp;
    public static bool Panel_LegionLvUp_on = false;
    public static int LegionLvUp_ID = 0;
    //世界提示面板
    public UIPanel Panel_WorldTip;
    public static bool Panel_WorldTip_on = false;
    /// <summary>
    /// Not read or reset in this class.
    /// </summary>
    public static int WorldTip_ID = 0;//1点击迎战
    public UIPanel Panel_WorldTipRelife;
    public static bool Panel_WorldTipRelife_on = false;
    //神器面板
    public UIPanel Panel_Artifact;
    public static bool Panel_Artifact_on = false;
    //道具购买面板
    public UIPanel Panel_BuyItems;
    public static bool Panel_BuyItems_on = false;
    //道具使用面板
    public UIPanel Panel_UseItems;
    public static bool Panel_UseItems_on = false;
    //自体提升面板
    public UIPanel Panel_UserButton;
    public static bool Panel_UserButton_on = false;
    //战士研究面板
    public UIPanel Panel_Study;
    public static bool Panel_Study_on = false;
    //广告收益面板
    public UIPanel Panel_Ads;
    public static bool Panel_Ads_on = false;
    //角色起名
    public UIPanel Panel_ReNameWarrior;
    public static bool Panel_ReNameWarrior_on = false;
    //========================
    //培养装置
    public UIPanel Panel_WorldTree;
    public static bool Panel_WorldTree_on = false;
    public UILabel label_WorldTreeTip;
    public UIScrollBar Bar_WorldTreeLv;
    /// <summary>
    /// Refilled from PlayerPrefs on each redraw while the panel flag is on, clamped to the range 0
    /// to 1000.
    /// </summary>
    private int WorldTree_Exp;
    /// <summary>
    /// Progress as a fraction of 1000 for Bar_WorldTreeLv; for example, 250 gives 0.25.
    /// </summary>
    private float WorldTree_BarValue = 0;
    //========================
    //提示面板
    public UIPanel Panel_BRINOVO_Tip;
    public UILabel Label_BRINOVO_Tip_Text;
    public static bool Panel_BRINOVO_Tip_on = false;
    /// <summary>
    /// Holds the text copied into Label_BRINOVO_Tip_Text on each redraw while the tip flag is on.
    /// Set this before raising ReTurn, or the label shows the old text.
    /// </summary>
    public static string Panel_BRINOVO_Tip_Text = string.Empty;
    /// <summary>
    /// Alias of Panel_BRINOVO_Tip_on; reading or writing either name touches the same flag.
    /// </summary>
    public static bool Panel_3JDK_Tip_on { get { return Panel_BRINOVO_Tip_on; } set { Panel_BRINOVO_Tip_on = value; } }
    /// <summary>
    /// Alias of Panel_BRINOVO_Tip_Text; both names share one stored string.
    /// </summary>
    public static string Panel_3JDK_Tip_Text { get { return Panel_BRINOVO_Tip_Text; } set { Panel_BRINOVO_Tip_Text = value; } }

    public UIPanel Panel_BRINOVO_Exit;
    public static bool Panel_BRINOVO_Exit_on = false;

    /// <summary>
    /// One-shot: LateUpdate clears it and spawns one Say_right_obj at this object's position on the
    /// same frame, independent of ReTurn.
    /// </summary>
    public static bool Say_right_on = false;
    public GameObject Say_right_obj;

    /// <summary>
    /// Same one-shot pattern as Say_right_on, spawning Say_error_obj.
    /// </summary>
    public static bool Say_error_on = false;
    public GameObject Say_error_obj;

    //========================
    //主界面说明
    public static bool Say_lvup_on = false;
    public GameObject Say_lvup_obj;
    public static bool Say_zblvup_on = false;
    public GameObject Say_zblvup_obj;

    /// <summary>
    /// Resets shared statics when the component starts, because static fields keep their values
    /// across scene loads. Only these flags are reset; the other panel flags, Scene_ToNext, ReTurn
    /// and the Say flags keep whatever values they had before.
    /// </summary>
    void Start()
    {
        Bottom_Tab_ID = 1;
        Main_ViewTag_ID = 0;
        View_User_ID = 0;
        Panel_View_on = false;
        Panel_View_User_on = false;
        Panel_Set_on = false;
        Panel_BRINOVO_Tip_on = false;
        Panel_BRINOVO_Exit_on = false;
        Panel_Legion_on = false;
        Panel_UserButton_on = false;
    }

    /// <summary>
    /// Maps a numeric panel ID to its flag and sets it to true; unknown IDs fall to default and are
    /// ignored. The panel appears only on the next redraw after ReTurn is raised, and opening a
    /// panel that is already open changes nothing.
    /// </summary>
    public static void Open_UI(int Panel_ID)
    {
        switch (Panel_ID)
        {
            case 1: Panel_View_on = true; break;//API应对方法
            // ID 2 also clears Panel_View_on, so the user view replaces the main view rather than
            // stacking on top of it.
            case 2: Panel_View_User_on = true; Panel_View_on = false; break;//API应对方法
            case 3: Panel_UserButton_on = true; break;//API应对方法


            case 10: Panel_Set_on = true; break;//API应对方法
            case 11: Panel_Legion_on = true; break;//API应对方法
            case 12: Panel_Artifact_on = true; break;//API应对方法
            case 13: Panel_LegionLvUp_on = true; break;//API应对方法

            case 14: Panel_WorldTip_on = true; break;//API应对方法
            case 15: Panel_WorldTipRelife_on = true; break;//API应对方法
            case 16: Panel_Study_on = true; break;//API应对方法
            case 17: Panel_Ads_on = true; break;//API应对方法
            case 18: Panel_WorldTree_on = true; break;//API应对方法

            case 51: Panel_BuyItems_on = true; break;//API应对方法
            case 52: Panel_UseItems_on = true; break;//API应对方法

            case 53: Panel_ReNameWarrior_on = true;break;//API应对方法



            // ID 9999 reaches the exit panel and 10000 the tip panel; for the tip, set
            // Panel_BRINOVO_Tip_Text first, because the label is filled from it during the redraw.
            case 9999: Panel_BRINOVO_Exit_on = true; break;//API应对方法
            case 10000: Panel_BRINOVO_Tip_on = true; break;//API应对方法
            

            default: break;
        }
    }

    /// <summary>
    /// Mirror of Open_UI with the same IDs; closing ID 2 does not reopen Panel_View, so the caller
    /// must open ID 1 if it wants the main view back.
    /// </summary>
    public static void Close_UI(int Panel_ID)//令界面消失API应对方法
    {
        switch (Panel_ID)
        {
            case 1: Panel_View_on = false; break;//API应对方法
            case 2: Panel_View_User_on = false; break;//API应对方法
            case 3: Panel_UserButton_on = false; break;//API应对方法


            case 10: Panel_Set_on = false; break;//API应对方法
            case 11: Panel_Legion_on = false; break;//API应对方法
            case 12: Panel_Artifact_on = false; break;//API应对方法
            case 13: Panel_LegionLvUp_on = false; break;//API应对方法

            case 14: Panel_WorldTip_on = false; break;//API应对方法
            case 15: Panel_WorldTipRelife_on = false; break;//API应对方法
            case 16: Panel_Study_on = false; break;//API应对方法
            case 17: Panel_Ads_on = false; break;//API应对方法
            case 18: Panel_WorldTree_on = false; break;//API应对方法

            case 51: Panel_BuyItems_on = false; break;//API应对方法
            case 52: Panel_UseItems_on = false; break;//API应对方法

            case 53: Panel_ReNameWarrior_on = false; break;//API应对方法


            case 9999: Panel_BRINOVO_Exit_on = false; break;//API应对方法
            case 10000: Panel_BRINOVO_Tip_on = false; break;//API应对方法


            default: break;
        }
    }

    /// <summary>
    /// Runs after every Update call in the frame, so flags set during this frame's Update calls are
    /// applied on the same frame.
    /// </summary>
    void LateUpdate()
    {
        // Reads the saved values every frame, defaulting to 0, so the labels follow PlayerPrefs
        // writes without any redraw request.
        label_Gold.text = PlayerPrefs.GetInt("Gold", 0).ToString();
        label_Soul.text = PlayerPrefs.GetInt("Soul", 0).ToString();

        if (Scene_ToNext)
        {
            Scene_ToNext = false;
            // The copy keeps the prefab's own position and gets no rotation.
            Instantiate(ToNext_obj, ToNext_obj.transform.position, Quaternion.identity);
        }

        if (ReTurn)
        {
            ReTurn = false;
            // Hidden first; any later block that needs the view camera turns it back on, and the
            // last write in this pass decides its final state.
            Camera_View_obj.SetActive(false);
        
        // Scene 0 shows the tab bar with one of its five tab panels, scenes 1 to 7 all show the
        // Fire bar, 8 shows CY and 9 shows War; any other value leaves all bottom bars as they
        // were.
        switch (Game.Scene_Num)
        {
            case 0:
                Panel_Bottom_Tab.gameObject.SetActive(true);
                Panel_Bottom_Fire.gameObject.SetActive(false);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);

                // Leaves exactly one tab panel active; for example, Bottom_Tab_ID 3 activates
                // Panel_Bottom_Tab_3 and hides panels 1, 2, 4 and 5.
                switch (Bottom_Tab_ID)
                {
                    case 1: Panel_Bottom_Tab_1.gameObject.SetActive(true); Panel_Bottom_Tab_2.gameObject.SetActive(false);
                        Panel_Bottom_Tab_3.gameObject.SetActive(false); Panel_Bottom_Tab_4.gameObject.SetActive(false); Panel_Bottom_Tab_5.gameObject.SetActive(false);
                        break;
                    case 2: Panel_Bottom_Tab_1.gameObject.SetActive(false); Panel_Bottom_Tab_2.gameObject.SetActive(true);
                        Panel_Bottom_Tab_3.gameObject.SetActive(false); Panel_Bottom_Tab_4.gameObject.SetActive(false); Panel_Bottom_Tab_5.gameObject.SetActive(false);
                        break;
                    case 3: Panel_Bottom_Tab_1.gameObject.SetActive(false); Panel_Bottom_Tab_2.gameObject.SetActive(false);
                        Panel_Bottom_Tab_3.gameObject.SetActive(true); Panel_Bottom_Tab_4.gameObject.SetActive(false); Panel_Bottom_Tab_5.gameObject.SetActive(false);
                        break;
                    case 4: Panel_Bottom_Tab_1.gameObject.SetActive(false); Panel_Bottom_Tab_2.gameObject.SetActive(false);
                        Panel_Bottom_Tab_3.gameObject.SetActive(false); Panel_Bottom_Tab_4.gameObject.SetActive(true); Panel_Bottom_Tab_5.gameObject.SetActive(false);
                        break;
                    case 5: Panel_Bottom_Tab_1.gameObject.SetActive(false); Panel_Bottom_Tab_2.gameObject.SetActive(false);
                        Panel_Bottom_Tab_3.gameObject.SetActive(false); Panel_Bottom_Tab_4.gameObject.SetActive(false); Panel_Bottom_Tab_5.gameObject.SetActive(true);
                        break;
                    default: break;
                }
                break;




            // Scenes 1 through 7 share an identical Fire bar layout.
            case 1:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(true);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;
            case 2:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(true);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;
            case 3:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(true);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;
            case 4:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(true);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;
            case 5:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(true);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;
            case 6:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(true);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;
            case 7:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(true);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;


            case 8:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(false);
                Panel_Bottom_CY.gameObject.SetActive(true);
                Panel_Bottom_War.gameObject.SetActive(false);
                break;


            case 9:
                Panel_Bottom_Tab.gameObject.SetActive(false);
                Panel_Bottom_Fire.gameObject.SetActive(false);
                Panel_Bottom_CY.gameObject.SetActive(false);
                Panel_Bottom_War.gameObject.SetActive(true);
                break;


            default: break;
        }
        //======================================
        if (Panel_View_on)
        {
            Panel_View.gameObject.SetActive(true);
            Panel_View.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_View_on)
        {
            Panel_View.gameObject.SetActive(false);
            Panel_View.GetComponent<TweenScale>().PlayReverse();
        }

        if (Panel_View_User_on)
        {
                // This is the only place in the redraw that turns Camera_View_obj back on; a later
                // block for UseItems, UserButton, ReNameWarrior or the tip hides it again when
                // that flag is also true.
                Camera_View_obj.SetActive(true);
            Panel_View_User.gameObject.SetActive(true);
            Panel_View_User.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_View_User_on)
        {
            Panel_View_User.gameObject.SetActive(false);
            Panel_View_User.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_Set_on)
        {
            Panel_Set.gameObject.SetActive(true);
            Panel_Set.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_Set_on)
        {
            Panel_Set.gameObject.SetActive(false);
            Panel_Set.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_Legion_on)
        {
            Panel_Legion.gameObject.SetActive(true);
            Panel_Legion.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_Legion_on)
        {
            Panel_Legion.gameObject.SetActive(false);
            Panel_Legion.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_LegionLvUp_on)
        {
            Panel_LegionLvUp.gameObject.SetActive(true);
            Panel_LegionLvUp.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_LegionLvUp_on)
        {
            Panel_LegionLvUp.gameObject.SetActive(false);
            Panel_LegionLvUp.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_WorldTip_on)
        {
            Panel_WorldTip.gameObject.SetActive(true);
            Panel_WorldTip.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_WorldTip_on)
        {
            Panel_WorldTip.gameObject.SetActive(false);
            Panel_WorldTip.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_WorldTipRelife_on)
        {
            Panel_WorldTipRelife.gameObject.SetActive(true);
            Panel_WorldTipRelife.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_WorldTipRelife_on)
        {
            Panel_WorldTipRelife.gameObject.SetActive(false);
            Panel_WorldTipRelife.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_Artifact_on)
        {
            Panel_Artifact.gameObject.SetActive(true);
            Panel_Artifact.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_Artifact_on)
        {
            Panel_Artifact.gameObject.SetActive(false);
            Panel_Artifact.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_BuyItems_on)
        {
            Panel_BuyItems.gameObject.SetActive(true);
            Panel_BuyItems.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_BuyItems_on)
        {
            Panel_BuyItems.gameObject.SetActive(false);
            Panel_BuyItems.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_UseItems_on)
        {
                Camera_View_obj.SetActive(false);
            
            Panel_UseItems.gameObject.SetActive(true);
            Panel_UseItems.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_UseItems_on)
        {
            Panel_UseItems.gameObject.SetActive(false);
            Panel_UseItems.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_UserButton_on)
        {
            Camera_View_obj.SetActive(false);

            Panel_UserButton.gameObject.SetActive(true);
            Panel_UserButton.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_UserButton_on)
        {
            Panel_UserButton.gameObject.SetActive(false);
            Panel_UserButton.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_ReNameWarrior_on)
        {
            Camera_View_obj.SetActive(false);
            Panel_ReNameWarrior.gameObject.SetActive(true);
            Panel_ReNameWarrior.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_ReNameWarrior_on)
        {
            Panel_ReNameWarrior.gameObject.SetActive(false);
            Panel_ReNameWarrior.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_Study_on)
        {
            Panel_Study.gameObject.SetActive(true);
            Panel_Study.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_Study_on)
        {
            Panel_Study.gameObject.SetActive(false);
            Panel_Study.GetComponent<TweenScale>().PlayReverse();
        }
        if (Panel_Ads_on)
        {
            Panel_Ads.gameObject.SetActive(true);
            Panel_Ads.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_Ads_on)
        {
            Panel_Ads.gameObject.SetActive(false);
            Panel_Ads.GetComponent<TweenScale>().PlayReverse();
        }

        if (Panel_WorldTree_on)
        {
            Panel_WorldTree.gameObject.SetActive(true);
            Panel_WorldTree.GetComponent<TweenScale>().PlayForward();

            // Clamps the saved progress before use. For example, 537 gives a label of 53.7% and a
            // bar of 0.537, 1500 gives 100.0% and 1.0, and a negative value gives 0.0% and 0.
            WorldTree_Exp = Mathf.Clamp(PlayerPrefs.GetInt("WorldTree_Exp", 0), 0, 1000);
            // Dividing by 10.0f turns the 0 to 1000 scale into a percentage, shown with one
            // decimal place.
            label_WorldTreeTip.text = "培植进度：" + (WorldTree_Exp / 10.0f).ToString("0.0") + "%";
            WorldTree_BarValue = Mathf.Clamp((float)WorldTree_Exp / (float)1000, 0.0f, 1.0f);
            Bar_WorldTreeLv.barSize = WorldTree_BarValue;
        }
        if (!Panel_WorldTree_on)
        {
            Panel_WorldTree.gameObject.SetActive(false);
            Panel_WorldTree.GetComponent<TweenScale>().PlayReverse();
        }

        if (Panel_BRINOVO_Exit_on)
        {
            Panel_BRINOVO_Exit.gameObject.SetActive(true);
            Panel_BRINOVO_Exit.GetComponent<TweenScale>().PlayForward();
        }
        if (!Panel_BRINOVO_Exit_on)
        {
            Panel_BRINOVO_Exit.gameObject.SetActive(false);
            Panel_BRINOVO_Exit.GetComponent<TweenScale>().PlayReverse();
        }

        // Unlike the other panels, the tip panel is toggled without a TweenScale. Its label is
        // copied from Panel_BRINOVO_Tip_Text on each redraw while the flag is on.
        if (Panel_BRINOVO_Tip_on)
        {
                Camera_View_obj.SetActive(false);
            Label_BRINOVO_Tip_Text.text = Panel_BRINOVO_Tip_Text;
            Panel_BRINOVO_Tip.gameObject.SetActive(true);
        }
        if (!Panel_BRINOVO_Tip_on)
        {
            // Clears the label while hidden; the text is rewritten from Panel_BRINOVO_Tip_Text the
            // next time the flag is on.
            Label_BRINOVO_Tip_Text.text = string.Empty;
            Panel_BRINOVO_Tip.gameObject.SetActive(false);
        }

        }

        // These spawn checks run every frame outside the ReTurn block; each flag is cleared before
        // spawning, so one raise gives exactly one copy.
        if (Say_right_on)
        {
            Say_right_on = false;
            Instantiate(Say_right_obj, this.transform.position, Quaternion.identity);
        }
        if (Say_error_on)
        {
            Say_error_on = false;
            Instantiate(Say_error_obj, this.transform.position, Quaternion.identity);
        }
        
        if (Say_lvup_on)
        {
            Say_lvup_on = false;
            Instantiate(Say_lvup_obj, this.transform.position, Quaternion.identity);
        }
        if (Say_zblvup_on)
        {
            Say_zblvup_on = false;
            Instantiate(Say_zblvup_obj, this.transform.position, Quaternion.identity);
        }
    }

}

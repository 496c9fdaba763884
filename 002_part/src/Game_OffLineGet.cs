/*
 * Grants rewards for time spent away from the game, using local clock stamps kept in PlayerPrefs.
 * On the first frame, and when focus returns after at least ten seconds of play, LateUpdate clears
 * the session state, reads the clock and runs Check. Check loads the last saved stamp and turns
 * the gap into up to 300 ticks. LateUpdate then spends one tick per frame, adding soul, world-tree
 * fruit and stamina progress; once the ticks are used up it applies the totals, shifts scene
 * timers and shows a summary panel. Every 60 seconds of play the current stamp is saved, but only
 * if it is later than the stored one.
 */
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using System;
public class Game_OffLineGet : MonoBehaviour
{
    
    public int year;
    public int mouth;
    public int day;
    
    public int hour;
    public int min;
    public int sec;

    public int Save_year;
    public int Save_mouth;
    public int Save_day;

    public int Save_hour;
    public int Save_min;
    public int Save_sec;
    int Timer;
    int SaveTimer;
    /// <summary>
    /// Ticks of offline reward still to be spent; LateUpdate spends one per frame.
    /// </summary>
    int Value;
    /// <summary>
    /// Tick count as Check first set it, kept after Value runs down so the summary text and the
    /// scene timer shift can still use it.
    /// </summary>
    int Value_temp;
    /// <summary>
    /// Upper bound on ticks; at three minutes each, 300 ticks cover 15 hours away.
    /// </summary>
    int Value_Max = 300;

    /// <summary>
    /// Seconds of play since the last periodic save; reset when it reaches 60.
    /// </summary>
    float SaveCD;

    int OffLine_Soul;
    int OffLine_WorldTreeFruit;
    string Tip_Soul;
    string Tip_WorldTreeFruit;
    string Tip_timer;

    /// <summary>
    /// Set once this session's reward is settled, whether granted or found to be none; it stops
    /// both the per-frame ticking and the payout until the next reset.
    /// </summary>
    bool on;
    /// <summary>
    /// Makes Offline_GetDateTime run Check after reading the clock; cleared on use so Check runs
    /// once per reset.
    /// </summary>
    bool ReCheck;
    
    /// <summary>
    /// All-zero now fields serve as "clock not read yet"; they are zero only between the reset in
    /// LateUpdate and this call.
    /// </summary>
    void Offline_GetDateTime()
    {
        

        year = System.DateTime.Now.Year;
        mouth = System.DateTime.Now.Month;
        day = System.DateTime.Now.Day;
        
        hour = System.DateTime.Now.Hour;
        min = System.DateTime.Now.Minute;
        sec = System.DateTime.Now.Second;

        if (ReCheck)
        {
            ReCheck = false;
            Check();
            Debug.Log("获取离线奖励");
        }
    }
    void Save_Timer()
    {

        // Skips writing while the now fields are still cleared.
        if (year != 0 || mouth != 0 || day != 0 || hour != 0 || min != 0 || sec != 0)
        {
            // Rough seconds count with 365-day years and 30-day months, used only to order two
            // stamps.
            SaveTimer_all = Save_year * 31536000L + Save_mouth * 2592000 + Save_day * 24 * 3600 + Save_hour * 3600 + Save_min * 60 + Save_sec;
            NowTimer_all = year * 31536000L + mouth * 2592000 + day * 24 * 3600 + hour * 3600 + min * 60 + sec;

            // Only a later stamp overwrites the stored one, compared against the Save_ fields as
            // Check last loaded them, so a clock set backwards does not pull the stored stamp
            // back.
            if (SaveTimer_all < NowTimer_all)
            {
                PlayerPrefs.SetInt("Save_year", year);
                PlayerPrefs.SetInt("Save_mouth", mouth);
                PlayerPrefs.SetInt("Save_day", day);

                PlayerPrefs.SetInt("Save_hour", hour);
                PlayerPrefs.SetInt("Save_min", min);
                PlayerPrefs.SetInt("Save_sec", sec);
            }
        }
    }
    /// <summary>
    /// Needs the now fields filled first, which Offline_GetDateTime does before calling it.
    /// </summary>
    void Check()
    {        
        if (year != 0 || mouth != 0 || day != 0 || hour != 0 || min != 0 || sec != 0)
        {
            Debug.Log("修改！");
            // Missing keys read as 0; all six zero means no stamp was ever saved, and then no
            // reward is computed.
            Save_year = PlayerPrefs.GetInt("Save_year", 0);
            Save_mouth = PlayerPrefs.GetInt("Save_mouth", 0);
            Save_day = PlayerPrefs.GetInt("Save_day", 0);

            Save_hour = PlayerPrefs.GetInt("Save_hour", 0);
            Save_min = PlayerPrefs.GetInt("Save_min", 0);
            Save_sec = PlayerPrefs.GetInt("Save_sec", 0);
            
            if (Save_year != 0 || Save_mouth != 0 || Save_day != 0 || Save_hour != 0 || Save_min != 0 || Save_sec != 0)
            {
                // Built from the full date, hour and minute; seconds are left out of this gap.
                TimeSpan gap = new DateTime(year, mouth, day, hour, min, 0) - new DateTime(Save_year, Save_mouth, Save_day, Save_hour, Save_min, 0);
                
                // One tick per whole 3 minutes away. Example: 90 minutes away is 90 / 3 = 30 ticks.
                // Abs makes the gap positive whichever clock is later.
                Value = (int)(Math.Abs(gap.TotalMinutes) / 3);

                // Example: 20 hours away is 1200 minutes, 400 ticks, clamped to 300.
                Value = Mathf.Clamp(Value, 0, Value_Max);
                Value_temp = Value;
                // Both stamps, appended to whichever summary panel is shown.
                Tip_timer = Game.Color_Grey + "\n\n" + "今次登录时间 " + year.ToString("0000") + "-" + mouth.ToString("00") + "-" + day.ToString("00") + " " + hour.ToString("00") + ":" + min.ToString("00") + ":" + sec.ToString("00") + "\n上次登录时间 " + Save_year.ToString("0000") + "-" + Save_mouth.ToString("00") + "-" + Save_day.ToString("00") + " " + Save_hour.ToString("00") + ":" + Save_min.ToString("00") + ":" + Save_sec.ToString("00");


                SaveTimer_all = Save_year * 31536000L + Save_mouth * 2592000 + Save_day * 24 * 3600 + Save_hour * 3600 + Save_min * 60 + Save_sec;
                NowTimer_all = year * 31536000L + mouth * 2592000 + day * 24 * 3600 + hour * 3600 + min * 60 + sec;
                Debug.Log(SaveTimer_all + "???" + NowTimer_all);
                // Abs above counts a clock set back as time away too; this comparison of rough
                // totals cancels the reward when the saved stamp is not earlier.
                if (SaveTimer_all >= NowTimer_all)
                {
                    Value = 0;
                Debug.Log("修改！");
                }

                // No ticks: settle at once with the no-reward panel and the cap, and set on so
                // LateUpdate skips both its ticking and its payout.
                if (Value <= 0)
                {
                    Value = 0;
                    on = true;
                    UI_all.Panel_3JDK_Tip_on = true;
                    UI_all.Panel_3JDK_Tip_Text = Game.Color_White + "[" + Game.Color_Yellow + Player.Name + Game.Color_White + "]吾王，你回来了" + "\n\n" + Game.Color_White + "这次离开并未获得任何收益\n\n" + Game.Color_Red + "最大可累积的离线收益次数为(" + Value_temp + "/" + Value_Max + ")" + Tip_timer;
                    UI_say.Say(Game.Color_Blue + "[系统] " + Game.Color_White + "这次离开并未获得任何收益");
                    Game.GameReTurn_All();
                    Debug.Log("无收益");
                }
            }
            // When no stamp was loaded, these totals are left from the last computation; on a
            // first run both are still 0, so nothing is written and the first stamp comes from the
            // 60-second save in LateUpdate.
            if (SaveTimer_all < NowTimer_all)
            {
                Save_Timer();
            }
        }
    }
    /// <summary>
    /// Seconds of play since focus was last regained, counted in LateUpdate up to just past 10;
    /// static, so every instance shares it.
    /// </summary>
    public static float OnApplicationFocus_timer;
    long SaveTimer_all;
    long NowTimer_all;
    /// <summary>
    /// Focus regained after at least 10 seconds schedules a full re-check on the next LateUpdate;
    /// quicker focus changes neither trigger it nor reset the count.
    /// </summary>
    private void OnApplicationFocus(bool focusStatus)
    {
        if (OnApplicationFocus_timer >= 10.0f)
        {
            if (focusStatus)
            {
                OnApplicationFocus_timer = 0;
                ReTurn = true;
            }

        }

        Debug.Log("失去焦点" + OnApplicationFocus_timer);
    }
    /// <summary>
    /// Starts true so the first LateUpdate runs the initial check.
    /// </summary>
    bool ReTurn = true;
    private void LateUpdate()
    {       
        // Clears every result of the previous check before re-reading the clock, so a stale tick
        // count or tip text cannot carry into the new summary.
        if (ReTurn)
        {
            year = 0;
            mouth = 0;
            day = 0;
            hour = 0;
            min = 0;
            sec = 0;
            Value = 0;
            Value_temp = 0;
            OffLine_Soul = 0;
            OffLine_WorldTreeFruit = 0;
            Tip_Soul = string.Empty;
            Tip_timer = string.Empty;
            on = false;
            ReTurn = false;
            ReCheck = true;
            Offline_GetDateTime();
            Debug.Log("ReCheck Value_Max" + Value_Max);
        }
        // Refreshes and saves the clock every 60 seconds of play, so the stored stamp trails real
        // time by about a minute at most.
        if ((SaveCD += Time.deltaTime) >= 60)
        {
            SaveCD = 0;
            Offline_GetDateTime();
            Save_Timer();
            Debug.Log("更新时间");
        }
        if (OnApplicationFocus_timer <= 10.0f)
        {

            OnApplicationFocus_timer += Time.deltaTime;
        }
        // Each tick is treated as 60 seconds for the world-tree and stamina timers; soul grows by
        // the current rate once per tick, so 30 ticks add 30 times that rate.
        if (Value > 0 && !on)
        {
            Value -= 1;            
            OffLine_Soul = Mathf.Clamp(OffLine_Soul + UI_tab1.HeroSoul_value, 0, 999999999);

            // WorldTree_Timer defaults to 600 and drops 60 per tick, so from 600 a fruit batch
            // comes every 10 ticks; 30 ticks give three batches.
            if (PlayerPrefs.GetInt("WorldTree_Timer", 600) > 0)
            {
                PlayerPrefs.SetInt("WorldTree_Timer", PlayerPrefs.GetInt("WorldTree_Timer", 600) - 60);
            }
            if (PlayerPrefs.GetInt("WorldTree_Timer", 600) <= 0)
            {
                PlayerPrefs.SetInt("WorldTree_Timer", 600);
                OffLine_WorldTreeFruit = Mathf.Clamp(OffLine_WorldTreeFruit + UI_tab1.WorldTree_value, 0, 999999999);
            }

            // Stamina regenerates only below 3; one point takes 1200 seconds, that is 20 ticks
            // here, and the timer is saved every tick.
            if (Game.YZ_Tili < 3)
            {
                Game.YZ_Tili_timer -= 60;
                PlayerPrefs.SetFloat("YZ_Tili_timer", Game.YZ_Tili_timer);
                if (Game.YZ_Tili_timer <= 0)
                {
                    Game.YZ_Tili_timer = 20f * 60f;
                    Game.YZ_Tili += 1;
                }
            }
            PlayerPrefs.SetInt("YZ_Tili", Game.YZ_Tili);
        }
        // Payout waits until the ticks are spent, a player name exists and no blocking panel is
        // open; it is tested again each frame until those hold.
        if (Value <= 0 && !on && !UI_all.Panel_3JDK_Tip_on && PlayerPrefs.GetString("Player_Name") != string.Empty && !UI_all.Panel_ReNameWarrior_on && !UI_all.Panel_Study_on && !UI_all.Panel_Ads_on)
        {
            // Without a stored stamp there is nothing to settle, and on stays false.
            if (Save_year != 0 || Save_mouth != 0 || Save_day != 0 || Save_hour != 0 || Save_min != 0 || Save_sec != 0)
            {
                on = true;
                // Each scene timer moves by 60 seconds per tick, as above; 30 ticks take 1800 from
                // each.
                Game.Scene_P1_ReTurnTimer -= (Value_temp * 60);
                PlayerPrefs.SetFloat("Scene_P1_ReTurnTimer", Game.Scene_P1_ReTurnTimer);

                Game.Scene_P2_ReTurnTimer -= (Value_temp * 60);
                PlayerPrefs.SetFloat("Scene_P2_ReTurnTimer", Game.Scene_P2_ReTurnTimer);

                Game.Scene_P3_ReTurnTimer -= (Value_temp * 60);
                PlayerPrefs.SetFloat("Scene_P3_ReTurnTimer", Game.Scene_P3_ReTurnTimer);

                Game.Scene_P4_ReTurnTimer -= (Value_temp * 60);
                PlayerPrefs.SetFloat("Scene_P4_ReTurnTimer", Game.Scene_P4_ReTurnTimer);

                Game.Scene_P5_ReTurnTimer -= (Value_temp * 60);
                PlayerPrefs.SetFloat("Scene_P5_ReTurnTimer", Game.Scene_P5_ReTurnTimer);

                Game.Scene_P6_ReTurnTimer -= (Value_temp * 60);
                PlayerPrefs.SetFloat("Scene_P6_ReTurnTimer", Game.Scene_P6_ReTurnTimer);
                // Left untouched once at or below zero.
                if (Game.CY_ReTurn_Timer > 0)
                {
                    Game.CY_ReTurn_Timer -= (Value_temp * 60);
                    PlayerPrefs.SetFloat("CY_ReTurn_Timer", Game.CY_ReTurn_Timer);

                }

                if (OffLine_Soul > 0 || OffLine_WorldTreeFruit > 0)
                {

                    // Totals go straight into the stored Soul and Items_WorldTreeFruit counts,
                    // each clamped to 999999999 first.
                    if (OffLine_Soul > 0)
                    {
                        PlayerPrefs.SetInt("Soul", PlayerPrefs.GetInt("Soul", 0) + Mathf.Clamp(OffLine_Soul, 0, 999999999));
                        Tip_Soul = Game.Color_White + "图腾炼取获得 " + Game.Color_Yellow + OffLine_Soul + Game.Color_White + " 灵魂";
                        UI_say.Say(Game.Color_Blue + "[系统] " + Tip_Soul);
                    }
                    if (OffLine_Soul <= 0)
                    {  Tip_Soul = string.Empty; ; }
                    if (OffLine_WorldTreeFruit > 0)
                    {
                        
                        PlayerPrefs.SetInt("Items_WorldTreeFruit", PlayerPrefs.GetInt("Items_WorldTreeFruit", 0) + Mathf.Clamp(OffLine_WorldTreeFruit, 0, 999999999));
                        Tip_WorldTreeFruit = Game.Color_White + "世界树收成 " + Game.Color_Yellow + OffLine_WorldTreeFruit + Game.Color_White + " 果实";
                        UI_say.Say(Game.Color_Blue + "[系统] " + Tip_WorldTreeFruit);
                    }
                    if (OffLine_WorldTreeFruit <= 0)
                    {  Tip_WorldTreeFruit = string.Empty; }

                    UI_all.Panel_3JDK_Tip_on = true;
                    UI_all.Panel_3JDK_Tip_Text = Game.Color_White + "[" + Game.Color_Yellow + Player.Name + Game.Color_White + "]吾王，你回来了" + "\n\n" + Tip_Soul + "\n" + Tip_WorldTreeFruit + Tip_timer;
                }
                else
                {
                    UI_all.Panel_3JDK_Tip_on = true;

                    UI_all.Panel_3JDK_Tip_Text = Game.Color_White + "[" + Game.Color_Yellow + Player.Name + Game.Color_White + "]吾王，你回来了" + "\n\n" + Game.Color_White + "这次离开并未获得任何收益\n\n" + Game.Color_Red + "最大可累积的离线收益次数为(" + Value_temp + "/" + Value_Max + ")" + Tip_timer;
                    UI_say.Say(Game.Color_Blue + "[系统] " + Game.Color_White + "这次离开并未获得任何收益");

                }
                // Runs after either panel is set up, closing the settlement for this reset.
                Game.GameReTurn_All();
            }
        }
    }
   
  
}

/*
 * Holds the save-backed levels of a base and five skeleton unit types in public static fields, and
 * turns them into derived stats that other code can read. Start loads each level and second level
 * from PlayerPrefs. After that, LateUpdate recomputes every unit's stats about once a second, or
 * at once when ReTurn is set. Each pass then clamps the levels and writes both level sets back to
 * PlayerPrefs.
 */
using UnityEngine;

public class Legion : MonoBehaviour
{
    /// <summary>
    /// Setting this to true makes the next LateUpdate recompute and save at once, without waiting
    /// for the one-second timer; it is cleared after each pass.
    /// </summary>
    public static bool ReTurn;
    public static int Base_Lv,Base_SLv, Base_HpMax;

    /// <summary>
    /// Lv and SLv are inputs that are loaded and saved; HpMax, Atk, Time, Soul and Troops are
    /// outputs that LateUpdate rewrites on each pass.
    /// </summary>
    public static int SkeletonWarrior_Lv, SkeletonWarrior_SLv, SkeletonWarrior_HpMax, SkeletonWarrior_Atk, SkeletonWarrior_Time, SkeletonWarrior_Soul, SkeletonWarrior_Troops;
    public static string SkeletonWarrior_Name="骷髅剑士";

    public static int SkeletonAxeman_Lv, SkeletonAxeman_SLv, SkeletonAxeman_HpMax, SkeletonAxeman_Atk, SkeletonAxeman_Time, SkeletonAxeman_Soul, SkeletonAxeman_Troops;
    public static string SkeletonAxeman_Name = "骷髅斧手";

    public static int SkeletonArcher_Lv, SkeletonArcher_SLv, SkeletonArcher_HpMax, SkeletonArcher_Atk, SkeletonArcher_Time, SkeletonArcher_Soul, SkeletonArcher_Troops;
    public static string SkeletonArcher_Name = "骷髅弓箭手";

    public static int SkeletonGiantSoldier_Lv, SkeletonGiantSoldier_SLv, SkeletonGiantSoldier_HpMax, SkeletonGiantSoldier_Atk, SkeletonGiantSoldier_Time, SkeletonGiantSoldier_Soul, SkeletonGiantSoldier_Troops;
    public static string SkeletonGiantSoldier_Name = "骷髅巨兵";

    public static int SkeletonWarlock_Lv, SkeletonWarlock_SLv, SkeletonWarlock_HpMax, SkeletonWarlock_Atk, SkeletonWarlock_Time, SkeletonWarlock_Soul, SkeletonWarlock_Troops;
    public static string SkeletonWarlock_Name = "死灵法师";

    /// <summary>
    /// Seconds since the last recompute pass; a value of 1 or more triggers a pass.
    /// </summary>
    private float timer = 1;
    private void Start()
    {
        // Raising ReTurn here makes the first LateUpdate fill in every derived stat, so readers
        // never see the zero defaults for long.
        ReTurn = true; timer = 1;

        Base_Lv = PlayerPrefs.GetInt("Base_Lv", 1);
        SkeletonWarrior_Lv = PlayerPrefs.GetInt("SkeletonWarrior_Lv", 1);
        SkeletonAxeman_Lv = PlayerPrefs.GetInt("SkeletonAxeman_Lv", 1);
        SkeletonArcher_Lv = PlayerPrefs.GetInt("SkeletonArcher_Lv", 1);
        SkeletonGiantSoldier_Lv = PlayerPrefs.GetInt("SkeletonGiantSoldier_Lv", 1);
        SkeletonWarlock_Lv = PlayerPrefs.GetInt("SkeletonWarlock_Lv", 1);

        // Second levels default to 0, which gives a stat multiplier of 1.
        Base_SLv = PlayerPrefs.GetInt("Base_SLv", 0);
        SkeletonWarrior_SLv = PlayerPrefs.GetInt("SkeletonWarrior_SLv", 0);
        SkeletonAxeman_SLv = PlayerPrefs.GetInt("SkeletonAxeman_SLv", 0);
        SkeletonArcher_SLv = PlayerPrefs.GetInt("SkeletonArcher_SLv", 0);
        SkeletonGiantSoldier_SLv = PlayerPrefs.GetInt("SkeletonGiantSoldier_SLv", 0);
        SkeletonWarlock_SLv = PlayerPrefs.GetInt("SkeletonWarlock_SLv", 0);
    }

    private void LateUpdate()
    {
        // The timer is always advanced before ReTurn is checked, because the addition is the left
        // operand of the ||.
        if ((timer += Time.deltaTime) >= 1 || ReTurn)
        {
            timer = 0;
            ReTurn = false;

            // Each stat is (base + per-level × Lv) × (1 + SLv / 2), truncated to int; Base at Lv
            // 1, SLv 0 gives 2400.
            Base_HpMax = (int)((2000 + 400 * Base_Lv) * (1 + Base_SLv / 2f));

            // Worked example: a warrior at Lv 1, SLv 0 gets HpMax 120 and Atk 16; at SLv 1 the
            // ×1.5 factor gives 180 and 24.
            SkeletonWarrior_HpMax = (int)((100 + 20 * SkeletonWarrior_Lv) * (1 + SkeletonWarrior_SLv / 2f));
            SkeletonWarrior_Atk = (int)((12 + 4 * SkeletonWarrior_Lv) * (1 + SkeletonWarrior_SLv / 2f));
            SkeletonWarrior_Time = 6;
            // Soul rises linearly with SLv: 5 at SLv 0, 10 at SLv 1.
            SkeletonWarrior_Soul = 5 * (1 + SkeletonWarrior_SLv);
            // Troops is HpMax / 10 + Atk / 2, truncated; a warrior at Lv 1, SLv 0 gets (int)(12 +
            // 8) = 20.
            SkeletonWarrior_Troops = (int)(SkeletonWarrior_HpMax / 10f + SkeletonWarrior_Atk / 2f);

            SkeletonAxeman_HpMax = (int)((130 + 38 * SkeletonAxeman_Lv) * (1 + SkeletonAxeman_SLv / 2f));
            SkeletonAxeman_Atk = (int)((13 + 7 * SkeletonAxeman_Lv) * (1 + SkeletonAxeman_SLv / 2f));
            SkeletonAxeman_Time = 9;
            SkeletonAxeman_Soul = 8 * (1 + SkeletonAxeman_SLv);
            SkeletonAxeman_Troops = (int)(SkeletonAxeman_HpMax / 10f + SkeletonAxeman_Atk / 2f);

            SkeletonArcher_HpMax = (int)((80 + 16 * SkeletonArcher_Lv) * (1 + SkeletonArcher_SLv / 2f));
            SkeletonArcher_Atk = (int)((12 + 5 * SkeletonArcher_Lv) * (1 + SkeletonArcher_SLv / 2f));
            SkeletonArcher_Time = 20;
            SkeletonArcher_Soul = 15 * (1 + SkeletonArcher_SLv);
            SkeletonArcher_Troops = (int)(SkeletonArcher_HpMax / 10f + SkeletonArcher_Atk / 2f);

            SkeletonGiantSoldier_HpMax = (int)((700 + 152 * SkeletonGiantSoldier_Lv) * (1 + SkeletonGiantSoldier_SLv / 2f));
            SkeletonGiantSoldier_Atk = (int)((40 + 24 * SkeletonGiantSoldier_Lv) * (1 + SkeletonGiantSoldier_SLv / 2f));
            SkeletonGiantSoldier_Time = 45;
            SkeletonGiantSoldier_Soul = 30 * (1 + SkeletonGiantSoldier_SLv);
            SkeletonGiantSoldier_Troops = (int)(SkeletonGiantSoldier_HpMax / 10f + SkeletonGiantSoldier_Atk / 2f);

            SkeletonWarlock_HpMax = (int)((110 + 35 * SkeletonWarlock_Lv) * (1 + SkeletonWarlock_SLv / 2f));
            SkeletonWarlock_Atk = (int)((18 + 9 * SkeletonWarlock_Lv) * (1 + SkeletonWarlock_SLv / 2f));
            SkeletonWarlock_Time = 60;
            SkeletonWarlock_Soul = 42 * (1 + SkeletonWarlock_SLv);
            SkeletonWarlock_Troops = (int)(SkeletonWarlock_HpMax / 10f + SkeletonWarlock_Atk / 2f);
        
            // The clamp runs after the stats above, so an out-of-range level is used as-is for one
            // pass and the clamped value from the next pass on.
            Base_Lv = Mathf.Clamp(Base_Lv, 1, 100);
            SkeletonWarrior_Lv = Mathf.Clamp(SkeletonWarrior_Lv, 1, 100);
            SkeletonAxeman_Lv = Mathf.Clamp(SkeletonAxeman_Lv, 1, 100);
            SkeletonArcher_Lv = Mathf.Clamp(SkeletonArcher_Lv, 1, 100);
            SkeletonGiantSoldier_Lv = Mathf.Clamp(SkeletonGiantSoldier_Lv, 1, 100);
            SkeletonWarlock_Lv = Mathf.Clamp(SkeletonWarlock_Lv, 1, 100);

            // These keys match the ones read in Start, so the clamped levels are what the next
            // session loads.
            PlayerPrefs.SetInt("Base_Lv", Base_Lv);
            PlayerPrefs.SetInt("SkeletonWarrior_Lv", SkeletonWarrior_Lv);
            PlayerPrefs.SetInt("SkeletonAxeman_Lv", SkeletonAxeman_Lv);
            PlayerPrefs.SetInt("SkeletonArcher_Lv", SkeletonArcher_Lv);
            PlayerPrefs.SetInt("SkeletonGiantSoldier_Lv", SkeletonGiantSoldier_Lv);
            PlayerPrefs.SetInt("SkeletonWarlock_Lv", SkeletonWarlock_Lv);

            // Second levels are stored exactly as they stand, with no range applied here.
            PlayerPrefs.SetInt("Base_SLv", Base_SLv);
            PlayerPrefs.SetInt("SkeletonWarrior_SLv", SkeletonWarrior_SLv);
            PlayerPrefs.SetInt("SkeletonAxeman_SLv", SkeletonAxeman_SLv);
            PlayerPrefs.SetInt("SkeletonArcher_SLv", SkeletonArcher_SLv);
            PlayerPrefs.SetInt("SkeletonGiantSoldier_SLv", SkeletonGiantSoldier_SLv);
            PlayerPrefs.SetInt("SkeletonWarlock_SLv", SkeletonWarlock_SLv);
        }
    }
}

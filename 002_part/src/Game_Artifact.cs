/*
 * Turns per-slot artifact levels stored in PlayerPrefs into bonus values and drives the artifact
 * panel from Update. When ReTurn is set, one pass reads the _lv and _slv integers of 18 categories
 * with 10 slots each and builds each slot's display name. It then clamps levels to 0..100 and _slv
 * values to 0..3, derives slot values and category totals, sums every level into Rate, and writes
 * names and slot values back to PlayerPrefs. While UI_all.Panel_Artifact_on is true, Tab_num picks
 * a key prefix and summary text each frame, and one slot of that tab is checked for a row. The
 * recompute block runs first in a frame, so the label uses totals from that same frame.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class Game_Artifact : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
		//鍙墽琛屼竴娆?
		if (ReTurn)
		{
			// Clearing the flag at the start makes everything below a one-shot pass that runs
			// again only after ReTurn is set to true, so the roughly one thousand PlayerPrefs
			// reads and writes are not repeated every frame. Code that changes a stored level has
			// to set ReTurn again before the names, slot values, totals and Rate reflect the
			// change.
			ReTurn = false;

			//鍏堝仛Int绗﹀悎鏁伴噺--------------------------------------------
			Tab_num = Mathf.Clamp (Tab_num, 1, 18);

			// Tab_num has just been clamped to 1..18, matching the 18 category blocks below and
			// the 18 cases of the switch further down; a stored 0 becomes 1 and 25 becomes 18. The
			// ten all_ levels are read first, and a key that was never written gives 0 through the
			// default argument, so an unused slot adds nothing to any value or sum.
			all_1_lv = PlayerPrefs.GetInt ("all_1_lv",0);
			all_2_lv = PlayerPrefs.GetInt ("all_2_lv",0);
			all_3_lv = PlayerPrefs.GetInt ("all_3_lv",0);
			all_4_lv = PlayerPrefs.GetInt ("all_4_lv",0);
			all_5_lv = PlayerPrefs.GetInt ("all_5_lv",0);
			all_6_lv = PlayerPrefs.GetInt ("all_6_lv",0);
			all_7_lv = PlayerPrefs.GetInt ("all_7_lv",0);
			all_8_lv = PlayerPrefs.GetInt ("all_8_lv",0);
			all_9_lv = PlayerPrefs.GetInt ("all_9_lv",0);
			all_10_lv = PlayerPrefs.GetInt ("all_10_lv",0);

			// The _slv values of the same ten slots use keys that differ from the level keys only
			// in the added s. Like the levels they default to 0, and a 0 leaves the slot's value
			// multiplier at exactly 1 further down. The names below use them before the clamp to
			// 0..3 runs.
			all_1_slv = PlayerPrefs.GetInt ("all_1_slv",0);
			all_2_slv = PlayerPrefs.GetInt ("all_2_slv",0);
			all_3_slv = PlayerPrefs.GetInt ("all_3_slv",0);
			all_4_slv = PlayerPrefs.GetInt ("all_4_slv",0);
			all_5_slv = PlayerPrefs.GetInt ("all_5_slv",0);
			all_6_slv = PlayerPrefs.GetInt ("all_6_slv",0);
			all_7_slv = PlayerPrefs.GetInt ("all_7_slv",0);
			all_8_slv = PlayerPrefs.GetInt ("all_8_slv",0);
			all_9_slv = PlayerPrefs.GetInt ("all_9_slv",0);
			all_10_slv = PlayerPrefs.GetInt ("all_10_slv",0);

			// A slot name joins three pieces: the string stored under "Artifact_SlvName" plus the
			// slot's _slv number, then the LvName of the slot position, then the TypeName of the
			// category. For all_1_slv = 2 the lookup key is "Artifact_SlvName2". The raw stored
			// number is used here, because the clamp to 0..3 comes further down, after all 180
			// names have been built.
			all_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_1_slv) + LvName1 + TypeName1; 
			// Slot position k always takes LvNamek, and a category always takes one TypeName, so
			// slot 2 of any category shares this middle piece and differs only in the first and
			// last pieces.
			all_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_2_slv) + LvName2 + TypeName1; 
			all_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_3_slv) + LvName3 + TypeName1; 
			all_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_4_slv) + LvName4 + TypeName1; 
			all_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_5_slv) + LvName5 + TypeName1; 
			all_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_6_slv) + LvName6 + TypeName1; 
			all_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_7_slv) + LvName7 + TypeName1; 
			all_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_8_slv) + LvName8 + TypeName1; 
			all_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_9_slv) + LvName9 + TypeName1; 
			// Slot 10 pairs with LvName10. In this first category TypeName1 ends all ten names,
			// and the saves near the end store these strings under "all_1_name" through
			// "all_10_name".
			all_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + all_10_slv) + LvName10 + TypeName1; 

			// The hp_ category repeats the three groups of all_: ten levels, ten _slv values and
			// ten names. Every category from here down keeps this layout with its own key prefix.
			// A new category therefore needs all three groups plus its clamps, values, total, Rate
			// terms, saves and switch case further down.
			hp_1_lv = PlayerPrefs.GetInt ("hp_1_lv",0);
			hp_2_lv = PlayerPrefs.GetInt ("hp_2_lv",0);
			hp_3_lv = PlayerPrefs.GetInt ("hp_3_lv",0);
			hp_4_lv = PlayerPrefs.GetInt ("hp_4_lv",0);
			hp_5_lv = PlayerPrefs.GetInt ("hp_5_lv",0);
			hp_6_lv = PlayerPrefs.GetInt ("hp_6_lv",0);
			hp_7_lv = PlayerPrefs.GetInt ("hp_7_lv",0);
			hp_8_lv = PlayerPrefs.GetInt ("hp_8_lv",0);
			hp_9_lv = PlayerPrefs.GetInt ("hp_9_lv",0);
			hp_10_lv = PlayerPrefs.GetInt ("hp_10_lv",0);

			// A missing hp_ _slv key reads as 0, which gives the slot the plain per-level value
			// with no boost from Slv_Up.
			hp_1_slv = PlayerPrefs.GetInt ("hp_1_slv",0);
			hp_2_slv = PlayerPrefs.GetInt ("hp_2_slv",0);
			hp_3_slv = PlayerPrefs.GetInt ("hp_3_slv",0);
			hp_4_slv = PlayerPrefs.GetInt ("hp_4_slv",0);
			hp_5_slv = PlayerPrefs.GetInt ("hp_5_slv",0);
			hp_6_slv = PlayerPrefs.GetInt ("hp_6_slv",0);
			hp_7_slv = PlayerPrefs.GetInt ("hp_7_slv",0);
			hp_8_slv = PlayerPrefs.GetInt ("hp_8_slv",0);
			hp_9_slv = PlayerPrefs.GetInt ("hp_9_slv",0);
			hp_10_slv = PlayerPrefs.GetInt ("hp_10_slv",0);

			// hp_ names end in TypeName2. The TypeName number follows the category order in this
			// method, from 1 for all_ to 18 for npchpdown_, and that order is also the Tab_num
			// that selects the category in the switch below.
			hp_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_1_slv) + LvName1 + TypeName2; 
			hp_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_2_slv) + LvName2 + TypeName2; 
			hp_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_3_slv) + LvName3 + TypeName2; 
			hp_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_4_slv) + LvName4 + TypeName2; 
			hp_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_5_slv) + LvName5 + TypeName2; 
			hp_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_6_slv) + LvName6 + TypeName2; 
			hp_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_7_slv) + LvName7 + TypeName2; 
			hp_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_8_slv) + LvName8 + TypeName2; 
			hp_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_9_slv) + LvName9 + TypeName2; 
			hp_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + hp_10_slv) + LvName10 + TypeName2; 

			// hpup_ is the third category and Tab_num 3. Its levels later feed a flat per-level
			// amount instead of the fractional rate used by hp_.
			hpup_1_lv = PlayerPrefs.GetInt ("hpup_1_lv",0);
			hpup_2_lv = PlayerPrefs.GetInt ("hpup_2_lv",0);
			hpup_3_lv = PlayerPrefs.GetInt ("hpup_3_lv",0);
			hpup_4_lv = PlayerPrefs.GetInt ("hpup_4_lv",0);
			hpup_5_lv = PlayerPrefs.GetInt ("hpup_5_lv",0);
			hpup_6_lv = PlayerPrefs.GetInt ("hpup_6_lv",0);
			hpup_7_lv = PlayerPrefs.GetInt ("hpup_7_lv",0);
			hpup_8_lv = PlayerPrefs.GetInt ("hpup_8_lv",0);
			hpup_9_lv = PlayerPrefs.GetInt ("hpup_9_lv",0);
			hpup_10_lv = PlayerPrefs.GetInt ("hpup_10_lv",0);

			hpup_1_slv = PlayerPrefs.GetInt ("hpup_1_slv",0);
			hpup_2_slv = PlayerPrefs.GetInt ("hpup_2_slv",0);
			hpup_3_slv = PlayerPrefs.GetInt ("hpup_3_slv",0);
			hpup_4_slv = PlayerPrefs.GetInt ("hpup_4_slv",0);
			hpup_5_slv = PlayerPrefs.GetInt ("hpup_5_slv",0);
			hpup_6_slv = PlayerPrefs.GetInt ("hpup_6_slv",0);
			hpup_7_slv = PlayerPrefs.GetInt ("hpup_7_slv",0);
			hpup_8_slv = PlayerPrefs.GetInt ("hpup_8_slv",0);
			hpup_9_slv = PlayerPrefs.GetInt ("hpup_9_slv",0);
			hpup_10_slv = PlayerPrefs.GetInt ("hpup_10_slv",0);

			// Apart from the key prefix and TypeName3, these names are built exactly like the hp_
			// names above, including the use of the unclamped _slv in the lookup key.
			hpup_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_1_slv) + LvName1 + TypeName3; 
			hpup_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_2_slv) + LvName2 + TypeName3; 
			hpup_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_3_slv) + LvName3 + TypeName3; 
			hpup_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_4_slv) + LvName4 + TypeName3; 
			hpup_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_5_slv) + LvName5 + TypeName3; 
			hpup_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_6_slv) + LvName6 + TypeName3; 
			hpup_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_7_slv) + LvName7 + TypeName3; 
			hpup_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_8_slv) + LvName8 + TypeName3; 
			hpup_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_9_slv) + LvName9 + TypeName3; 
			hpup_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + hpup_10_slv) + LvName10 + TypeName3; 

			// mp_ is Tab_num 4. Its levels, like those of hp_, atk_, matk_, def_ and mdef_, later
			// become fractions that the panel shows as percentages.
			mp_1_lv = PlayerPrefs.GetInt ("mp_1_lv",0);
			mp_2_lv = PlayerPrefs.GetInt ("mp_2_lv",0);
			mp_3_lv = PlayerPrefs.GetInt ("mp_3_lv",0);
			mp_4_lv = PlayerPrefs.GetInt ("mp_4_lv",0);
			mp_5_lv = PlayerPrefs.GetInt ("mp_5_lv",0);
			mp_6_lv = PlayerPrefs.GetInt ("mp_6_lv",0);
			mp_7_lv = PlayerPrefs.GetInt ("mp_7_lv",0);
			mp_8_lv = PlayerPrefs.GetInt ("mp_8_lv",0);
			mp_9_lv = PlayerPrefs.GetInt ("mp_9_lv",0);
			mp_10_lv = PlayerPrefs.GetInt ("mp_10_lv",0);

			mp_1_slv = PlayerPrefs.GetInt ("mp_1_slv",0);
			mp_2_slv = PlayerPrefs.GetInt ("mp_2_slv",0);
			mp_3_slv = PlayerPrefs.GetInt ("mp_3_slv",0);
			mp_4_slv = PlayerPrefs.GetInt ("mp_4_slv",0);
			mp_5_slv = PlayerPrefs.GetInt ("mp_5_slv",0);
			mp_6_slv = PlayerPrefs.GetInt ("mp_6_slv",0);
			mp_7_slv = PlayerPrefs.GetInt ("mp_7_slv",0);
			mp_8_slv = PlayerPrefs.GetInt ("mp_8_slv",0);
			mp_9_slv = PlayerPrefs.GetInt ("mp_9_slv",0);
			mp_10_slv = PlayerPrefs.GetInt ("mp_10_slv",0);

			// mp_ names end in TypeName4 and are saved under "mp_1_name" through "mp_10_name".
			mp_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_1_slv) + LvName1 + TypeName4; 
			mp_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_2_slv) + LvName2 + TypeName4; 
			mp_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_3_slv) + LvName3 + TypeName4; 
			mp_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_4_slv) + LvName4 + TypeName4; 
			mp_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_5_slv) + LvName5 + TypeName4; 
			mp_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_6_slv) + LvName6 + TypeName4; 
			mp_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_7_slv) + LvName7 + TypeName4; 
			mp_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_8_slv) + LvName8 + TypeName4; 
			mp_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_9_slv) + LvName9 + TypeName4; 
			mp_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + mp_10_slv) + LvName10 + TypeName4; 

			// mpup_ is Tab_num 5. The row check near the end of Update reads these same
			// "mpup_<k>_lv" keys directly from PlayerPrefs when this tab is shown.
			mpup_1_lv = PlayerPrefs.GetInt ("mpup_1_lv",0);
			mpup_2_lv = PlayerPrefs.GetInt ("mpup_2_lv",0);
			mpup_3_lv = PlayerPrefs.GetInt ("mpup_3_lv",0);
			mpup_4_lv = PlayerPrefs.GetInt ("mpup_4_lv",0);
			mpup_5_lv = PlayerPrefs.GetInt ("mpup_5_lv",0);
			mpup_6_lv = PlayerPrefs.GetInt ("mpup_6_lv",0);
			mpup_7_lv = PlayerPrefs.GetInt ("mpup_7_lv",0);
			mpup_8_lv = PlayerPrefs.GetInt ("mpup_8_lv",0);
			mpup_9_lv = PlayerPrefs.GetInt ("mpup_9_lv",0);
			mpup_10_lv = PlayerPrefs.GetInt ("mpup_10_lv",0);

			mpup_1_slv = PlayerPrefs.GetInt ("mpup_1_slv",0);
			mpup_2_slv = PlayerPrefs.GetInt ("mpup_2_slv",0);
			mpup_3_slv = PlayerPrefs.GetInt ("mpup_3_slv",0);
			mpup_4_slv = PlayerPrefs.GetInt ("mpup_4_slv",0);
			mpup_5_slv = PlayerPrefs.GetInt ("mpup_5_slv",0);
			mpup_6_slv = PlayerPrefs.GetInt ("mpup_6_slv",0);
			mpup_7_slv = PlayerPrefs.GetInt ("mpup_7_slv",0);
			mpup_8_slv = PlayerPrefs.GetInt ("mpup_8_slv",0);
			mpup_9_slv = PlayerPrefs.GetInt ("mpup_9_slv",0);
			mpup_10_slv = PlayerPrefs.GetInt ("mpup_10_slv",0);

			// TypeName5 marks the mpup_ names. The middle LvName piece depends only on the slot
			// position, so mpup_3 and mp_3 share it.
			mpup_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_1_slv) + LvName1 + TypeName5; 
			mpup_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_2_slv) + LvName2 + TypeName5; 
			mpup_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_3_slv) + LvName3 + TypeName5; 
			mpup_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_4_slv) + LvName4 + TypeName5; 
			mpup_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_5_slv) + LvName5 + TypeName5; 
			mpup_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_6_slv) + LvName6 + TypeName5; 
			mpup_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_7_slv) + LvName7 + TypeName5; 
			mpup_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_8_slv) + LvName8 + TypeName5; 
			mpup_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_9_slv) + LvName9 + TypeName5; 
			mpup_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + mpup_10_slv) + LvName10 + TypeName5; 

			// atk_ is Tab_num 6, and its per-level rate grows by 0.01 from slot to slot, the same
			// as hp_ and mp_.
			atk_1_lv = PlayerPrefs.GetInt ("atk_1_lv",0);
			atk_2_lv = PlayerPrefs.GetInt ("atk_2_lv",0);
			atk_3_lv = PlayerPrefs.GetInt ("atk_3_lv",0);
			atk_4_lv = PlayerPrefs.GetInt ("atk_4_lv",0);
			atk_5_lv = PlayerPrefs.GetInt ("atk_5_lv",0);
			atk_6_lv = PlayerPrefs.GetInt ("atk_6_lv",0);
			atk_7_lv = PlayerPrefs.GetInt ("atk_7_lv",0);
			atk_8_lv = PlayerPrefs.GetInt ("atk_8_lv",0);
			atk_9_lv = PlayerPrefs.GetInt ("atk_9_lv",0);
			atk_10_lv = PlayerPrefs.GetInt ("atk_10_lv",0);

			atk_1_slv = PlayerPrefs.GetInt ("atk_1_slv",0);
			atk_2_slv = PlayerPrefs.GetInt ("atk_2_slv",0);
			atk_3_slv = PlayerPrefs.GetInt ("atk_3_slv",0);
			atk_4_slv = PlayerPrefs.GetInt ("atk_4_slv",0);
			atk_5_slv = PlayerPrefs.GetInt ("atk_5_slv",0);
			atk_6_slv = PlayerPrefs.GetInt ("atk_6_slv",0);
			atk_7_slv = PlayerPrefs.GetInt ("atk_7_slv",0);
			atk_8_slv = PlayerPrefs.GetInt ("atk_8_slv",0);
			atk_9_slv = PlayerPrefs.GetInt ("atk_9_slv",0);
			atk_10_slv = PlayerPrefs.GetInt ("atk_10_slv",0);

			// atk_ names end in TypeName6. The _slv number inside the lookup key is the value
			// stored in PlayerPrefs, which may be outside 0..3.
			atk_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_1_slv) + LvName1 + TypeName6; 
			atk_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_2_slv) + LvName2 + TypeName6; 
			atk_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_3_slv) + LvName3 + TypeName6; 
			atk_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_4_slv) + LvName4 + TypeName6; 
			atk_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_5_slv) + LvName5 + TypeName6; 
			atk_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_6_slv) + LvName6 + TypeName6; 
			atk_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_7_slv) + LvName7 + TypeName6; 
			atk_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_8_slv) + LvName8 + TypeName6; 
			atk_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_9_slv) + LvName9 + TypeName6; 
			atk_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + atk_10_slv) + LvName10 + TypeName6; 

			// atkup_ is Tab_num 7. Its flat per-level amounts run from 100 for slot 1 to 550 for
			// slot 10.
			atkup_1_lv = PlayerPrefs.GetInt ("atkup_1_lv",0);
			atkup_2_lv = PlayerPrefs.GetInt ("atkup_2_lv",0);
			atkup_3_lv = PlayerPrefs.GetInt ("atkup_3_lv",0);
			atkup_4_lv = PlayerPrefs.GetInt ("atkup_4_lv",0);
			atkup_5_lv = PlayerPrefs.GetInt ("atkup_5_lv",0);
			atkup_6_lv = PlayerPrefs.GetInt ("atkup_6_lv",0);
			atkup_7_lv = PlayerPrefs.GetInt ("atkup_7_lv",0);
			atkup_8_lv = PlayerPrefs.GetInt ("atkup_8_lv",0);
			atkup_9_lv = PlayerPrefs.GetInt ("atkup_9_lv",0);
			atkup_10_lv = PlayerPrefs.GetInt ("atkup_10_lv",0);

			atkup_1_slv = PlayerPrefs.GetInt ("atkup_1_slv",0);
			atkup_2_slv = PlayerPrefs.GetInt ("atkup_2_slv",0);
			atkup_3_slv = PlayerPrefs.GetInt ("atkup_3_slv",0);
			atkup_4_slv = PlayerPrefs.GetInt ("atkup_4_slv",0);
			atkup_5_slv = PlayerPrefs.GetInt ("atkup_5_slv",0);
			atkup_6_slv = PlayerPrefs.GetInt ("atkup_6_slv",0);
			atkup_7_slv = PlayerPrefs.GetInt ("atkup_7_slv",0);
			atkup_8_slv = PlayerPrefs.GetInt ("atkup_8_slv",0);
			atkup_9_slv = PlayerPrefs.GetInt ("atkup_9_slv",0);
			atkup_10_slv = PlayerPrefs.GetInt ("atkup_10_slv",0);

			// TypeName7 closes each atkup_ name. These strings are written back under
			// "atkup_<k>_name" in the save section.
			atkup_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_1_slv) + LvName1 + TypeName7; 
			atkup_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_2_slv) + LvName2 + TypeName7; 
			atkup_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_3_slv) + LvName3 + TypeName7; 
			atkup_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_4_slv) + LvName4 + TypeName7; 
			atkup_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_5_slv) + LvName5 + TypeName7; 
			atkup_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_6_slv) + LvName6 + TypeName7; 
			atkup_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_7_slv) + LvName7 + TypeName7; 
			atkup_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_8_slv) + LvName8 + TypeName7; 
			atkup_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_9_slv) + LvName9 + TypeName7; 
			atkup_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + atkup_10_slv) + LvName10 + TypeName7; 

			// matk_ is Tab_num 8. It is read, clamped and scaled with the same steps as atk_ but
			// under its own keys.
			matk_1_lv = PlayerPrefs.GetInt ("matk_1_lv",0);
			matk_2_lv = PlayerPrefs.GetInt ("matk_2_lv",0);
			matk_3_lv = PlayerPrefs.GetInt ("matk_3_lv",0);
			matk_4_lv = PlayerPrefs.GetInt ("matk_4_lv",0);
			matk_5_lv = PlayerPrefs.GetInt ("matk_5_lv",0);
			matk_6_lv = PlayerPrefs.GetInt ("matk_6_lv",0);
			matk_7_lv = PlayerPrefs.GetInt ("matk_7_lv",0);
			matk_8_lv = PlayerPrefs.GetInt ("matk_8_lv",0);
			matk_9_lv = PlayerPrefs.GetInt ("matk_9_lv",0);
			matk_10_lv = PlayerPrefs.GetInt ("matk_10_lv",0);

			matk_1_slv = PlayerPrefs.GetInt ("matk_1_slv",0);
			matk_2_slv = PlayerPrefs.GetInt ("matk_2_slv",0);
			matk_3_slv = PlayerPrefs.GetInt ("matk_3_slv",0);
			matk_4_slv = PlayerPrefs.GetInt ("matk_4_slv",0);
			matk_5_slv = PlayerPrefs.GetInt ("matk_5_slv",0);
			matk_6_slv = PlayerPrefs.GetInt ("matk_6_slv",0);
			matk_7_slv = PlayerPrefs.GetInt ("matk_7_slv",0);
			matk_8_slv = PlayerPrefs.GetInt ("matk_8_slv",0);
			matk_9_slv = PlayerPrefs.GetInt ("matk_9_slv",0);
			matk_10_slv = PlayerPrefs.GetInt ("matk_10_slv",0);

			// matk_ names end in TypeName8.
			matk_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_1_slv) + LvName1 + TypeName8; 
			matk_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_2_slv) + LvName2 + TypeName8; 
			matk_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_3_slv) + LvName3 + TypeName8; 
			matk_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_4_slv) + LvName4 + TypeName8; 
			matk_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_5_slv) + LvName5 + TypeName8; 
			matk_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_6_slv) + LvName6 + TypeName8; 
			matk_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_7_slv) + LvName7 + TypeName8; 
			matk_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_8_slv) + LvName8 + TypeName8; 
			matk_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_9_slv) + LvName9 + TypeName8; 
			matk_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + matk_10_slv) + LvName10 + TypeName8; 

			// matkup_ is Tab_num 9 and uses the same flat amounts per level as atkup_, 100 rising
			// by 50 per slot.
			matkup_1_lv = PlayerPrefs.GetInt ("matkup_1_lv",0);
			matkup_2_lv = PlayerPrefs.GetInt ("matkup_2_lv",0);
			matkup_3_lv = PlayerPrefs.GetInt ("matkup_3_lv",0);
			matkup_4_lv = PlayerPrefs.GetInt ("matkup_4_lv",0);
			matkup_5_lv = PlayerPrefs.GetInt ("matkup_5_lv",0);
			matkup_6_lv = PlayerPrefs.GetInt ("matkup_6_lv",0);
			matkup_7_lv = PlayerPrefs.GetInt ("matkup_7_lv",0);
			matkup_8_lv = PlayerPrefs.GetInt ("matkup_8_lv",0);
			matkup_9_lv = PlayerPrefs.GetInt ("matkup_9_lv",0);
			matkup_10_lv = PlayerPrefs.GetInt ("matkup_10_lv",0);

			matkup_1_slv = PlayerPrefs.GetInt ("matkup_1_slv",0);
			matkup_2_slv = PlayerPrefs.GetInt ("matkup_2_slv",0);
			matkup_3_slv = PlayerPrefs.GetInt ("matkup_3_slv",0);
			matkup_4_slv = PlayerPrefs.GetInt ("matkup_4_slv",0);
			matkup_5_slv = PlayerPrefs.GetInt ("matkup_5_slv",0);
			matkup_6_slv = PlayerPrefs.GetInt ("matkup_6_slv",0);
			matkup_7_slv = PlayerPrefs.GetInt ("matkup_7_slv",0);
			matkup_8_slv = PlayerPrefs.GetInt ("matkup_8_slv",0);
			matkup_9_slv = PlayerPrefs.GetInt ("matkup_9_slv",0);
			matkup_10_slv = PlayerPrefs.GetInt ("matkup_10_slv",0);

			// TypeName9 closes the matkup_ names.
			matkup_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_1_slv) + LvName1 + TypeName9; 
			matkup_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_2_slv) + LvName2 + TypeName9; 
			matkup_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_3_slv) + LvName3 + TypeName9; 
			matkup_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_4_slv) + LvName4 + TypeName9; 
			matkup_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_5_slv) + LvName5 + TypeName9; 
			matkup_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_6_slv) + LvName6 + TypeName9; 
			matkup_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_7_slv) + LvName7 + TypeName9; 
			matkup_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_8_slv) + LvName8 + TypeName9; 
			matkup_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_9_slv) + LvName9 + TypeName9; 
			matkup_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + matkup_10_slv) + LvName10 + TypeName9; 

			// def_ is Tab_num 10, with a per-level rate of 0.01 × slot number, like the other
			// percentage categories.
			def_1_lv = PlayerPrefs.GetInt ("def_1_lv",0);
			def_2_lv = PlayerPrefs.GetInt ("def_2_lv",0);
			def_3_lv = PlayerPrefs.GetInt ("def_3_lv",0);
			def_4_lv = PlayerPrefs.GetInt ("def_4_lv",0);
			def_5_lv = PlayerPrefs.GetInt ("def_5_lv",0);
			def_6_lv = PlayerPrefs.GetInt ("def_6_lv",0);
			def_7_lv = PlayerPrefs.GetInt ("def_7_lv",0);
			def_8_lv = PlayerPrefs.GetInt ("def_8_lv",0);
			def_9_lv = PlayerPrefs.GetInt ("def_9_lv",0);
			def_10_lv = PlayerPrefs.GetInt ("def_10_lv",0);

			def_1_slv = PlayerPrefs.GetInt ("def_1_slv",0);
			def_2_slv = PlayerPrefs.GetInt ("def_2_slv",0);
			def_3_slv = PlayerPrefs.GetInt ("def_3_slv",0);
			def_4_slv = PlayerPrefs.GetInt ("def_4_slv",0);
			def_5_slv = PlayerPrefs.GetInt ("def_5_slv",0);
			def_6_slv = PlayerPrefs.GetInt ("def_6_slv",0);
			def_7_slv = PlayerPrefs.GetInt ("def_7_slv",0);
			def_8_slv = PlayerPrefs.GetInt ("def_8_slv",0);
			def_9_slv = PlayerPrefs.GetInt ("def_9_slv",0);
			def_10_slv = PlayerPrefs.GetInt ("def_10_slv",0);

			// def_ names end in TypeName10, the first two-digit TypeName.
			def_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_1_slv) + LvName1 + TypeName10; 
			def_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_2_slv) + LvName2 + TypeName10; 
			def_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_3_slv) + LvName3 + TypeName10; 
			def_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_4_slv) + LvName4 + TypeName10; 
			def_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_5_slv) + LvName5 + TypeName10; 
			def_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_6_slv) + LvName6 + TypeName10; 
			def_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_7_slv) + LvName7 + TypeName10; 
			def_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_8_slv) + LvName8 + TypeName10; 
			def_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_9_slv) + LvName9 + TypeName10; 
			def_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + def_10_slv) + LvName10 + TypeName10; 

			// defup_ is Tab_num 11. Its flat amounts are smaller than the attack ones, 50 for slot
			// 1 rising by 10 per slot to 140.
			defup_1_lv = PlayerPrefs.GetInt ("defup_1_lv",0);
			defup_2_lv = PlayerPrefs.GetInt ("defup_2_lv",0);
			defup_3_lv = PlayerPrefs.GetInt ("defup_3_lv",0);
			defup_4_lv = PlayerPrefs.GetInt ("defup_4_lv",0);
			defup_5_lv = PlayerPrefs.GetInt ("defup_5_lv",0);
			defup_6_lv = PlayerPrefs.GetInt ("defup_6_lv",0);
			defup_7_lv = PlayerPrefs.GetInt ("defup_7_lv",0);
			defup_8_lv = PlayerPrefs.GetInt ("defup_8_lv",0);
			defup_9_lv = PlayerPrefs.GetInt ("defup_9_lv",0);
			defup_10_lv = PlayerPrefs.GetInt ("defup_10_lv",0);

			defup_1_slv = PlayerPrefs.GetInt ("defup_1_slv",0);
			defup_2_slv = PlayerPrefs.GetInt ("defup_2_slv",0);
			defup_3_slv = PlayerPrefs.GetInt ("defup_3_slv",0);
			defup_4_slv = PlayerPrefs.GetInt ("defup_4_slv",0);
			defup_5_slv = PlayerPrefs.GetInt ("defup_5_slv",0);
			defup_6_slv = PlayerPrefs.GetInt ("defup_6_slv",0);
			defup_7_slv = PlayerPrefs.GetInt ("defup_7_slv",0);
			defup_8_slv = PlayerPrefs.GetInt ("defup_8_slv",0);
			defup_9_slv = PlayerPrefs.GetInt ("defup_9_slv",0);
			defup_10_slv = PlayerPrefs.GetInt ("defup_10_slv",0);

			// TypeName11 closes the defup_ names.
			defup_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_1_slv) + LvName1 + TypeName11; 
			defup_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_2_slv) + LvName2 + TypeName11; 
			defup_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_3_slv) + LvName3 + TypeName11; 
			defup_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_4_slv) + LvName4 + TypeName11; 
			defup_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_5_slv) + LvName5 + TypeName11; 
			defup_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_6_slv) + LvName6 + TypeName11; 
			defup_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_7_slv) + LvName7 + TypeName11; 
			defup_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_8_slv) + LvName8 + TypeName11; 
			defup_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_9_slv) + LvName9 + TypeName11; 
			defup_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + defup_10_slv) + LvName10 + TypeName11; 

			// mdef_ is Tab_num 12 and mirrors def_ in rate and layout.
			mdef_1_lv = PlayerPrefs.GetInt ("mdef_1_lv",0);
			mdef_2_lv = PlayerPrefs.GetInt ("mdef_2_lv",0);
			mdef_3_lv = PlayerPrefs.GetInt ("mdef_3_lv",0);
			mdef_4_lv = PlayerPrefs.GetInt ("mdef_4_lv",0);
			mdef_5_lv = PlayerPrefs.GetInt ("mdef_5_lv",0);
			mdef_6_lv = PlayerPrefs.GetInt ("mdef_6_lv",0);
			mdef_7_lv = PlayerPrefs.GetInt ("mdef_7_lv",0);
			mdef_8_lv = PlayerPrefs.GetInt ("mdef_8_lv",0);
			mdef_9_lv = PlayerPrefs.GetInt ("mdef_9_lv",0);
			mdef_10_lv = PlayerPrefs.GetInt ("mdef_10_lv",0);

			mdef_1_slv = PlayerPrefs.GetInt ("mdef_1_slv",0);
			mdef_2_slv = PlayerPrefs.GetInt ("mdef_2_slv",0);
			mdef_3_slv = PlayerPrefs.GetInt ("mdef_3_slv",0);
			mdef_4_slv = PlayerPrefs.GetInt ("mdef_4_slv",0);
			mdef_5_slv = PlayerPrefs.GetInt ("mdef_5_slv",0);
			mdef_6_slv = PlayerPrefs.GetInt ("mdef_6_slv",0);
			mdef_7_slv = PlayerPrefs.GetInt ("mdef_7_slv",0);
			mdef_8_slv = PlayerPrefs.GetInt ("mdef_8_slv",0);
			mdef_9_slv = PlayerPrefs.GetInt ("mdef_9_slv",0);
			mdef_10_slv = PlayerPrefs.GetInt ("mdef_10_slv",0);

			// mdef_ names end in TypeName12.
			mdef_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_1_slv) + LvName1 + TypeName12; 
			mdef_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_2_slv) + LvName2 + TypeName12; 
			mdef_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_3_slv) + LvName3 + TypeName12; 
			mdef_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_4_slv) + LvName4 + TypeName12; 
			mdef_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_5_slv) + LvName5 + TypeName12; 
			mdef_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_6_slv) + LvName6 + TypeName12; 
			mdef_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_7_slv) + LvName7 + TypeName12; 
			mdef_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_8_slv) + LvName8 + TypeName12; 
			mdef_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_9_slv) + LvName9 + TypeName12; 
			mdef_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdef_10_slv) + LvName10 + TypeName12; 

			// mdefup_ is Tab_num 13 and uses the same flat amounts as defup_.
			mdefup_1_lv = PlayerPrefs.GetInt ("mdefup_1_lv",0);
			mdefup_2_lv = PlayerPrefs.GetInt ("mdefup_2_lv",0);
			mdefup_3_lv = PlayerPrefs.GetInt ("mdefup_3_lv",0);
			mdefup_4_lv = PlayerPrefs.GetInt ("mdefup_4_lv",0);
			mdefup_5_lv = PlayerPrefs.GetInt ("mdefup_5_lv",0);
			mdefup_6_lv = PlayerPrefs.GetInt ("mdefup_6_lv",0);
			mdefup_7_lv = PlayerPrefs.GetInt ("mdefup_7_lv",0);
			mdefup_8_lv = PlayerPrefs.GetInt ("mdefup_8_lv",0);
			mdefup_9_lv = PlayerPrefs.GetInt ("mdefup_9_lv",0);
			mdefup_10_lv = PlayerPrefs.GetInt ("mdefup_10_lv",0);

			mdefup_1_slv = PlayerPrefs.GetInt ("mdefup_1_slv",0);
			mdefup_2_slv = PlayerPrefs.GetInt ("mdefup_2_slv",0);
			mdefup_3_slv = PlayerPrefs.GetInt ("mdefup_3_slv",0);
			mdefup_4_slv = PlayerPrefs.GetInt ("mdefup_4_slv",0);
			mdefup_5_slv = PlayerPrefs.GetInt ("mdefup_5_slv",0);
			mdefup_6_slv = PlayerPrefs.GetInt ("mdefup_6_slv",0);
			mdefup_7_slv = PlayerPrefs.GetInt ("mdefup_7_slv",0);
			mdefup_8_slv = PlayerPrefs.GetInt ("mdefup_8_slv",0);
			mdefup_9_slv = PlayerPrefs.GetInt ("mdefup_9_slv",0);
			mdefup_10_slv = PlayerPrefs.GetInt ("mdefup_10_slv",0);

			// TypeName13 closes the mdefup_ names.
			mdefup_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_1_slv) + LvName1 + TypeName13; 
			mdefup_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_2_slv) + LvName2 + TypeName13; 
			mdefup_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_3_slv) + LvName3 + TypeName13; 
			mdefup_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_4_slv) + LvName4 + TypeName13; 
			mdefup_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_5_slv) + LvName5 + TypeName13; 
			mdefup_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_6_slv) + LvName6 + TypeName13; 
			mdefup_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_7_slv) + LvName7 + TypeName13; 
			mdefup_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_8_slv) + LvName8 + TypeName13; 
			mdefup_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_9_slv) + LvName9 + TypeName13; 
			mdefup_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + mdefup_10_slv) + LvName10 + TypeName13; 

			// The five npc…down categories, Tab_num 14 to 18, are read, clamped and scaled with
			// the same steps as the player categories. They still receive the (1 + Artifact_all)
			// factor, and the panel prints their totals with Game.Color_Purple instead of
			// Game.Color_Yellow. npcatkdown_ is Tab_num 14.
			npcatkdown_1_lv = PlayerPrefs.GetInt ("npcatkdown_1_lv",0);
			npcatkdown_2_lv = PlayerPrefs.GetInt ("npcatkdown_2_lv",0);
			npcatkdown_3_lv = PlayerPrefs.GetInt ("npcatkdown_3_lv",0);
			npcatkdown_4_lv = PlayerPrefs.GetInt ("npcatkdown_4_lv",0);
			npcatkdown_5_lv = PlayerPrefs.GetInt ("npcatkdown_5_lv",0);
			npcatkdown_6_lv = PlayerPrefs.GetInt ("npcatkdown_6_lv",0);
			npcatkdown_7_lv = PlayerPrefs.GetInt ("npcatkdown_7_lv",0);
			npcatkdown_8_lv = PlayerPrefs.GetInt ("npcatkdown_8_lv",0);
			npcatkdown_9_lv = PlayerPrefs.GetInt ("npcatkdown_9_lv",0);
			npcatkdown_10_lv = PlayerPrefs.GetInt ("npcatkdown_10_lv",0);

			npcatkdown_1_slv = PlayerPrefs.GetInt ("npcatkdown_1_slv",0);
			npcatkdown_2_slv = PlayerPrefs.GetInt ("npcatkdown_2_slv",0);
			npcatkdown_3_slv = PlayerPrefs.GetInt ("npcatkdown_3_slv",0);
			npcatkdown_4_slv = PlayerPrefs.GetInt ("npcatkdown_4_slv",0);
			npcatkdown_5_slv = PlayerPrefs.GetInt ("npcatkdown_5_slv",0);
			npcatkdown_6_slv = PlayerPrefs.GetInt ("npcatkdown_6_slv",0);
			npcatkdown_7_slv = PlayerPrefs.GetInt ("npcatkdown_7_slv",0);
			npcatkdown_8_slv = PlayerPrefs.GetInt ("npcatkdown_8_slv",0);
			npcatkdown_9_slv = PlayerPrefs.GetInt ("npcatkdown_9_slv",0);
			npcatkdown_10_slv = PlayerPrefs.GetInt ("npcatkdown_10_slv",0);

			// npcatkdown_ names end in TypeName14.
			npcatkdown_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_1_slv) + LvName1 + TypeName14; 
			npcatkdown_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_2_slv) + LvName2 + TypeName14; 
			npcatkdown_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_3_slv) + LvName3 + TypeName14; 
			npcatkdown_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_4_slv) + LvName4 + TypeName14; 
			npcatkdown_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_5_slv) + LvName5 + TypeName14; 
			npcatkdown_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_6_slv) + LvName6 + TypeName14; 
			npcatkdown_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_7_slv) + LvName7 + TypeName14; 
			npcatkdown_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_8_slv) + LvName8 + TypeName14; 
			npcatkdown_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_9_slv) + LvName9 + TypeName14; 
			npcatkdown_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcatkdown_10_slv) + LvName10 + TypeName14; 

			// npcmatkdown_ is Tab_num 15, with the same flat amounts per level as npcatkdown_.
			npcmatkdown_1_lv = PlayerPrefs.GetInt ("npcmatkdown_1_lv",0);
			npcmatkdown_2_lv = PlayerPrefs.GetInt ("npcmatkdown_2_lv",0);
			npcmatkdown_3_lv = PlayerPrefs.GetInt ("npcmatkdown_3_lv",0);
			npcmatkdown_4_lv = PlayerPrefs.GetInt ("npcmatkdown_4_lv",0);
			npcmatkdown_5_lv = PlayerPrefs.GetInt ("npcmatkdown_5_lv",0);
			npcmatkdown_6_lv = PlayerPrefs.GetInt ("npcmatkdown_6_lv",0);
			npcmatkdown_7_lv = PlayerPrefs.GetInt ("npcmatkdown_7_lv",0);
			npcmatkdown_8_lv = PlayerPrefs.GetInt ("npcmatkdown_8_lv",0);
			npcmatkdown_9_lv = PlayerPrefs.GetInt ("npcmatkdown_9_lv",0);
			npcmatkdown_10_lv = PlayerPrefs.GetInt ("npcmatkdown_10_lv",0);

			npcmatkdown_1_slv = PlayerPrefs.GetInt ("npcmatkdown_1_slv",0);
			npcmatkdown_2_slv = PlayerPrefs.GetInt ("npcmatkdown_2_slv",0);
			npcmatkdown_3_slv = PlayerPrefs.GetInt ("npcmatkdown_3_slv",0);
			npcmatkdown_4_slv = PlayerPrefs.GetInt ("npcmatkdown_4_slv",0);
			npcmatkdown_5_slv = PlayerPrefs.GetInt ("npcmatkdown_5_slv",0);
			npcmatkdown_6_slv = PlayerPrefs.GetInt ("npcmatkdown_6_slv",0);
			npcmatkdown_7_slv = PlayerPrefs.GetInt ("npcmatkdown_7_slv",0);
			npcmatkdown_8_slv = PlayerPrefs.GetInt ("npcmatkdown_8_slv",0);
			npcmatkdown_9_slv = PlayerPrefs.GetInt ("npcmatkdown_9_slv",0);
			npcmatkdown_10_slv = PlayerPrefs.GetInt ("npcmatkdown_10_slv",0);

			// TypeName15 closes the npcmatkdown_ names.
			npcmatkdown_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_1_slv) + LvName1 + TypeName15; 
			npcmatkdown_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_2_slv) + LvName2 + TypeName15; 
			npcmatkdown_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_3_slv) + LvName3 + TypeName15; 
			npcmatkdown_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_4_slv) + LvName4 + TypeName15; 
			npcmatkdown_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_5_slv) + LvName5 + TypeName15; 
			npcmatkdown_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_6_slv) + LvName6 + TypeName15; 
			npcmatkdown_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_7_slv) + LvName7 + TypeName15; 
			npcmatkdown_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_8_slv) + LvName8 + TypeName15; 
			npcmatkdown_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_9_slv) + LvName9 + TypeName15; 
			npcmatkdown_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmatkdown_10_slv) + LvName10 + TypeName15; 

			// npcdefdown_ is Tab_num 16, with amounts of 100 rising by 50 per slot, like the other
			// npc…down categories except npchpdown_.
			npcdefdown_1_lv = PlayerPrefs.GetInt ("npcdefdown_1_lv",0);
			npcdefdown_2_lv = PlayerPrefs.GetInt ("npcdefdown_2_lv",0);
			npcdefdown_3_lv = PlayerPrefs.GetInt ("npcdefdown_3_lv",0);
			npcdefdown_4_lv = PlayerPrefs.GetInt ("npcdefdown_4_lv",0);
			npcdefdown_5_lv = PlayerPrefs.GetInt ("npcdefdown_5_lv",0);
			npcdefdown_6_lv = PlayerPrefs.GetInt ("npcdefdown_6_lv",0);
			npcdefdown_7_lv = PlayerPrefs.GetInt ("npcdefdown_7_lv",0);
			npcdefdown_8_lv = PlayerPrefs.GetInt ("npcdefdown_8_lv",0);
			npcdefdown_9_lv = PlayerPrefs.GetInt ("npcdefdown_9_lv",0);
			npcdefdown_10_lv = PlayerPrefs.GetInt ("npcdefdown_10_lv",0);

			npcdefdown_1_slv = PlayerPrefs.GetInt ("npcdefdown_1_slv",0);
			npcdefdown_2_slv = PlayerPrefs.GetInt ("npcdefdown_2_slv",0);
			npcdefdown_3_slv = PlayerPrefs.GetInt ("npcdefdown_3_slv",0);
			npcdefdown_4_slv = PlayerPrefs.GetInt ("npcdefdown_4_slv",0);
			npcdefdown_5_slv = PlayerPrefs.GetInt ("npcdefdown_5_slv",0);
			npcdefdown_6_slv = PlayerPrefs.GetInt ("npcdefdown_6_slv",0);
			npcdefdown_7_slv = PlayerPrefs.GetInt ("npcdefdown_7_slv",0);
			npcdefdown_8_slv = PlayerPrefs.GetInt ("npcdefdown_8_slv",0);
			npcdefdown_9_slv = PlayerPrefs.GetInt ("npcdefdown_9_slv",0);
			npcdefdown_10_slv = PlayerPrefs.GetInt ("npcdefdown_10_slv",0);

			// npcdefdown_ names end in TypeName16.
			npcdefdown_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_1_slv) + LvName1 + TypeName16; 
			npcdefdown_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_2_slv) + LvName2 + TypeName16; 
			npcdefdown_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_3_slv) + LvName3 + TypeName16; 
			npcdefdown_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_4_slv) + LvName4 + TypeName16; 
			npcdefdown_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_5_slv) + LvName5 + TypeName16; 
			npcdefdown_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_6_slv) + LvName6 + TypeName16; 
			npcdefdown_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_7_slv) + LvName7 + TypeName16; 
			npcdefdown_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_8_slv) + LvName8 + TypeName16; 
			npcdefdown_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_9_slv) + LvName9 + TypeName16; 
			npcdefdown_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcdefdown_10_slv) + LvName10 + TypeName16; 

			// npcmdefdown_ is Tab_num 17.
			npcmdefdown_1_lv = PlayerPrefs.GetInt ("npcmdefdown_1_lv",0);
			npcmdefdown_2_lv = PlayerPrefs.GetInt ("npcmdefdown_2_lv",0);
			npcmdefdown_3_lv = PlayerPrefs.GetInt ("npcmdefdown_3_lv",0);
			npcmdefdown_4_lv = PlayerPrefs.GetInt ("npcmdefdown_4_lv",0);
			npcmdefdown_5_lv = PlayerPrefs.GetInt ("npcmdefdown_5_lv",0);
			npcmdefdown_6_lv = PlayerPrefs.GetInt ("npcmdefdown_6_lv",0);
			npcmdefdown_7_lv = PlayerPrefs.GetInt ("npcmdefdown_7_lv",0);
			npcmdefdown_8_lv = PlayerPrefs.GetInt ("npcmdefdown_8_lv",0);
			npcmdefdown_9_lv = PlayerPrefs.GetInt ("npcmdefdown_9_lv",0);
			npcmdefdown_10_lv = PlayerPrefs.GetInt ("npcmdefdown_10_lv",0);

			npcmdefdown_1_slv = PlayerPrefs.GetInt ("npcmdefdown_1_slv",0);
			npcmdefdown_2_slv = PlayerPrefs.GetInt ("npcmdefdown_2_slv",0);
			npcmdefdown_3_slv = PlayerPrefs.GetInt ("npcmdefdown_3_slv",0);
			npcmdefdown_4_slv = PlayerPrefs.GetInt ("npcmdefdown_4_slv",0);
			npcmdefdown_5_slv = PlayerPrefs.GetInt ("npcmdefdown_5_slv",0);
			npcmdefdown_6_slv = PlayerPrefs.GetInt ("npcmdefdown_6_slv",0);
			npcmdefdown_7_slv = PlayerPrefs.GetInt ("npcmdefdown_7_slv",0);
			npcmdefdown_8_slv = PlayerPrefs.GetInt ("npcmdefdown_8_slv",0);
			npcmdefdown_9_slv = PlayerPrefs.GetInt ("npcmdefdown_9_slv",0);
			npcmdefdown_10_slv = PlayerPrefs.GetInt ("npcmdefdown_10_slv",0);

			// TypeName17 closes the npcmdefdown_ names.
			npcmdefdown_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_1_slv) + LvName1 + TypeName17; 
			npcmdefdown_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_2_slv) + LvName2 + TypeName17; 
			npcmdefdown_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_3_slv) + LvName3 + TypeName17; 
			npcmdefdown_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_4_slv) + LvName4 + TypeName17; 
			npcmdefdown_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_5_slv) + LvName5 + TypeName17; 
			npcmdefdown_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_6_slv) + LvName6 + TypeName17; 
			npcmdefdown_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_7_slv) + LvName7 + TypeName17; 
			npcmdefdown_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_8_slv) + LvName8 + TypeName17; 
			npcmdefdown_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_9_slv) + LvName9 + TypeName17; 
			npcmdefdown_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + npcmdefdown_10_slv) + LvName10 + TypeName17; 

			// npchpdown_ is Tab_num 18, the last category. Its amounts per level match hpup_, from
			// 300 to 840.
			npchpdown_1_lv = PlayerPrefs.GetInt ("npchpdown_1_lv",0);
			npchpdown_2_lv = PlayerPrefs.GetInt ("npchpdown_2_lv",0);
			npchpdown_3_lv = PlayerPrefs.GetInt ("npchpdown_3_lv",0);
			npchpdown_4_lv = PlayerPrefs.GetInt ("npchpdown_4_lv",0);
			npchpdown_5_lv = PlayerPrefs.GetInt ("npchpdown_5_lv",0);
			npchpdown_6_lv = PlayerPrefs.GetInt ("npchpdown_6_lv",0);
			npchpdown_7_lv = PlayerPrefs.GetInt ("npchpdown_7_lv",0);
			npchpdown_8_lv = PlayerPrefs.GetInt ("npchpdown_8_lv",0);
			npchpdown_9_lv = PlayerPrefs.GetInt ("npchpdown_9_lv",0);
			npchpdown_10_lv = PlayerPrefs.GetInt ("npchpdown_10_lv",0);

			npchpdown_1_slv = PlayerPrefs.GetInt ("npchpdown_1_slv",0);
			npchpdown_2_slv = PlayerPrefs.GetInt ("npchpdown_2_slv",0);
			npchpdown_3_slv = PlayerPrefs.GetInt ("npchpdown_3_slv",0);
			npchpdown_4_slv = PlayerPrefs.GetInt ("npchpdown_4_slv",0);
			npchpdown_5_slv = PlayerPrefs.GetInt ("npchpdown_5_slv",0);
			npchpdown_6_slv = PlayerPrefs.GetInt ("npchpdown_6_slv",0);
			npchpdown_7_slv = PlayerPrefs.GetInt ("npchpdown_7_slv",0);
			npchpdown_8_slv = PlayerPrefs.GetInt ("npchpdown_8_slv",0);
			npchpdown_9_slv = PlayerPrefs.GetInt ("npchpdown_9_slv",0);
			npchpdown_10_slv = PlayerPrefs.GetInt ("npchpdown_10_slv",0);

			// npchpdown_ names end in TypeName18. This is the last name built, and all 180 names
			// now exist before any clamp runs.
			npchpdown_1_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_1_slv) + LvName1 + TypeName18; 
			npchpdown_2_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_2_slv) + LvName2 + TypeName18; 
			npchpdown_3_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_3_slv) + LvName3 + TypeName18; 
			npchpdown_4_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_4_slv) + LvName4 + TypeName18; 
			npchpdown_5_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_5_slv) + LvName5 + TypeName18; 
			npchpdown_6_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_6_slv) + LvName6 + TypeName18; 
			npchpdown_7_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_7_slv) + LvName7 + TypeName18; 
			npchpdown_8_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_8_slv) + LvName8 + TypeName18; 
			npchpdown_9_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_9_slv) + LvName9 + TypeName18; 
			// After this line every slot has a raw level, a raw _slv value and a name. The clamps
			// below change only the fields, not the PlayerPrefs entries they came from.
			npchpdown_10_name = PlayerPrefs.GetString ("Artifact_SlvName" + npchpdown_10_slv) + LvName10 + TypeName18; 

			//Lv
			all_1_lv = Mathf.Clamp(all_1_lv, 0, 100);
			// Levels are clamped to 0..100 before any value is derived, so a stored 150 counts as
			// 100 and a stored -5 as 0. The stored entry keeps its raw number, and the row check
			// near the end of Update reads that raw number directly rather than this clamped
			// field.
			all_2_lv = Mathf.Clamp(all_2_lv, 0, 100);
			all_3_lv = Mathf.Clamp(all_3_lv, 0, 100);
			all_4_lv = Mathf.Clamp(all_4_lv, 0, 100);
			all_5_lv = Mathf.Clamp(all_5_lv, 0, 100);
			all_6_lv = Mathf.Clamp(all_6_lv, 0, 100);
			all_7_lv = Mathf.Clamp(all_7_lv, 0, 100);
			all_8_lv = Mathf.Clamp(all_8_lv, 0, 100);
			all_9_lv = Mathf.Clamp(all_9_lv, 0, 100);
			all_10_lv = Mathf.Clamp(all_10_lv, 0, 100);

			// With levels capped at 100, each hp_ fraction stays bounded: Hp_10 with _slv 0 is at
			// most 100 × 0.1 = 10, shown on the panel as 1000.0% before the Artifact_all factor.
			hp_1_lv = Mathf.Clamp(hp_1_lv, 0, 100);
			hp_2_lv = Mathf.Clamp(hp_2_lv, 0, 100);
			hp_3_lv = Mathf.Clamp(hp_3_lv, 0, 100);
			hp_4_lv = Mathf.Clamp(hp_4_lv, 0, 100);
			hp_5_lv = Mathf.Clamp(hp_5_lv, 0, 100);
			hp_6_lv = Mathf.Clamp(hp_6_lv, 0, 100);
			hp_7_lv = Mathf.Clamp(hp_7_lv, 0, 100);
			hp_8_lv = Mathf.Clamp(hp_8_lv, 0, 100);
			hp_9_lv = Mathf.Clamp(hp_9_lv, 0, 100);
			hp_10_lv = Mathf.Clamp(hp_10_lv, 0, 100);

			// The hpup_ cap bounds the flat amounts too: HpUp_10 with _slv 0 is at most 100 × 840
			// = 84000.
			hpup_1_lv = Mathf.Clamp(hpup_1_lv, 0, 100);
			hpup_2_lv = Mathf.Clamp(hpup_2_lv, 0, 100);
			hpup_3_lv = Mathf.Clamp(hpup_3_lv, 0, 100);
			hpup_4_lv = Mathf.Clamp(hpup_4_lv, 0, 100);
			hpup_5_lv = Mathf.Clamp(hpup_5_lv, 0, 100);
			hpup_6_lv = Mathf.Clamp(hpup_6_lv, 0, 100);
			hpup_7_lv = Mathf.Clamp(hpup_7_lv, 0, 100);
			hpup_8_lv = Mathf.Clamp(hpup_8_lv, 0, 100);
			hpup_9_lv = Mathf.Clamp(hpup_9_lv, 0, 100);
			hpup_10_lv = Mathf.Clamp(hpup_10_lv, 0, 100);

			mp_1_lv = Mathf.Clamp(mp_1_lv, 0, 100);
			mp_2_lv = Mathf.Clamp(mp_2_lv, 0, 100);
			mp_3_lv = Mathf.Clamp(mp_3_lv, 0, 100);
			mp_4_lv = Mathf.Clamp(mp_4_lv, 0, 100);
			mp_5_lv = Mathf.Clamp(mp_5_lv, 0, 100);
			mp_6_lv = Mathf.Clamp(mp_6_lv, 0, 100);
			mp_7_lv = Mathf.Clamp(mp_7_lv, 0, 100);
			mp_8_lv = Mathf.Clamp(mp_8_lv, 0, 100);
			mp_9_lv = Mathf.Clamp(mp_9_lv, 0, 100);
			mp_10_lv = Mathf.Clamp(mp_10_lv, 0, 100);

			mpup_1_lv = Mathf.Clamp(mpup_1_lv, 0, 100);
			mpup_2_lv = Mathf.Clamp(mpup_2_lv, 0, 100);
			mpup_3_lv = Mathf.Clamp(mpup_3_lv, 0, 100);
			mpup_4_lv = Mathf.Clamp(mpup_4_lv, 0, 100);
			mpup_5_lv = Mathf.Clamp(mpup_5_lv, 0, 100);
			mpup_6_lv = Mathf.Clamp(mpup_6_lv, 0, 100);
			mpup_7_lv = Mathf.Clamp(mpup_7_lv, 0, 100);
			mpup_8_lv = Mathf.Clamp(mpup_8_lv, 0, 100);
			mpup_9_lv = Mathf.Clamp(mpup_9_lv, 0, 100);
			mpup_10_lv = Mathf.Clamp(mpup_10_lv, 0, 100);

			atk_1_lv = Mathf.Clamp(atk_1_lv, 0, 100);
			atk_2_lv = Mathf.Clamp(atk_2_lv, 0, 100);
			atk_3_lv = Mathf.Clamp(atk_3_lv, 0, 100);
			atk_4_lv = Mathf.Clamp(atk_4_lv, 0, 100);
			atk_5_lv = Mathf.Clamp(atk_5_lv, 0, 100);
			atk_6_lv = Mathf.Clamp(atk_6_lv, 0, 100);
			atk_7_lv = Mathf.Clamp(atk_7_lv, 0, 100);
			atk_8_lv = Mathf.Clamp(atk_8_lv, 0, 100);
			atk_9_lv = Mathf.Clamp(atk_9_lv, 0, 100);
			atk_10_lv = Mathf.Clamp(atk_10_lv, 0, 100);

			atkup_1_lv = Mathf.Clamp(atkup_1_lv, 0, 100);
			atkup_2_lv = Mathf.Clamp(atkup_2_lv, 0, 100);
			atkup_3_lv = Mathf.Clamp(atkup_3_lv, 0, 100);
			atkup_4_lv = Mathf.Clamp(atkup_4_lv, 0, 100);
			atkup_5_lv = Mathf.Clamp(atkup_5_lv, 0, 100);
			atkup_6_lv = Mathf.Clamp(atkup_6_lv, 0, 100);
			atkup_7_lv = Mathf.Clamp(atkup_7_lv, 0, 100);
			atkup_8_lv = Mathf.Clamp(atkup_8_lv, 0, 100);
			atkup_9_lv = Mathf.Clamp(atkup_9_lv, 0, 100);
			atkup_10_lv = Mathf.Clamp(atkup_10_lv, 0, 100);

			matk_1_lv = Mathf.Clamp(matk_1_lv, 0, 100);
			matk_2_lv = Mathf.Clamp(matk_2_lv, 0, 100);
			matk_3_lv = Mathf.Clamp(matk_3_lv, 0, 100);
			matk_4_lv = Mathf.Clamp(matk_4_lv, 0, 100);
			matk_5_lv = Mathf.Clamp(matk_5_lv, 0, 100);
			matk_6_lv = Mathf.Clamp(matk_6_lv, 0, 100);
			matk_7_lv = Mathf.Clamp(matk_7_lv, 0, 100);
			matk_8_lv = Mathf.Clamp(matk_8_lv, 0, 100);
			matk_9_lv = Mathf.Clamp(matk_9_lv, 0, 100);
			matk_10_lv = Mathf.Clamp(matk_10_lv, 0, 100);

			matkup_1_lv = Mathf.Clamp(matkup_1_lv, 0, 100);
			matkup_2_lv = Mathf.Clamp(matkup_2_lv, 0, 100);
			matkup_3_lv = Mathf.Clamp(matkup_3_lv, 0, 100);
			matkup_4_lv = Mathf.Clamp(matkup_4_lv, 0, 100);
			matkup_5_lv = Mathf.Clamp(matkup_5_lv, 0, 100);
			matkup_6_lv = Mathf.Clamp(matkup_6_lv, 0, 100);
			matkup_7_lv = Mathf.Clamp(matkup_7_lv, 0, 100);
			matkup_8_lv = Mathf.Clamp(matkup_8_lv, 0, 100);
			matkup_9_lv = Mathf.Clamp(matkup_9_lv, 0, 100);
			matkup_10_lv = Mathf.Clamp(matkup_10_lv, 0, 100);

			def_1_lv = Mathf.Clamp(def_1_lv, 0, 100);
			def_2_lv = Mathf.Clamp(def_2_lv, 0, 100);
			def_3_lv = Mathf.Clamp(def_3_lv, 0, 100);
			def_4_lv = Mathf.Clamp(def_4_lv, 0, 100);
			def_5_lv = Mathf.Clamp(def_5_lv, 0, 100);
			def_6_lv = Mathf.Clamp(def_6_lv, 0, 100);
			def_7_lv = Mathf.Clamp(def_7_lv, 0, 100);
			def_8_lv = Mathf.Clamp(def_8_lv, 0, 100);
			def_9_lv = Mathf.Clamp(def_9_lv, 0, 100);
			def_10_lv = Mathf.Clamp(def_10_lv, 0, 100);

			defup_1_lv = Mathf.Clamp(defup_1_lv, 0, 100);
			defup_2_lv = Mathf.Clamp(defup_2_lv, 0, 100);
			defup_3_lv = Mathf.Clamp(defup_3_lv, 0, 100);
			defup_4_lv = Mathf.Clamp(defup_4_lv, 0, 100);
			defup_5_lv = Mathf.Clamp(defup_5_lv, 0, 100);
			defup_6_lv = Mathf.Clamp(defup_6_lv, 0, 100);
			defup_7_lv = Mathf.Clamp(defup_7_lv, 0, 100);
			defup_8_lv = Mathf.Clamp(defup_8_lv, 0, 100);
			defup_9_lv = Mathf.Clamp(defup_9_lv, 0, 100);
			defup_10_lv = Mathf.Clamp(defup_10_lv, 0, 100);

			mdef_1_lv = Mathf.Clamp(mdef_1_lv, 0, 100);
			mdef_2_lv = Mathf.Clamp(mdef_2_lv, 0, 100);
			mdef_3_lv = Mathf.Clamp(mdef_3_lv, 0, 100);
			mdef_4_lv = Mathf.Clamp(mdef_4_lv, 0, 100);
			mdef_5_lv = Mathf.Clamp(mdef_5_lv, 0, 100);
			mdef_6_lv = Mathf.Clamp(mdef_6_lv, 0, 100);
			mdef_7_lv = Mathf.Clamp(mdef_7_lv, 0, 100);
			mdef_8_lv = Mathf.Clamp(mdef_8_lv, 0, 100);
			mdef_9_lv = Mathf.Clamp(mdef_9_lv, 0, 100);
			mdef_10_lv = Mathf.Clamp(mdef_10_lv, 0, 100);

			mdefup_1_lv = Mathf.Clamp(mdefup_1_lv, 0, 100);
			mdefup_2_lv = Mathf.Clamp(mdefup_2_lv, 0, 100);
			mdefup_3_lv = Mathf.Clamp(mdefup_3_lv, 0, 100);
			mdefup_4_lv = Mathf.Clamp(mdefup_4_lv, 0, 100);
			mdefup_5_lv = Mathf.Clamp(mdefup_5_lv, 0, 100);
			mdefup_6_lv = Mathf.Clamp(mdefup_6_lv, 0, 100);
			mdefup_7_lv = Mathf.Clamp(mdefup_7_lv, 0, 100);
			mdefup_8_lv = Mathf.Clamp(mdefup_8_lv, 0, 100);
			mdefup_9_lv = Mathf.Clamp(mdefup_9_lv, 0, 100);
			mdefup_10_lv = Mathf.Clamp(mdefup_10_lv, 0, 100);

			// The npc…down levels use the same 0..100 range, so Rate_temp below adds at most 100
			// per slot across all 180 slots.
			npcatkdown_1_lv = Mathf.Clamp(npcatkdown_1_lv, 0, 100);
			npcatkdown_2_lv = Mathf.Clamp(npcatkdown_2_lv, 0, 100);
			npcatkdown_3_lv = Mathf.Clamp(npcatkdown_3_lv, 0, 100);
			npcatkdown_4_lv = Mathf.Clamp(npcatkdown_4_lv, 0, 100);
			npcatkdown_5_lv = Mathf.Clamp(npcatkdown_5_lv, 0, 100);
			npcatkdown_6_lv = Mathf.Clamp(npcatkdown_6_lv, 0, 100);
			npcatkdown_7_lv = Mathf.Clamp(npcatkdown_7_lv, 0, 100);
			npcatkdown_8_lv = Mathf.Clamp(npcatkdown_8_lv, 0, 100);
			npcatkdown_9_lv = Mathf.Clamp(npcatkdown_9_lv, 0, 100);
			npcatkdown_10_lv = Mathf.Clamp(npcatkdown_10_lv, 0, 100);

			npcmatkdown_1_lv = Mathf.Clamp(npcmatkdown_1_lv, 0, 100);
			npcmatkdown_2_lv = Mathf.Clamp(npcmatkdown_2_lv, 0, 100);
			npcmatkdown_3_lv = Mathf.Clamp(npcmatkdown_3_lv, 0, 100);
			npcmatkdown_4_lv = Mathf.Clamp(npcmatkdown_4_lv, 0, 100);
			npcmatkdown_5_lv = Mathf.Clamp(npcmatkdown_5_lv, 0, 100);
			npcmatkdown_6_lv = Mathf.Clamp(npcmatkdown_6_lv, 0, 100);
			npcmatkdown_7_lv = Mathf.Clamp(npcmatkdown_7_lv, 0, 100);
			npcmatkdown_8_lv = Mathf.Clamp(npcmatkdown_8_lv, 0, 100);
			npcmatkdown_9_lv = Mathf.Clamp(npcmatkdown_9_lv, 0, 100);
			npcmatkdown_10_lv = Mathf.Clamp(npcmatkdown_10_lv, 0, 100);

			npcdefdown_1_lv = Mathf.Clamp(npcdefdown_1_lv, 0, 100);
			npcdefdown_2_lv = Mathf.Clamp(npcdefdown_2_lv, 0, 100);
			npcdefdown_3_lv = Mathf.Clamp(npcdefdown_3_lv, 0, 100);
			npcdefdown_4_lv = Mathf.Clamp(npcdefdown_4_lv, 0, 100);
			npcdefdown_5_lv = Mathf.Clamp(npcdefdown_5_lv, 0, 100);
			npcdefdown_6_lv = Mathf.Clamp(npcdefdown_6_lv, 0, 100);
			npcdefdown_7_lv = Mathf.Clamp(npcdefdown_7_lv, 0, 100);
			npcdefdown_8_lv = Mathf.Clamp(npcdefdown_8_lv, 0, 100);
			npcdefdown_9_lv = Mathf.Clamp(npcdefdown_9_lv, 0, 100);
			npcdefdown_10_lv = Mathf.Clamp(npcdefdown_10_lv, 0, 100);

			npcmdefdown_1_lv = Mathf.Clamp(npcmdefdown_1_lv, 0, 100);
			npcmdefdown_2_lv = Mathf.Clamp(npcmdefdown_2_lv, 0, 100);
			npcmdefdown_3_lv = Mathf.Clamp(npcmdefdown_3_lv, 0, 100);
			npcmdefdown_4_lv = Mathf.Clamp(npcmdefdown_4_lv, 0, 100);
			npcmdefdown_5_lv = Mathf.Clamp(npcmdefdown_5_lv, 0, 100);
			npcmdefdown_6_lv = Mathf.Clamp(npcmdefdown_6_lv, 0, 100);
			npcmdefdown_7_lv = Mathf.Clamp(npcmdefdown_7_lv, 0, 100);
			npcmdefdown_8_lv = Mathf.Clamp(npcmdefdown_8_lv, 0, 100);
			npcmdefdown_9_lv = Mathf.Clamp(npcmdefdown_9_lv, 0, 100);
			npcmdefdown_10_lv = Mathf.Clamp(npcmdefdown_10_lv, 0, 100);

			npchpdown_1_lv = Mathf.Clamp(npchpdown_1_lv, 0, 100);
			npchpdown_2_lv = Mathf.Clamp(npchpdown_2_lv, 0, 100);
			npchpdown_3_lv = Mathf.Clamp(npchpdown_3_lv, 0, 100);
			npchpdown_4_lv = Mathf.Clamp(npchpdown_4_lv, 0, 100);
			npchpdown_5_lv = Mathf.Clamp(npchpdown_5_lv, 0, 100);
			npchpdown_6_lv = Mathf.Clamp(npchpdown_6_lv, 0, 100);
			npchpdown_7_lv = Mathf.Clamp(npchpdown_7_lv, 0, 100);
			npchpdown_8_lv = Mathf.Clamp(npchpdown_8_lv, 0, 100);
			npchpdown_9_lv = Mathf.Clamp(npchpdown_9_lv, 0, 100);
			npchpdown_10_lv = Mathf.Clamp(npchpdown_10_lv, 0, 100);

			//Slv
			all_1_slv = Mathf.Clamp(all_1_slv, 0, 3);
			// _slv values are clamped to 0..3, so the multiplier (1 + slv × Slv_Up) runs from
			// exactly 1 at 0 up to 1 + 3 × Slv_Up at 3. A stored 7 counts as 3 from here on,
			// although the name built above already used the stored 7 in its lookup key.
			all_2_slv = Mathf.Clamp(all_2_slv, 0, 3);
			all_3_slv = Mathf.Clamp(all_3_slv, 0, 3);
			all_4_slv = Mathf.Clamp(all_4_slv, 0, 3);
			all_5_slv = Mathf.Clamp(all_5_slv, 0, 3);
			all_6_slv = Mathf.Clamp(all_6_slv, 0, 3);
			all_7_slv = Mathf.Clamp(all_7_slv, 0, 3);
			all_8_slv = Mathf.Clamp(all_8_slv, 0, 3);
			all_9_slv = Mathf.Clamp(all_9_slv, 0, 3);
			all_10_slv = Mathf.Clamp(all_10_slv, 0, 3);

			// The hp_ clamp matches the all_ one. No category uses a different _slv range.
			hp_1_slv = Mathf.Clamp(hp_1_slv, 0, 3);
			hp_2_slv = Mathf.Clamp(hp_2_slv, 0, 3);
			hp_3_slv = Mathf.Clamp(hp_3_slv, 0, 3);
			hp_4_slv = Mathf.Clamp(hp_4_slv, 0, 3);
			hp_5_slv = Mathf.Clamp(hp_5_slv, 0, 3);
			hp_6_slv = Mathf.Clamp(hp_6_slv, 0, 3);
			hp_7_slv = Mathf.Clamp(hp_7_slv, 0, 3);
			hp_8_slv = Mathf.Clamp(hp_8_slv, 0, 3);
			hp_9_slv = Mathf.Clamp(hp_9_slv, 0, 3);
			hp_10_slv = Mathf.Clamp(hp_10_slv, 0, 3);

			hpup_1_slv = Mathf.Clamp(hpup_1_slv, 0, 3);
			hpup_2_slv = Mathf.Clamp(hpup_2_slv, 0, 3);
			hpup_3_slv = Mathf.Clamp(hpup_3_slv, 0, 3);
			hpup_4_slv = Mathf.Clamp(hpup_4_slv, 0, 3);
			hpup_5_slv = Mathf.Clamp(hpup_5_slv, 0, 3);
			hpup_6_slv = Mathf.Clamp(hpup_6_slv, 0, 3);
			hpup_7_slv = Mathf.Clamp(hpup_7_slv, 0, 3);
			hpup_8_slv = Mathf.Clamp(hpup_8_slv, 0, 3);
			hpup_9_slv = Mathf.Clamp(hpup_9_slv, 0, 3);
			hpup_10_slv = Mathf.Clamp(hpup_10_slv, 0, 3);

			mp_1_slv = Mathf.Clamp(mp_1_slv, 0, 3);
			mp_2_slv = Mathf.Clamp(mp_2_slv, 0, 3);
			mp_3_slv = Mathf.Clamp(mp_3_slv, 0, 3);
			mp_4_slv = Mathf.Clamp(mp_4_slv, 0, 3);
			mp_5_slv = Mathf.Clamp(mp_5_slv, 0, 3);
			mp_6_slv = Mathf.Clamp(mp_6_slv, 0, 3);
			mp_7_slv = Mathf.Clamp(mp_7_slv, 0, 3);
			mp_8_slv = Mathf.Clamp(mp_8_slv, 0, 3);
			mp_9_slv = Mathf.Clamp(mp_9_slv, 0, 3);
			mp_10_slv = Mathf.Clamp(mp_10_slv, 0, 3);

			mpup_1_slv = Mathf.Clamp(mpup_1_slv, 0, 3);
			mpup_2_slv = Mathf.Clamp(mpup_2_slv, 0, 3);
			mpup_3_slv = Mathf.Clamp(mpup_3_slv, 0, 3);
			mpup_4_slv = Mathf.Clamp(mpup_4_slv, 0, 3);
			mpup_5_slv = Mathf.Clamp(mpup_5_slv, 0, 3);
			mpup_6_slv = Mathf.Clamp(mpup_6_slv, 0, 3);
			mpup_7_slv = Mathf.Clamp(mpup_7_slv, 0, 3);
			mpup_8_slv = Mathf.Clamp(mpup_8_slv, 0, 3);
			mpup_9_slv = Mathf.Clamp(mpup_9_slv, 0, 3);
			mpup_10_slv = Mathf.Clamp(mpup_10_slv, 0, 3);

			atk_1_slv = Mathf.Clamp(atk_1_slv, 0, 3);
			atk_2_slv = Mathf.Clamp(atk_2_slv, 0, 3);
			atk_3_slv = Mathf.Clamp(atk_3_slv, 0, 3);
			atk_4_slv = Mathf.Clamp(atk_4_slv, 0, 3);
			atk_5_slv = Mathf.Clamp(atk_5_slv, 0, 3);
			atk_6_slv = Mathf.Clamp(atk_6_slv, 0, 3);
			atk_7_slv = Mathf.Clamp(atk_7_slv, 0, 3);
			atk_8_slv = Mathf.Clamp(atk_8_slv, 0, 3);
			atk_9_slv = Mathf.Clamp(atk_9_slv, 0, 3);
			atk_10_slv = Mathf.Clamp(atk_10_slv, 0, 3);

			atkup_1_slv = Mathf.Clamp(atkup_1_slv, 0, 3);
			atkup_2_slv = Mathf.Clamp(atkup_2_slv, 0, 3);
			atkup_3_slv = Mathf.Clamp(atkup_3_slv, 0, 3);
			atkup_4_slv = Mathf.Clamp(atkup_4_slv, 0, 3);
			atkup_5_slv = Mathf.Clamp(atkup_5_slv, 0, 3);
			atkup_6_slv = Mathf.Clamp(atkup_6_slv, 0, 3);
			atkup_7_slv = Mathf.Clamp(atkup_7_slv, 0, 3);
			atkup_8_slv = Mathf.Clamp(atkup_8_slv, 0, 3);
			atkup_9_slv = Mathf.Clamp(atkup_9_slv, 0, 3);
			atkup_10_slv = Mathf.Clamp(atkup_10_slv, 0, 3);

			matk_1_slv = Mathf.Clamp(matk_1_slv, 0, 3);
			matk_2_slv = Mathf.Clamp(matk_2_slv, 0, 3);
			matk_3_slv = Mathf.Clamp(matk_3_slv, 0, 3);
			matk_4_slv = Mathf.Clamp(matk_4_slv, 0, 3);
			matk_5_slv = Mathf.Clamp(matk_5_slv, 0, 3);
			matk_6_slv = Mathf.Clamp(matk_6_slv, 0, 3);
			matk_7_slv = Mathf.Clamp(matk_7_slv, 0, 3);
			matk_8_slv = Mathf.Clamp(matk_8_slv, 0, 3);
			matk_9_slv = Mathf.Clamp(matk_9_slv, 0, 3);
			matk_10_slv = Mathf.Clamp(matk_10_slv, 0, 3);

			matkup_1_slv = Mathf.Clamp(matkup_1_slv, 0, 3);
			matkup_2_slv = Mathf.Clamp(matkup_2_slv, 0, 3);
			matkup_3_slv = Mathf.Clamp(matkup_3_slv, 0, 3);
			matkup_4_slv = Mathf.Clamp(matkup_4_slv, 0, 3);
			matkup_5_slv = Mathf.Clamp(matkup_5_slv, 0, 3);
			matkup_6_slv = Mathf.Clamp(matkup_6_slv, 0, 3);
			matkup_7_slv = Mathf.Clamp(matkup_7_slv, 0, 3);
			matkup_8_slv = Mathf.Clamp(matkup_8_slv, 0, 3);
			matkup_9_slv = Mathf.Clamp(matkup_9_slv, 0, 3);
			matkup_10_slv = Mathf.Clamp(matkup_10_slv, 0, 3);

			def_1_slv = Mathf.Clamp(def_1_slv, 0, 3);
			def_2_slv = Mathf.Clamp(def_2_slv, 0, 3);
			def_3_slv = Mathf.Clamp(def_3_slv, 0, 3);
			def_4_slv = Mathf.Clamp(def_4_slv, 0, 3);
			def_5_slv = Mathf.Clamp(def_5_slv, 0, 3);
			def_6_slv = Mathf.Clamp(def_6_slv, 0, 3);
			def_7_slv = Mathf.Clamp(def_7_slv, 0, 3);
			def_8_slv = Mathf.Clamp(def_8_slv, 0, 3);
			def_9_slv = Mathf.Clamp(def_9_slv, 0, 3);
			def_10_slv = Mathf.Clamp(def_10_slv, 0, 3);

			defup_1_slv = Mathf.Clamp(defup_1_slv, 0, 3);
			defup_2_slv = Mathf.Clamp(defup_2_slv, 0, 3);
			defup_3_slv = Mathf.Clamp(defup_3_slv, 0, 3);
			defup_4_slv = Mathf.Clamp(defup_4_slv, 0, 3);
			defup_5_slv = Mathf.Clamp(defup_5_slv, 0, 3);
			defup_6_slv = Mathf.Clamp(defup_6_slv, 0, 3);
			defup_7_slv = Mathf.Clamp(defup_7_slv, 0, 3);
			defup_8_slv = Mathf.Clamp(defup_8_slv, 0, 3);
			defup_9_slv = Mathf.Clamp(defup_9_slv, 0, 3);
			defup_10_slv = Mathf.Clamp(defup_10_slv, 0, 3);

			mdef_1_slv = Mathf.Clamp(mdef_1_slv, 0, 3);
			mdef_2_slv = Mathf.Clamp(mdef_2_slv, 0, 3);
			mdef_3_slv = Mathf.Clamp(mdef_3_slv, 0, 3);
			mdef_4_slv = Mathf.Clamp(mdef_4_slv, 0, 3);
			mdef_5_slv = Mathf.Clamp(mdef_5_slv, 0, 3);
			mdef_6_slv = Mathf.Clamp(mdef_6_slv, 0, 3);
			mdef_7_slv = Mathf.Clamp(mdef_7_slv, 0, 3);
			mdef_8_slv = Mathf.Clamp(mdef_8_slv, 0, 3);
			mdef_9_slv = Mathf.Clamp(mdef_9_slv, 0, 3);
			mdef_10_slv = Mathf.Clamp(mdef_10_slv, 0, 3);

			mdefup_1_slv = Mathf.Clamp(mdefup_1_slv, 0, 3);
			mdefup_2_slv = Mathf.Clamp(mdefup_2_slv, 0, 3);
			mdefup_3_slv = Mathf.Clamp(mdefup_3_slv, 0, 3);
			mdefup_4_slv = Mathf.Clamp(mdefup_4_slv, 0, 3);
			mdefup_5_slv = Mathf.Clamp(mdefup_5_slv, 0, 3);
			mdefup_6_slv = Mathf.Clamp(mdefup_6_slv, 0, 3);
			mdefup_7_slv = Mathf.Clamp(mdefup_7_slv, 0, 3);
			mdefup_8_slv = Mathf.Clamp(mdefup_8_slv, 0, 3);
			mdefup_9_slv = Mathf.Clamp(mdefup_9_slv, 0, 3);
			mdefup_10_slv = Mathf.Clamp(mdefup_10_slv, 0, 3);

			npcatkdown_1_slv = Mathf.Clamp(npcatkdown_1_slv, 0, 3);
			npcatkdown_2_slv = Mathf.Clamp(npcatkdown_2_slv, 0, 3);
			npcatkdown_3_slv = Mathf.Clamp(npcatkdown_3_slv, 0, 3);
			npcatkdown_4_slv = Mathf.Clamp(npcatkdown_4_slv, 0, 3);
			npcatkdown_5_slv = Mathf.Clamp(npcatkdown_5_slv, 0, 3);
			npcatkdown_6_slv = Mathf.Clamp(npcatkdown_6_slv, 0, 3);
			npcatkdown_7_slv = Mathf.Clamp(npcatkdown_7_slv, 0, 3);
			npcatkdown_8_slv = Mathf.Clamp(npcatkdown_8_slv, 0, 3);
			npcatkdown_9_slv = Mathf.Clamp(npcatkdown_9_slv, 0, 3);
			npcatkdown_10_slv = Mathf.Clamp(npcatkdown_10_slv, 0, 3);

			npcmatkdown_1_slv = Mathf.Clamp(npcmatkdown_1_slv, 0, 3);
			npcmatkdown_2_slv = Mathf.Clamp(npcmatkdown_2_slv, 0, 3);
			npcmatkdown_3_slv = Mathf.Clamp(npcmatkdown_3_slv, 0, 3);
			npcmatkdown_4_slv = Mathf.Clamp(npcmatkdown_4_slv, 0, 3);
			npcmatkdown_5_slv = Mathf.Clamp(npcmatkdown_5_slv, 0, 3);
			npcmatkdown_6_slv = Mathf.Clamp(npcmatkdown_6_slv, 0, 3);
			npcmatkdown_7_slv = Mathf.Clamp(npcmatkdown_7_slv, 0, 3);
			npcmatkdown_8_slv = Mathf.Clamp(npcmatkdown_8_slv, 0, 3);
			npcmatkdown_9_slv = Mathf.Clamp(npcmatkdown_9_slv, 0, 3);
			npcmatkdown_10_slv = Mathf.Clamp(npcmatkdown_10_slv, 0, 3);

			npcdefdown_1_slv = Mathf.Clamp(npcdefdown_1_slv, 0, 3);
			npcdefdown_2_slv = Mathf.Clamp(npcdefdown_2_slv, 0, 3);
			npcdefdown_3_slv = Mathf.Clamp(npcdefdown_3_slv, 0, 3);
			npcdefdown_4_slv = Mathf.Clamp(npcdefdown_4_slv, 0, 3);
			npcdefdown_5_slv = Mathf.Clamp(npcdefdown_5_slv, 0, 3);
			npcdefdown_6_slv = Mathf.Clamp(npcdefdown_6_slv, 0, 3);
			npcdefdown_7_slv = Mathf.Clamp(npcdefdown_7_slv, 0, 3);
			npcdefdown_8_slv = Mathf.Clamp(npcdefdown_8_slv, 0, 3);
			npcdefdown_9_slv = Mathf.Clamp(npcdefdown_9_slv, 0, 3);
			npcdefdown_10_slv = Mathf.Clamp(npcdefdown_10_slv, 0, 3);
			// npcmdefdown_ _slv values get the same 0..3 range as the rest.
			npcmdefdown_1_slv = Mathf.Clamp(npcmdefdown_1_slv, 0, 3);
			npcmdefdown_2_slv = Mathf.Clamp(npcmdefdown_2_slv, 0, 3);
			npcmdefdown_3_slv = Mathf.Clamp(npcmdefdown_3_slv, 0, 3);
			npcmdefdown_4_slv = Mathf.Clamp(npcmdefdown_4_slv, 0, 3);
			npcmdefdown_5_slv = Mathf.Clamp(npcmdefdown_5_slv, 0, 3);
			npcmdefdown_6_slv = Mathf.Clamp(npcmdefdown_6_slv, 0, 3);
			npcmdefdown_7_slv = Mathf.Clamp(npcmdefdown_7_slv, 0, 3);
			npcmdefdown_8_slv = Mathf.Clamp(npcmdefdown_8_slv, 0, 3);
			npcmdefdown_9_slv = Mathf.Clamp(npcmdefdown_9_slv, 0, 3);
			npcmdefdown_10_slv = Mathf.Clamp(npcmdefdown_10_slv, 0, 3);

			npchpdown_1_slv = Mathf.Clamp(npchpdown_1_slv, 0, 3);
			npchpdown_2_slv = Mathf.Clamp(npchpdown_2_slv, 0, 3);
			npchpdown_3_slv = Mathf.Clamp(npchpdown_3_slv, 0, 3);
			npchpdown_4_slv = Mathf.Clamp(npchpdown_4_slv, 0, 3);
			npchpdown_5_slv = Mathf.Clamp(npchpdown_5_slv, 0, 3);
			npchpdown_6_slv = Mathf.Clamp(npchpdown_6_slv, 0, 3);
			npchpdown_7_slv = Mathf.Clamp(npchpdown_7_slv, 0, 3);
			npchpdown_8_slv = Mathf.Clamp(npchpdown_8_slv, 0, 3);
			npchpdown_9_slv = Mathf.Clamp(npchpdown_9_slv, 0, 3);
			npchpdown_10_slv = Mathf.Clamp(npchpdown_10_slv, 0, 3);

			//閲嶆柊绠楄川

			all_1 = all_1_lv * 0.001f * (1+(all_1_slv*Slv_Up));
			// all_k gains 0.001 × k per level. all_2 at level 40 with _slv 0 gives 40 × 0.002 × 1
			// = 0.08. These ten values are summed into Artifact_all, and every other category
			// total is multiplied by (1 + Artifact_all).
			all_2 = all_2_lv * 0.002f * (1+(all_2_slv*Slv_Up));
			all_3 = all_3_lv * 0.003f * (1+(all_3_slv*Slv_Up));
			all_4 = all_4_lv * 0.004f * (1+(all_4_slv*Slv_Up));
			all_5 = all_5_lv * 0.005f * (1+(all_5_slv*Slv_Up));
			all_6 = all_6_lv * 0.006f * (1+(all_6_slv*Slv_Up));
			all_7 = all_7_lv * 0.007f * (1+(all_7_slv*Slv_Up));
			all_8 = all_8_lv * 0.008f * (1+(all_8_slv*Slv_Up));
			all_9 = all_9_lv * 0.009f * (1+(all_9_slv*Slv_Up));
			// all_10 at level 100 with _slv 0 gives 1.0. With all ten all_ slots at level 100 and
			// _slv 0, the sum is 100 × (0.001 + … + 0.01) = 5.5, so every other total would be
			// multiplied by 6.5.
			all_10 = all_10_lv * 0.01f * (1+(all_10_slv*Slv_Up));

			// Hp_k gains 0.01 × k per level, ten times the all_ rate. Hp_3 at level 20 with _slv 0
			// gives 20 × 0.03 = 0.6, which the panel shows as 60.0% before the Artifact_all
			// factor.
			Hp_1 = hp_1_lv * 0.01f * (1+(hp_1_slv*Slv_Up));
			Hp_2 = hp_2_lv * 0.02f * (1+(hp_2_slv*Slv_Up));
			Hp_3 = hp_3_lv * 0.03f * (1+(hp_3_slv*Slv_Up));
			Hp_4 = hp_4_lv * 0.04f * (1+(hp_4_slv*Slv_Up));
			Hp_5 = hp_5_lv * 0.05f * (1+(hp_5_slv*Slv_Up));
			Hp_6 = hp_6_lv * 0.06f * (1+(hp_6_slv*Slv_Up));
			Hp_7 = hp_7_lv * 0.07f * (1+(hp_7_slv*Slv_Up));
			Hp_8 = hp_8_lv * 0.08f * (1+(hp_8_slv*Slv_Up));
			Hp_9 = hp_9_lv * 0.09f * (1+(hp_9_slv*Slv_Up));
			// Hp_10 has the largest rate of the group, 0.1 per level.
			Hp_10 = hp_10_lv * 0.1f * (1+(hp_10_slv*Slv_Up));

			// HpUp_k is a flat amount per level that grows by 60 per slot, from 300 for slot 1 to
			// 840 for slot 10. HpUp_2 at level 5 with _slv 0 gives 5 × 360 = 1800. Its total is
			// printed rounded, with no percent sign.
			HpUp_1 = hpup_1_lv * 300 * (1+(hpup_1_slv*Slv_Up));
			HpUp_2 = hpup_2_lv * 360 * (1+(hpup_2_slv*Slv_Up));
			HpUp_3 = hpup_3_lv * 420 * (1+(hpup_3_slv*Slv_Up));
			HpUp_4 = hpup_4_lv * 480 * (1+(hpup_4_slv*Slv_Up));
			HpUp_5 = hpup_5_lv * 540 * (1+(hpup_5_slv*Slv_Up));
			HpUp_6 = hpup_6_lv * 600 * (1+(hpup_6_slv*Slv_Up));
			HpUp_7 = hpup_7_lv * 660 * (1+(hpup_7_slv*Slv_Up));
			HpUp_8 = hpup_8_lv * 720 * (1+(hpup_8_slv*Slv_Up));
			HpUp_9 = hpup_9_lv * 780 * (1+(hpup_9_slv*Slv_Up));
			HpUp_10 = hpup_10_lv * 840 * (1+(hpup_10_slv*Slv_Up));

			// Mp_k uses the same 0.01 × k rate as Hp_k. Mp_5 at level 10 gives 0.5 with _slv 0.
			Mp_1 = mp_1_lv * 0.01f * (1+(mp_1_slv*Slv_Up));
			Mp_2 = mp_2_lv * 0.02f * (1+(mp_2_slv*Slv_Up));
			Mp_3 = mp_3_lv * 0.03f * (1+(mp_3_slv*Slv_Up));
			Mp_4 = mp_4_lv * 0.04f * (1+(mp_4_slv*Slv_Up));
			Mp_5 = mp_5_lv * 0.05f * (1+(mp_5_slv*Slv_Up));
			Mp_6 = mp_6_lv * 0.06f * (1+(mp_6_slv*Slv_Up));
			Mp_7 = mp_7_lv * 0.07f * (1+(mp_7_slv*Slv_Up));
			Mp_8 = mp_8_lv * 0.08f * (1+(mp_8_slv*Slv_Up));
			Mp_9 = mp_9_lv * 0.09f * (1+(mp_9_slv*Slv_Up));
			Mp_10 = mp_10_lv * 0.1f * (1+(mp_10_slv*Slv_Up));

			// MpUp_k starts at 80 for slot 1 and grows by 20 per slot to 260. MpUp_4 at level 10
			// with _slv 0 gives 10 × 140 = 1400.
			MpUp_1 = mpup_1_lv * 80 * (1+(mpup_1_slv*Slv_Up));
			MpUp_2 = mpup_2_lv * 100 * (1+(mpup_2_slv*Slv_Up));
			MpUp_3 = mpup_3_lv * 120 * (1+(mpup_3_slv*Slv_Up));
			MpUp_4 = mpup_4_lv * 140 * (1+(mpup_4_slv*Slv_Up));
			MpUp_5 = mpup_5_lv * 160 * (1+(mpup_5_slv*Slv_Up));
			MpUp_6 = mpup_6_lv * 180 * (1+(mpup_6_slv*Slv_Up));
			MpUp_7 = mpup_7_lv * 200 * (1+(mpup_7_slv*Slv_Up));
			MpUp_8 = mpup_8_lv * 220 * (1+(mpup_8_slv*Slv_Up));
			MpUp_9 = mpup_9_lv * 240 * (1+(mpup_9_slv*Slv_Up));
			MpUp_10 = mpup_10_lv * 260 * (1+(mpup_10_slv*Slv_Up));

			// Atk_k uses the 0.01 × k percentage rate. Atk_1 at level 100 with _slv 0 gives 1.0,
			// shown as 100.0%.
			Atk_1 = atk_1_lv * 0.01f * (1+(atk_1_slv*Slv_Up));
			Atk_2 = atk_2_lv * 0.02f * (1+(atk_2_slv*Slv_Up));
			Atk_3 = atk_3_lv * 0.03f * (1+(atk_3_slv*Slv_Up));
			Atk_4 = atk_4_lv * 0.04f * (1+(atk_4_slv*Slv_Up));
			Atk_5 = atk_5_lv * 0.05f * (1+(atk_5_slv*Slv_Up));
			Atk_6 = atk_6_lv * 0.06f * (1+(atk_6_slv*Slv_Up));
			Atk_7 = atk_7_lv * 0.07f * (1+(atk_7_slv*Slv_Up));
			Atk_8 = atk_8_lv * 0.08f * (1+(atk_8_slv*Slv_Up));
			Atk_9 = atk_9_lv * 0.09f * (1+(atk_9_slv*Slv_Up));
			Atk_10 = atk_10_lv * 0.1f * (1+(atk_10_slv*Slv_Up));

			// AtkUp_k starts at 100 and grows by 50 per slot to 550. AtkUp_3 at level 8 with _slv
			// 0 gives 8 × 200 = 1600.
			AtkUp_1 = atkup_1_lv * 100 * (1+(atkup_1_slv*Slv_Up));
			AtkUp_2 = atkup_2_lv * 150 * (1+(atkup_2_slv*Slv_Up));
			AtkUp_3 = atkup_3_lv * 200 * (1+(atkup_3_slv*Slv_Up));
			AtkUp_4 = atkup_4_lv * 250 * (1+(atkup_4_slv*Slv_Up));
			AtkUp_5 = atkup_5_lv * 300 * (1+(atkup_5_slv*Slv_Up));
			AtkUp_6 = atkup_6_lv * 350 * (1+(atkup_6_slv*Slv_Up));
			AtkUp_7 = atkup_7_lv * 400 * (1+(atkup_7_slv*Slv_Up));
			AtkUp_8 = atkup_8_lv * 450 * (1+(atkup_8_slv*Slv_Up));
			AtkUp_9 = atkup_9_lv * 500 * (1+(atkup_9_slv*Slv_Up));
			AtkUp_10 = atkup_10_lv * 550 * (1+(atkup_10_slv*Slv_Up));

			// Matk_k mirrors Atk_k in rate.
			Matk_1 = matk_1_lv * 0.01f * (1+(matk_1_slv*Slv_Up));
			Matk_2 = matk_2_lv * 0.02f * (1+(matk_2_slv*Slv_Up));
			Matk_3 = matk_3_lv * 0.03f * (1+(matk_3_slv*Slv_Up));
			Matk_4 = matk_4_lv * 0.04f * (1+(matk_4_slv*Slv_Up));
			Matk_5 = matk_5_lv * 0.05f * (1+(matk_5_slv*Slv_Up));
			Matk_6 = matk_6_lv * 0.06f * (1+(matk_6_slv*Slv_Up));
			Matk_7 = matk_7_lv * 0.07f * (1+(matk_7_slv*Slv_Up));
			Matk_8 = matk_8_lv * 0.08f * (1+(matk_8_slv*Slv_Up));
			Matk_9 = matk_9_lv * 0.09f * (1+(matk_9_slv*Slv_Up));
			Matk_10 = matk_10_lv * 0.1f * (1+(matk_10_slv*Slv_Up));

			// MatkUp_k mirrors AtkUp_k: 100 up to 550 per level.
			MatkUp_1 = matkup_1_lv * 100 * (1+(matkup_1_slv*Slv_Up));
			MatkUp_2 = matkup_2_lv * 150 * (1+(matkup_2_slv*Slv_Up));
			MatkUp_3 = matkup_3_lv * 200 * (1+(matkup_3_slv*Slv_Up));
			MatkUp_4 = matkup_4_lv * 250 * (1+(matkup_4_slv*Slv_Up));
			MatkUp_5 = matkup_5_lv * 300 * (1+(matkup_5_slv*Slv_Up));
			MatkUp_6 = matkup_6_lv * 350 * (1+(matkup_6_slv*Slv_Up));
			MatkUp_7 = matkup_7_lv * 400 * (1+(matkup_7_slv*Slv_Up));
			MatkUp_8 = matkup_8_lv * 450 * (1+(matkup_8_slv*Slv_Up));
			MatkUp_9 = matkup_9_lv * 500 * (1+(matkup_9_slv*Slv_Up));
			MatkUp_10 = matkup_10_lv * 550 * (1+(matkup_10_slv*Slv_Up));

			// Def_k uses the 0.01 × k rate. Def_2 at level 15 with _slv 0 gives 0.3.
			Def_1 = def_1_lv * 0.01f * (1+(def_1_slv*Slv_Up));
			Def_2 = def_2_lv * 0.02f * (1+(def_2_slv*Slv_Up));
			Def_3 = def_3_lv * 0.03f * (1+(def_3_slv*Slv_Up));
			Def_4 = def_4_lv * 0.04f * (1+(def_4_slv*Slv_Up));
			Def_5 = def_5_lv * 0.05f * (1+(def_5_slv*Slv_Up));
			Def_6 = def_6_lv * 0.06f * (1+(def_6_slv*Slv_Up));
			Def_7 = def_7_lv * 0.07f * (1+(def_7_slv*Slv_Up));
			Def_8 = def_8_lv * 0.08f * (1+(def_8_slv*Slv_Up));
			Def_9 = def_9_lv * 0.09f * (1+(def_9_slv*Slv_Up));
			Def_10 = def_10_lv * 0.1f * (1+(def_10_slv*Slv_Up));

			// DefUp_k starts at 50 and grows by 10 per slot to 140. DefUp_6 at level 12 with _slv
			// 0 gives 12 × 100 = 1200.
			DefUp_1 = defup_1_lv * 50 * (1+(defup_1_slv*Slv_Up));
			DefUp_2 = defup_2_lv * 60 * (1+(defup_2_slv*Slv_Up));
			DefUp_3 = defup_3_lv * 70 * (1+(defup_3_slv*Slv_Up));
			DefUp_4 = defup_4_lv * 80 * (1+(defup_4_slv*Slv_Up));
			DefUp_5 = defup_5_lv * 90 * (1+(defup_5_slv*Slv_Up));
			DefUp_6 = defup_6_lv * 100 * (1+(defup_6_slv*Slv_Up));
			DefUp_7 = defup_7_lv * 110 * (1+(defup_7_slv*Slv_Up));
			DefUp_8 = defup_8_lv * 120 * (1+(defup_8_slv*Slv_Up));
			DefUp_9 = defup_9_lv * 130 * (1+(defup_9_slv*Slv_Up));
			DefUp_10 = defup_10_lv * 140 * (1+(defup_10_slv*Slv_Up));

			// Mdef_k mirrors Def_k.
			Mdef_1 = mdef_1_lv * 0.01f * (1+(mdef_1_slv*Slv_Up));
			Mdef_2 = mdef_2_lv * 0.02f * (1+(mdef_2_slv*Slv_Up));
			Mdef_3 = mdef_3_lv * 0.03f * (1+(mdef_3_slv*Slv_Up));
			Mdef_4 = mdef_4_lv * 0.04f * (1+(mdef_4_slv*Slv_Up));
			Mdef_5 = mdef_5_lv * 0.05f * (1+(mdef_5_slv*Slv_Up));
			Mdef_6 = mdef_6_lv * 0.06f * (1+(mdef_6_slv*Slv_Up));
			Mdef_7 = mdef_7_lv * 0.07f * (1+(mdef_7_slv*Slv_Up));
			Mdef_8 = mdef_8_lv * 0.08f * (1+(mdef_8_slv*Slv_Up));
			Mdef_9 = mdef_9_lv * 0.09f * (1+(mdef_9_slv*Slv_Up));
			Mdef_10 = mdef_10_lv * 0.1f * (1+(mdef_10_slv*Slv_Up));

			// MdefUp_k mirrors DefUp_k: 50 up to 140 per level.
			MdefUp_1 = mdefup_1_lv * 50 * (1+(mdefup_1_slv*Slv_Up));
			MdefUp_2 = mdefup_2_lv * 60 * (1+(mdefup_2_slv*Slv_Up));
			MdefUp_3 = mdefup_3_lv * 70 * (1+(mdefup_3_slv*Slv_Up));
			MdefUp_4 = mdefup_4_lv * 80 * (1+(mdefup_4_slv*Slv_Up));
			MdefUp_5 = mdefup_5_lv * 90 * (1+(mdefup_5_slv*Slv_Up));
			MdefUp_6 = mdefup_6_lv * 100 * (1+(mdefup_6_slv*Slv_Up));
			MdefUp_7 = mdefup_7_lv * 110 * (1+(mdefup_7_slv*Slv_Up));
			MdefUp_8 = mdefup_8_lv * 120 * (1+(mdefup_8_slv*Slv_Up));
			MdefUp_9 = mdefup_9_lv * 130 * (1+(mdefup_9_slv*Slv_Up));
			MdefUp_10 = mdefup_10_lv * 140 * (1+(mdefup_10_slv*Slv_Up));

			// NpcAtkDown_k is a flat amount per level, 100 for slot 1 rising by 50 to 550, the
			// same table as AtkUp. NpcAtkDown_5 at level 4 with _slv 0 gives 4 × 300 = 1200.
			NpcAtkDown_1 = npcatkdown_1_lv * 100 * (1+(npcatkdown_1_slv*Slv_Up));
			NpcAtkDown_2 = npcatkdown_2_lv * 150 * (1+(npcatkdown_2_slv*Slv_Up));
			NpcAtkDown_3 = npcatkdown_3_lv * 200 * (1+(npcatkdown_3_slv*Slv_Up));
			NpcAtkDown_4 = npcatkdown_4_lv * 250 * (1+(npcatkdown_4_slv*Slv_Up));
			NpcAtkDown_5 = npcatkdown_5_lv * 300 * (1+(npcatkdown_5_slv*Slv_Up));
			NpcAtkDown_6 = npcatkdown_6_lv * 350 * (1+(npcatkdown_6_slv*Slv_Up));
			NpcAtkDown_7 = npcatkdown_7_lv * 400 * (1+(npcatkdown_7_slv*Slv_Up));
			NpcAtkDown_8 = npcatkdown_8_lv * 450 * (1+(npcatkdown_8_slv*Slv_Up));
			NpcAtkDown_9 = npcatkdown_9_lv * 500 * (1+(npcatkdown_9_slv*Slv_Up));
			NpcAtkDown_10 = npcatkdown_10_lv * 550 * (1+(npcatkdown_10_slv*Slv_Up));

			// NpcMatkDown_k uses the same table as NpcAtkDown_k.
			NpcMatkDown_1 = npcmatkdown_1_lv * 100 * (1+(npcmatkdown_1_slv*Slv_Up));
			NpcMatkDown_2 = npcmatkdown_2_lv * 150 * (1+(npcmatkdown_2_slv*Slv_Up));
			NpcMatkDown_3 = npcmatkdown_3_lv * 200 * (1+(npcmatkdown_3_slv*Slv_Up));
			NpcMatkDown_4 = npcmatkdown_4_lv * 250 * (1+(npcmatkdown_4_slv*Slv_Up));
			NpcMatkDown_5 = npcmatkdown_5_lv * 300 * (1+(npcmatkdown_5_slv*Slv_Up));
			NpcMatkDown_6 = npcmatkdown_6_lv * 350 * (1+(npcmatkdown_6_slv*Slv_Up));
			NpcMatkDown_7 = npcmatkdown_7_lv * 400 * (1+(npcmatkdown_7_slv*Slv_Up));
			NpcMatkDown_8 = npcmatkdown_8_lv * 450 * (1+(npcmatkdown_8_slv*Slv_Up));
			NpcMatkDown_9 = npcmatkdown_9_lv * 500 * (1+(npcmatkdown_9_slv*Slv_Up));
			NpcMatkDown_10 = npcmatkdown_10_lv * 550 * (1+(npcmatkdown_10_slv*Slv_Up));

			// NpcDefDown_k uses the same table as well.
			NpcDefDown_1 = npcdefdown_1_lv * 100 * (1+(npcdefdown_1_slv*Slv_Up));
			NpcDefDown_2 = npcdefdown_2_lv * 150 * (1+(npcdefdown_2_slv*Slv_Up));
			NpcDefDown_3 = npcdefdown_3_lv * 200 * (1+(npcdefdown_3_slv*Slv_Up));
			NpcDefDown_4 = npcdefdown_4_lv * 250 * (1+(npcdefdown_4_slv*Slv_Up));
			NpcDefDown_5 = npcdefdown_5_lv * 300 * (1+(npcdefdown_5_slv*Slv_Up));
			NpcDefDown_6 = npcdefdown_6_lv * 350 * (1+(npcdefdown_6_slv*Slv_Up));
			NpcDefDown_7 = npcdefdown_7_lv * 400 * (1+(npcdefdown_7_slv*Slv_Up));
			NpcDefDown_8 = npcdefdown_8_lv * 450 * (1+(npcdefdown_8_slv*Slv_Up));
			NpcDefDown_9 = npcdefdown_9_lv * 500 * (1+(npcdefdown_9_slv*Slv_Up));
			NpcDefDown_10 = npcdefdown_10_lv * 550 * (1+(npcdefdown_10_slv*Slv_Up));

			// NpcMdefDown_k completes the four npc…down categories that share the 100 to 550
			// table.
			NpcMdefDown_1 = npcmdefdown_1_lv * 100 * (1+(npcmdefdown_1_slv*Slv_Up));
			NpcMdefDown_2 = npcmdefdown_2_lv * 150 * (1+(npcmdefdown_2_slv*Slv_Up));
			NpcMdefDown_3 = npcmdefdown_3_lv * 200 * (1+(npcmdefdown_3_slv*Slv_Up));
			NpcMdefDown_4 = npcmdefdown_4_lv * 250 * (1+(npcmdefdown_4_slv*Slv_Up));
			NpcMdefDown_5 = npcmdefdown_5_lv * 300 * (1+(npcmdefdown_5_slv*Slv_Up));
			NpcMdefDown_6 = npcmdefdown_6_lv * 350 * (1+(npcmdefdown_6_slv*Slv_Up));
			NpcMdefDown_7 = npcmdefdown_7_lv * 400 * (1+(npcmdefdown_7_slv*Slv_Up));
			NpcMdefDown_8 = npcmdefdown_8_lv * 450 * (1+(npcmdefdown_8_slv*Slv_Up));
			NpcMdefDown_9 = npcmdefdown_9_lv * 500 * (1+(npcmdefdown_9_slv*Slv_Up));
			NpcMdefDown_10 = npcmdefdown_10_lv * 550 * (1+(npcmdefdown_10_slv*Slv_Up));

			// NpcHpDown_k uses the HpUp table, 300 rising by 60 to 840. NpcHpDown_10 at level 100
			// with _slv 0 gives 84000 before the Artifact_all factor.
			NpcHpDown_1 = npchpdown_1_lv * 300 * (1+(npchpdown_1_slv*Slv_Up));
			NpcHpDown_2 = npchpdown_2_lv * 360 * (1+(npchpdown_2_slv*Slv_Up));
			NpcHpDown_3 = npchpdown_3_lv * 420 * (1+(npchpdown_3_slv*Slv_Up));
			NpcHpDown_4 = npchpdown_4_lv * 480 * (1+(npchpdown_4_slv*Slv_Up));
			NpcHpDown_5 = npchpdown_5_lv * 540 * (1+(npchpdown_5_slv*Slv_Up));
			NpcHpDown_6 = npchpdown_6_lv * 600 * (1+(npchpdown_6_slv*Slv_Up));
			NpcHpDown_7 = npchpdown_7_lv * 660 * (1+(npchpdown_7_slv*Slv_Up));
			NpcHpDown_8 = npchpdown_8_lv * 720 * (1+(npchpdown_8_slv*Slv_Up));
			NpcHpDown_9 = npchpdown_9_lv * 780 * (1+(npchpdown_9_slv*Slv_Up));
			NpcHpDown_10 = npchpdown_10_lv * 840 * (1+(npchpdown_10_slv*Slv_Up));

			//鍊嶆暟璁＄畻

			Artifact_all = all_1 + all_2 + all_3 + all_4 + all_5 + all_6 + all_7 + all_8 + all_9 + all_10;

			// Each category total is the plain sum of its ten slot values, scaled by (1 +
			// Artifact_all), which the line just above computes and which is not scaled itself. Hp
			// slots summing to 0.6 with Artifact_all at 0.08 give 0.6 × 1.08 = 0.648, shown as
			// 64.8%. With no all_ levels the factor is exactly 1.
			Artifact_Hp = (Hp_1 + Hp_2 + Hp_3 + Hp_4 + Hp_5 + Hp_6 + Hp_7 + Hp_8 + Hp_9 + Hp_10)*(1+Artifact_all);
			// Flat totals get the same factor as the percentage totals. A HpUp sum of 1800 with
			// Artifact_all at 0.08 becomes 1944.
			Artifact_HpUp = (HpUp_1 + HpUp_2 + HpUp_3 + HpUp_4 + HpUp_5 + HpUp_6 + HpUp_7 + HpUp_8 + HpUp_9 + HpUp_10)*(1+Artifact_all);

			// The Mp pair follows the Hp pair: a fraction total and a flat total, each multiplied
			// by (1 + Artifact_all).
			Artifact_Mp = (Mp_1 + Mp_2 + Mp_3 + Mp_4 + Mp_5 + Mp_6 + Mp_7 + Mp_8 + Mp_9 + Mp_10)*(1+Artifact_all);
			Artifact_MpUp = (MpUp_1 + MpUp_2 + MpUp_3 + MpUp_4 + MpUp_5 + MpUp_6 + MpUp_7 + MpUp_8 + MpUp_9 + MpUp_10)*(1+Artifact_all);

			// Atk slot values summing to 1.0 with Artifact_all at 0.08 give 1.08, shown as 108.0%.
			Artifact_Atk = (Atk_1 + Atk_2 + Atk_3 + Atk_4 + Atk_5 + Atk_6 + Atk_7 + Atk_8 + Atk_9 + Atk_10)*(1+Artifact_all);
			Artifact_AtkUp = (AtkUp_1 + AtkUp_2 + AtkUp_3 + AtkUp_4 + AtkUp_5 + AtkUp_6 + AtkUp_7 + AtkUp_8 + AtkUp_9 + AtkUp_10)*(1+Artifact_all);

			// The Matk pair is scaled in the same way as the Atk pair.
			Artifact_Matk = (Matk_1 + Matk_2 + Matk_3 + Matk_4 + Matk_5 + Matk_6 + Matk_7 + Matk_8 + Matk_9 + Matk_10)*(1+Artifact_all);
			Artifact_MatkUp = (MatkUp_1 + MatkUp_2 + MatkUp_3 + MatkUp_4 + MatkUp_5 + MatkUp_6 + MatkUp_7 + MatkUp_8 + MatkUp_9 + MatkUp_10)*(1+Artifact_all);

			// The Def pair is scaled in the same way. DefUp slots summing to 1200 with
			// Artifact_all at 0.5 give 1800.
			Artifact_Def = (Def_1 + Def_2 + Def_3 + Def_4 + Def_5 + Def_6 + Def_7 + Def_8 + Def_9 + Def_10)*(1+Artifact_all);
			Artifact_DefUp = (DefUp_1 + DefUp_2 + DefUp_3 + DefUp_4 + DefUp_5 + DefUp_6 + DefUp_7 + DefUp_8 + DefUp_9 + DefUp_10)*(1+Artifact_all);

			// The Mdef pair completes the player percentage and flat totals.
			Artifact_Mdef = (Mdef_1 + Mdef_2 + Mdef_3 + Mdef_4 + Mdef_5 + Mdef_6 + Mdef_7 + Mdef_8 + Mdef_9 + Mdef_10)*(1+Artifact_all);
			Artifact_MdefUp = (MdefUp_1 + MdefUp_2 + MdefUp_3 + MdefUp_4 + MdefUp_5 + MdefUp_6 + MdefUp_7 + MdefUp_8 + MdefUp_9 + MdefUp_10)*(1+Artifact_all);

			// The npc…down totals also grow with Artifact_all, so raising all_ levels increases
			// these totals too.
			Artifact_NpcAtkDown = (NpcAtkDown_1 + NpcAtkDown_2 + NpcAtkDown_3 + NpcAtkDown_4 + NpcAtkDown_5 + NpcAtkDown_6 + NpcAtkDown_7 + NpcAtkDown_8 + NpcAtkDown_9 + NpcAtkDown_10)*(1+Artifact_all);
			Artifact_NpcMatkDown = (NpcMatkDown_1 + NpcMatkDown_2 + NpcMatkDown_3 + NpcMatkDown_4 + NpcMatkDown_5 + NpcMatkDown_6 + NpcMatkDown_7 + NpcMatkDown_8 + NpcMatkDown_9 + NpcMatkDown_10)*(1+Artifact_all);

			Artifact_NpcDefDown = (NpcDefDown_1 + NpcDefDown_2 + NpcDefDown_3 + NpcDefDown_4 + NpcDefDown_5 + NpcDefDown_6 + NpcDefDown_7 + NpcDefDown_8 + NpcDefDown_9 + NpcDefDown_10)*(1+Artifact_all);
			Artifact_NpcMdefDown = (NpcMdefDown_1 + NpcMdefDown_2 + NpcMdefDown_3 + NpcMdefDown_4 + NpcMdefDown_5 + NpcMdefDown_6 + NpcMdefDown_7 + NpcMdefDown_8 + NpcMdefDown_9 + NpcMdefDown_10)*(1+Artifact_all);

			// NpcHpDown is the last total. The per-slot fields used here are saved below without
			// the factor, and the totals themselves are not written to PlayerPrefs in this method.
			Artifact_NpcHpDown = (NpcHpDown_1 + NpcHpDown_2 + NpcHpDown_3 + NpcHpDown_4 + NpcHpDown_5 + NpcHpDown_6 + NpcHpDown_7 + NpcHpDown_8 + NpcHpDown_9 + NpcHpDown_10)*(1+Artifact_all);




			//濮旀淳姣斾緥
			
			
			Rate_temp = all_1_lv + all_2_lv + all_3_lv + all_4_lv + all_5_lv + all_6_lv + all_7_lv + all_8_lv + all_9_lv + all_10_lv
				+ hp_1_lv + hp_2_lv + hp_3_lv + hp_4_lv + hp_5_lv + hp_6_lv + hp_7_lv + hp_8_lv + hp_9_lv + hp_10_lv
				+ hpup_1_lv + hpup_2_lv + hpup_3_lv + hpup_4_lv + hpup_5_lv + hpup_6_lv + hpup_7_lv + hpup_8_lv + hpup_9_lv + hpup_10_lv
				+ mp_1_lv + mp_2_lv + mp_3_lv + mp_4_lv + mp_5_lv + mp_6_lv + mp_7_lv + mp_8_lv + mp_9_lv + mp_10_lv
				+ mpup_1_lv + mpup_2_lv + mpup_3_lv + mpup_4_lv + mpup_5_lv + mpup_6_lv + mpup_7_lv + mpup_8_lv + mpup_9_lv + mpup_10_lv
				+ atk_1_lv + atk_2_lv + atk_3_lv + atk_4_lv + atk_5_lv + atk_6_lv + atk_7_lv + atk_8_lv + atk_9_lv + atk_10_lv
				+ atkup_1_lv + atkup_2_lv + atkup_3_lv + atkup_4_lv + atkup_5_lv + atkup_6_lv + atkup_7_lv + atkup_8_lv + atkup_9_lv + atkup_10_lv
				+ matk_1_lv + matk_2_lv + matk_3_lv + matk_4_lv + matk_5_lv + matk_6_lv + matk_7_lv + matk_8_lv + matk_9_lv + matk_10_lv
				+ matkup_1_lv + matkup_2_lv + matkup_3_lv + matkup_4_lv + matkup_5_lv + matkup_6_lv + matkup_7_lv + matkup_8_lv + matkup_9_lv + matkup_10_lv
				+ def_1_lv + def_2_lv + def_3_lv + def_4_lv + def_5_lv + def_6_lv + def_7_lv + def_8_lv + def_9_lv + def_10_lv
				+ defup_1_lv + defup_2_lv + defup_3_lv + defup_4_lv + defup_5_lv + defup_6_lv + defup_7_lv + defup_8_lv + defup_9_lv + defup_10_lv
				+ mdef_1_lv + mdef_2_lv + mdef_3_lv + mdef_4_lv + mdef_5_lv + mdef_6_lv + mdef_7_lv + mdef_8_lv + mdef_9_lv + mdef_10_lv
				+ mdefup_1_lv + mdefup_2_lv + mdefup_3_lv + mdefup_4_lv + mdefup_5_lv + mdefup_6_lv + mdefup_7_lv + mdefup_8_lv + mdefup_9_lv + mdefup_10_lv
				+ npcatkdown_1_lv + npcatkdown_2_lv + npcatkdown_3_lv + npcatkdown_4_lv + npcatkdown_5_lv + npcatkdown_6_lv + npcatkdown_7_lv + npcatkdown_8_lv + npcatkdown_9_lv + npcatkdown_10_lv
				+ npcmatkdown_1_lv + npcmatkdown_2_lv + npcmatkdown_3_lv + npcmatkdown_4_lv + npcmatkdown_5_lv + npcmatkdown_6_lv + npcmatkdown_7_lv + npcmatkdown_8_lv + npcmatkdown_9_lv + npcmatkdown_10_lv
				+ npcdefdown_1_lv + npcdefdown_2_lv + npcdefdown_3_lv + npcdefdown_4_lv + npcdefdown_5_lv + npcdefdown_6_lv + npcdefdown_7_lv + npcdefdown_8_lv + npcdefdown_9_lv + npcdefdown_10_lv
				+ npcmdefdown_1_lv + npcmdefdown_2_lv + npcmdefdown_3_lv + npcmdefdown_4_lv + npcmdefdown_5_lv + npcmdefdown_6_lv + npcmdefdown_7_lv + npcmdefdown_8_lv + npcmdefdown_9_lv + npcmdefdown_10_lv
				+ npchpdown_1_lv + npchpdown_2_lv + npchpdown_3_lv + npchpdown_4_lv + npchpdown_5_lv + npchpdown_6_lv + npchpdown_7_lv + npchpdown_8_lv + npchpdown_9_lv + npchpdown_10_lv;

			//淇濆瓨
	
			PlayerPrefs.SetString ("all_1_name", all_1_name); 
			// Saving starts. Each slot's composed name and its own value go back to PlayerPrefs
			// under "<prefix>_<k>_name" and "<prefix>_<k>_Value". The saved value is the slot
			// value before the (1 + Artifact_all) factor. A name saved here still holds the text
			// looked up with the raw _slv number.
			PlayerPrefs.SetString ("all_2_name", all_2_name); 
			PlayerPrefs.SetString ("all_3_name", all_3_name); 
			PlayerPrefs.SetString ("all_4_name", all_4_name); 
			PlayerPrefs.SetString ("all_5_name", all_5_name); 
			PlayerPrefs.SetString ("all_6_name", all_6_name); 
			PlayerPrefs.SetString ("all_7_name", all_7_name); 
			PlayerPrefs.SetString ("all_8_name", all_8_name); 
			PlayerPrefs.SetString ("all_9_name", all_9_name); 
			PlayerPrefs.SetString ("all_10_name", all_10_name); 


			// all_k values are saved as the fractions computed above, for example 0.08, not
			// multiplied by 100 as the panel shows them.
			PlayerPrefs.SetFloat ("all_1_Value", all_1);
			PlayerPrefs.SetFloat ("all_2_Value", all_2);
			PlayerPrefs.SetFloat ("all_3_Value", all_3);
			PlayerPrefs.SetFloat ("all_4_Value", all_4);
			PlayerPrefs.SetFloat ("all_5_Value", all_5);
			PlayerPrefs.SetFloat ("all_6_Value", all_6);
			PlayerPrefs.SetFloat ("all_7_Value", all_7);
			PlayerPrefs.SetFloat ("all_8_Value", all_8);
			PlayerPrefs.SetFloat ("all_9_Value", all_9);
			PlayerPrefs.SetFloat ("all_10_Value", all_10);


			PlayerPrefs.SetString ("hp_1_name", hp_1_name); 
			PlayerPrefs.SetString ("hp_2_name", hp_2_name); 
			PlayerPrefs.SetString ("hp_3_name", hp_3_name); 
			PlayerPrefs.SetString ("hp_4_name", hp_4_name); 
			PlayerPrefs.SetString ("hp_5_name", hp_5_name); 
			PlayerPrefs.SetString ("hp_6_name", hp_6_name); 
			PlayerPrefs.SetString ("hp_7_name", hp_7_name); 
			PlayerPrefs.SetString ("hp_8_name", hp_8_name); 
			PlayerPrefs.SetString ("hp_9_name", hp_9_name); 
			PlayerPrefs.SetString ("hp_10_name", hp_10_name); 

			// Hp_k is saved under "hp_k_Value". The key uses the lowercase prefix of the _lv and
			// _slv keys rather than the field name, and that holds for every category below.
			PlayerPrefs.SetFloat ("hp_1_Value", Hp_1);
			PlayerPrefs.SetFloat ("hp_2_Value", Hp_2);
			PlayerPrefs.SetFloat ("hp_3_Value", Hp_3);
			PlayerPrefs.SetFloat ("hp_4_Value", Hp_4);
			PlayerPrefs.SetFloat ("hp_5_Value", Hp_5);
			PlayerPrefs.SetFloat ("hp_6_Value", Hp_6);
			PlayerPrefs.SetFloat ("hp_7_Value", Hp_7);
			PlayerPrefs.SetFloat ("hp_8_Value", Hp_8);
			PlayerPrefs.SetFloat ("hp_9_Value", Hp_9);
			PlayerPrefs.SetFloat ("hp_10_Value", Hp_10);

			PlayerPrefs.SetString ("hpup_1_name", hpup_1_name); 
			PlayerPrefs.SetString ("hpup_2_name", hpup_2_name); 
			PlayerPrefs.SetString ("hpup_3_name", hpup_3_name); 
			PlayerPrefs.SetString ("hpup_4_name", hpup_4_name); 
			PlayerPrefs.SetString ("hpup_5_name", hpup_5_name); 
			PlayerPrefs.SetString ("hpup_6_name", hpup_6_name); 
			PlayerPrefs.SetString ("hpup_7_name", hpup_7_name); 
			PlayerPrefs.SetString ("hpup_8_name", hpup_8_name); 
			PlayerPrefs.SetString ("hpup_9_name", hpup_9_name); 
			PlayerPrefs.SetString ("hpup_10_name", hpup_10_name); 

			// HpUp values are saved as flat amounts, for example 1800, with no Artifact_all
			// factor.
			PlayerPrefs.SetFloat ("hpup_1_Value", HpUp_1);
			PlayerPrefs.SetFloat ("hpup_2_Value", HpUp_2);
			PlayerPrefs.SetFloat ("hpup_3_Value", HpUp_3);
			PlayerPrefs.SetFloat ("hpup_4_Value", HpUp_4);
			PlayerPrefs.SetFloat ("hpup_5_Value", HpUp_5);
			PlayerPrefs.SetFloat ("hpup_6_Value", HpUp_6);
			PlayerPrefs.SetFloat ("hpup_7_Value", HpUp_7);
			PlayerPrefs.SetFloat ("hpup_8_Value", HpUp_8);
			PlayerPrefs.SetFloat ("hpup_9_Value", HpUp_9);
			PlayerPrefs.SetFloat ("hpup_10_Value", HpUp_10);

			PlayerPrefs.SetString ("mp_1_name", mp_1_name); 
			PlayerPrefs.SetString ("mp_2_name", mp_2_name); 
			PlayerPrefs.SetString ("mp_3_name", mp_3_name); 
			PlayerPrefs.SetString ("mp_4_name", mp_4_name); 
			PlayerPrefs.SetString ("mp_5_name", mp_5_name); 
			PlayerPrefs.SetString ("mp_6_name", mp_6_name); 
			PlayerPrefs.SetString ("mp_7_name", mp_7_name); 
			PlayerPrefs.SetString ("mp_8_name", mp_8_name); 
			PlayerPrefs.SetString ("mp_9_name", mp_9_name); 
			PlayerPrefs.SetString ("mp_10_name", mp_10_name); 

			// Mp values are saved as fractions, like Hp.
			PlayerPrefs.SetFloat ("mp_1_Value", Mp_1);
			PlayerPrefs.SetFloat ("mp_2_Value", Mp_2);
			PlayerPrefs.SetFloat ("mp_3_Value", Mp_3);
			PlayerPrefs.SetFloat ("mp_4_Value", Mp_4);
			PlayerPrefs.SetFloat ("mp_5_Value", Mp_5);
			PlayerPrefs.SetFloat ("mp_6_Value", Mp_6);
			PlayerPrefs.SetFloat ("mp_7_Value", Mp_7);
			PlayerPrefs.SetFloat ("mp_8_Value", Mp_8);
			PlayerPrefs.SetFloat ("mp_9_Value", Mp_9);
			PlayerPrefs.SetFloat ("mp_10_Value", Mp_10);

			PlayerPrefs.SetString ("mpup_1_name", mpup_1_name); 
			PlayerPrefs.SetString ("mpup_2_name", mpup_2_name); 
			PlayerPrefs.SetString ("mpup_3_name", mpup_3_name); 
			PlayerPrefs.SetString ("mpup_4_name", mpup_4_name); 
			PlayerPrefs.SetString ("mpup_5_name", mpup_5_name); 
			PlayerPrefs.SetString ("mpup_6_name", mpup_6_name); 
			PlayerPrefs.SetString ("mpup_7_name", mpup_7_name); 
			PlayerPrefs.SetString ("mpup_8_name", mpup_8_name); 
			PlayerPrefs.SetString ("mpup_9_name", mpup_9_name); 
			PlayerPrefs.SetString ("mpup_10_name", mpup_10_name); 

			// MpUp values are saved as flat amounts.
			PlayerPrefs.SetFloat ("mpup_1_Value", MpUp_1);
			PlayerPrefs.SetFloat ("mpup_2_Value", MpUp_2);
			PlayerPrefs.SetFloat ("mpup_3_Value", MpUp_3);
			PlayerPrefs.SetFloat ("mpup_4_Value", MpUp_4);
			PlayerPrefs.SetFloat ("mpup_5_Value", MpUp_5);
			PlayerPrefs.SetFloat ("mpup_6_Value", MpUp_6);
			PlayerPrefs.SetFloat ("mpup_7_Value", MpUp_7);
			PlayerPrefs.SetFloat ("mpup_8_Value", MpUp_8);
			PlayerPrefs.SetFloat ("mpup_9_Value", MpUp_9);
			PlayerPrefs.SetFloat ("mpup_10_Value", MpUp_10);

			PlayerPrefs.SetString ("atk_1_name", atk_1_name); 
			PlayerPrefs.SetString ("atk_2_name", atk_2_name); 
			PlayerPrefs.SetString ("atk_3_name", atk_3_name); 
			PlayerPrefs.SetString ("atk_4_name", atk_4_name); 
			PlayerPrefs.SetString ("atk_5_name", atk_5_name); 
			PlayerPrefs.SetString ("atk_6_name", atk_6_name); 
			PlayerPrefs.SetString ("atk_7_name", atk_7_name); 
			PlayerPrefs.SetString ("atk_8_name", atk_8_name); 
			PlayerPrefs.SetString ("atk_9_name", atk_9_name); 
			PlayerPrefs.SetString ("atk_10_name", atk_10_name); 

			// Atk values are saved as fractions.
			PlayerPrefs.SetFloat ("atk_1_Value", Atk_1);
			PlayerPrefs.SetFloat ("atk_2_Value", Atk_2);
			PlayerPrefs.SetFloat ("atk_3_Value", Atk_3);
			PlayerPrefs.SetFloat ("atk_4_Value", Atk_4);
			PlayerPrefs.SetFloat ("atk_5_Value", Atk_5);
			PlayerPrefs.SetFloat ("atk_6_Value", Atk_6);
			PlayerPrefs.SetFloat ("atk_7_Value", Atk_7);
			PlayerPrefs.SetFloat ("atk_8_Value", Atk_8);
			PlayerPrefs.SetFloat ("atk_9_Value", Atk_9);
			PlayerPrefs.SetFloat ("atk_10_Value", Atk_10);

			PlayerPrefs.SetString ("atkup_1_name", atkup_1_name); 
			PlayerPrefs.SetString ("atkup_2_name", atkup_2_name); 
			PlayerPrefs.SetString ("atkup_3_name", atkup_3_name); 
			PlayerPrefs.SetString ("atkup_4_name", atkup_4_name); 
			PlayerPrefs.SetString ("atkup_5_name", atkup_5_name); 
			PlayerPrefs.SetString ("atkup_6_name", atkup_6_name); 
			PlayerPrefs.SetString ("atkup_7_name", atkup_7_name); 
			PlayerPrefs.SetString ("atkup_8_name", atkup_8_name); 
			PlayerPrefs.SetString ("atkup_9_name", atkup_9_name); 
			PlayerPrefs.SetString ("atkup_10_name", atkup_10_name); 

			// AtkUp values are saved as flat amounts.
			PlayerPrefs.SetFloat ("atkup_1_Value", AtkUp_1);
			PlayerPrefs.SetFloat ("atkup_2_Value", AtkUp_2);
			PlayerPrefs.SetFloat ("atkup_3_Value", AtkUp_3);
			PlayerPrefs.SetFloat ("atkup_4_Value", AtkUp_4);
			PlayerPrefs.SetFloat ("atkup_5_Value", AtkUp_5);
			PlayerPrefs.SetFloat ("atkup_6_Value", AtkUp_6);
			PlayerPrefs.SetFloat ("atkup_7_Value", AtkUp_7);
			PlayerPrefs.SetFloat ("atkup_8_Value", AtkUp_8);
			PlayerPrefs.SetFloat ("atkup_9_Value", AtkUp_9);
			PlayerPrefs.SetFloat ("atkup_10_Value", AtkUp_10);

			PlayerPrefs.SetString ("matk_1_name", matk_1_name); 
			PlayerPrefs.SetString ("matk_2_name", matk_2_name); 
			PlayerPrefs.SetString ("matk_3_name", matk_3_name); 
			PlayerPrefs.SetString ("matk_4_name", matk_4_name); 
			PlayerPrefs.SetString ("matk_5_name", matk_5_name); 
			PlayerPrefs.SetString ("matk_6_name", matk_6_name); 
			PlayerPrefs.SetString ("matk_7_name", matk_7_name); 
			PlayerPrefs.SetString ("matk_8_name", matk_8_name); 
			PlayerPrefs.SetString ("matk_9_name", matk_9_name); 
			PlayerPrefs.SetString ("matk_10_name", matk_10_name); 

			// Matk values are saved as fractions.
			PlayerPrefs.SetFloat ("matk_1_Value", Matk_1);
			PlayerPrefs.SetFloat ("matk_2_Value", Matk_2);
			PlayerPrefs.SetFloat ("matk_3_Value", Matk_3);
			PlayerPrefs.SetFloat ("matk_4_Value", Matk_4);
			PlayerPrefs.SetFloat ("matk_5_Value", Matk_5);
			PlayerPrefs.SetFloat ("matk_6_Value", Matk_6);
			PlayerPrefs.SetFloat ("matk_7_Value", Matk_7);
			PlayerPrefs.SetFloat ("matk_8_Value", Matk_8);
			PlayerPrefs.SetFloat ("matk_9_Value", Matk_9);
			PlayerPrefs.SetFloat ("matk_10_Value", Matk_10);

			PlayerPrefs.SetString ("matkup_1_name", matkup_1_name); 
			PlayerPrefs.SetString ("matkup_2_name", matkup_2_name); 
			PlayerPrefs.SetString ("matkup_3_name", matkup_3_name); 
			PlayerPrefs.SetString ("matkup_4_name", matkup_4_name); 
			PlayerPrefs.SetString ("matkup_5_name", matkup_5_name); 
			PlayerPrefs.SetString ("matkup_6_name", matkup_6_name); 
			PlayerPrefs.SetString ("matkup_7_name", matkup_7_name); 
			PlayerPrefs.SetString ("matkup_8_name", matkup_8_name); 
			PlayerPrefs.SetString ("matkup_9_name", matkup_9_name); 
			PlayerPrefs.SetString ("matkup_10_name", matkup_10_name); 

			// MatkUp values are saved as flat amounts.
			PlayerPrefs.SetFloat ("matkup_1_Value", MatkUp_1);
			PlayerPrefs.SetFloat ("matkup_2_Value", MatkUp_2);
			PlayerPrefs.SetFloat ("matkup_3_Value", MatkUp_3);
			PlayerPrefs.SetFloat ("matkup_4_Value", MatkUp_4);
			PlayerPrefs.SetFloat ("matkup_5_Value", MatkUp_5);
			PlayerPrefs.SetFloat ("matkup_6_Value", MatkUp_6);
			PlayerPrefs.SetFloat ("matkup_7_Value", MatkUp_7);
			PlayerPrefs.SetFloat ("matkup_8_Value", MatkUp_8);
			PlayerPrefs.SetFloat ("matkup_9_Value", MatkUp_9);
			PlayerPrefs.SetFloat ("matkup_10_Value", MatkUp_10);

			PlayerPrefs.SetString ("def_1_name", def_1_name); 
			PlayerPrefs.SetString ("def_2_name", def_2_name); 
			PlayerPrefs.SetString ("def_3_name", def_3_name); 
			PlayerPrefs.SetString ("def_4_name", def_4_name); 
			PlayerPrefs.SetString ("def_5_name", def_5_name); 
			PlayerPrefs.SetString ("def_6_name", def_6_name); 
			PlayerPrefs.SetString ("def_7_name", def_7_name); 
			PlayerPrefs.SetString ("def_8_name", def_8_name); 
			PlayerPrefs.SetString ("def_9_name", def_9_name); 
			PlayerPrefs.SetString ("def_10_name", def_10_name); 

			// Def values are saved as fractions.
			PlayerPrefs.SetFloat ("def_1_Value", Def_1);
			PlayerPrefs.SetFloat ("def_2_Value", Def_2);
			PlayerPrefs.SetFloat ("def_3_Value", Def_3);
			PlayerPrefs.SetFloat ("def_4_Value", Def_4);
			PlayerPrefs.SetFloat ("def_5_Value", Def_5);
			PlayerPrefs.SetFloat ("def_6_Value", Def_6);
			PlayerPrefs.SetFloat ("def_7_Value", Def_7);
			PlayerPrefs.SetFloat ("def_8_Value", Def_8);
			PlayerPrefs.SetFloat ("def_9_Value", Def_9);
			PlayerPrefs.SetFloat ("def_10_Value", Def_10);

			PlayerPrefs.SetString ("defup_1_name", defup_1_name); 
			PlayerPrefs.SetString ("defup_2_name", defup_2_name); 
			PlayerPrefs.SetString ("defup_3_name", defup_3_name); 
			PlayerPrefs.SetString ("defup_4_name", defup_4_name); 
			PlayerPrefs.SetString ("defup_5_name", defup_5_name); 
			PlayerPrefs.SetString ("defup_6_name", defup_6_name); 
			PlayerPrefs.SetString ("defup_7_name", defup_7_name); 
			PlayerPrefs.SetString ("defup_8_name", defup_8_name); 
			PlayerPrefs.SetString ("defup_9_name", defup_9_name); 
			PlayerPrefs.SetString ("defup_10_name", defup_10_name); 

			// DefUp values are saved as flat amounts.
			PlayerPrefs.SetFloat ("defup_1_Value", DefUp_1);
			PlayerPrefs.SetFloat ("defup_2_Value", DefUp_2);
			PlayerPrefs.SetFloat ("defup_3_Value", DefUp_3);
			PlayerPrefs.SetFloat ("defup_4_Value", DefUp_4);
			PlayerPrefs.SetFloat ("defup_5_Value", DefUp_5);
			PlayerPrefs.SetFloat ("defup_6_Value", DefUp_6);
			PlayerPrefs.SetFloat ("defup_7_Value", DefUp_7);
			PlayerPrefs.SetFloat ("defup_8_Value", DefUp_8);
			PlayerPrefs.SetFloat ("defup_9_Value", DefUp_9);
			PlayerPrefs.SetFloat ("defup_10_Value", DefUp_10);

			PlayerPrefs.SetString ("mdef_1_name", mdef_1_name); 
			PlayerPrefs.SetString ("mdef_2_name", mdef_2_name); 
			PlayerPrefs.SetString ("mdef_3_name", mdef_3_name); 
			PlayerPrefs.SetString ("mdef_4_name", mdef_4_name); 
			PlayerPrefs.SetString ("mdef_5_name", mdef_5_name); 
			PlayerPrefs.SetString ("mdef_6_name", mdef_6_name); 
			PlayerPrefs.SetString ("mdef_7_name", mdef_7_name); 
			PlayerPrefs.SetString ("mdef_8_name", mdef_8_name); 
			PlayerPrefs.SetString ("mdef_9_name", mdef_9_name); 
			PlayerPrefs.SetString ("mdef_10_name", mdef_10_name); 

			// Mdef values are saved as fractions.
			PlayerPrefs.SetFloat ("mdef_1_Value", Mdef_1);
			PlayerPrefs.SetFloat ("mdef_2_Value", Mdef_2);
			PlayerPrefs.SetFloat ("mdef_3_Value", Mdef_3);
			PlayerPrefs.SetFloat ("mdef_4_Value", Mdef_4);
			PlayerPrefs.SetFloat ("mdef_5_Value", Mdef_5);
			PlayerPrefs.SetFloat ("mdef_6_Value", Mdef_6);
			PlayerPrefs.SetFloat ("mdef_7_Value", Mdef_7);
			PlayerPrefs.SetFloat ("mdef_8_Value", Mdef_8);
			PlayerPrefs.SetFloat ("mdef_9_Value", Mdef_9);
			PlayerPrefs.SetFloat ("mdef_10_Value", Mdef_10);

			PlayerPrefs.SetString ("mdefup_1_name", mdefup_1_name); 
			PlayerPrefs.SetString ("mdefup_2_name", mdefup_2_name); 
			PlayerPrefs.SetString ("mdefup_3_name", mdefup_3_name); 
			PlayerPrefs.SetString ("mdefup_4_name", mdefup_4_name); 
			PlayerPrefs.SetString ("mdefup_5_name", mdefup_5_name); 
			PlayerPrefs.SetString ("mdefup_6_name", mdefup_6_name); 
			PlayerPrefs.SetString ("mdefup_7_name", mdefup_7_name); 
			PlayerPrefs.SetString ("mdefup_8_name", mdefup_8_name); 
			PlayerPrefs.SetString ("mdefup_9_name", mdefup_9_name); 
			PlayerPrefs.SetString ("mdefup_10_name", mdefup_10_name); 

			// MdefUp values are saved as flat amounts, closing the player categories.
			PlayerPrefs.SetFloat ("mdefup_1_Value", MdefUp_1);
			PlayerPrefs.SetFloat ("mdefup_2_Value", MdefUp_2);
			PlayerPrefs.SetFloat ("mdefup_3_Value", MdefUp_3);
			PlayerPrefs.SetFloat ("mdefup_4_Value", MdefUp_4);
			PlayerPrefs.SetFloat ("mdefup_5_Value", MdefUp_5);
			PlayerPrefs.SetFloat ("mdefup_6_Value", MdefUp_6);
			PlayerPrefs.SetFloat ("mdefup_7_Value", MdefUp_7);
			PlayerPrefs.SetFloat ("mdefup_8_Value", MdefUp_8);
			PlayerPrefs.SetFloat ("mdefup_9_Value", MdefUp_9);
			PlayerPrefs.SetFloat ("mdefup_10_Value", MdefUp_10);


			// The npc…down categories are saved with the same name and value key pattern as the
			// player categories.
			PlayerPrefs.SetString ("npcatkdown_1_name", npcatkdown_1_name); 
			PlayerPrefs.SetString ("npcatkdown_2_name", npcatkdown_2_name); 
			PlayerPrefs.SetString ("npcatkdown_3_name", npcatkdown_3_name); 
			PlayerPrefs.SetString ("npcatkdown_4_name", npcatkdown_4_name); 
			PlayerPrefs.SetString ("npcatkdown_5_name", npcatkdown_5_name); 
			PlayerPrefs.SetString ("npcatkdown_6_name", npcatkdown_6_name); 
			PlayerPrefs.SetString ("npcatkdown_7_name", npcatkdown_7_name); 
			PlayerPrefs.SetString ("npcatkdown_8_name", npcatkdown_8_name); 
			PlayerPrefs.SetString ("npcatkdown_9_name", npcatkdown_9_name); 
			PlayerPrefs.SetString ("npcatkdown_10_name", npcatkdown_10_name); 

			// NpcAtkDown slot values are stored as flat amounts without the Artifact_all factor.
			PlayerPrefs.SetFloat ("npcatkdown_1_Value", NpcAtkDown_1);
			PlayerPrefs.SetFloat ("npcatkdown_2_Value", NpcAtkDown_2);
			PlayerPrefs.SetFloat ("npcatkdown_3_Value", NpcAtkDown_3);
			PlayerPrefs.SetFloat ("npcatkdown_4_Value", NpcAtkDown_4);
			PlayerPrefs.SetFloat ("npcatkdown_5_Value", NpcAtkDown_5);
			PlayerPrefs.SetFloat ("npcatkdown_6_Value", NpcAtkDown_6);
			PlayerPrefs.SetFloat ("npcatkdown_7_Value", NpcAtkDown_7);
			PlayerPrefs.SetFloat ("npcatkdown_8_Value", NpcAtkDown_8);
			PlayerPrefs.SetFloat ("npcatkdown_9_Value", NpcAtkDown_9);
			PlayerPrefs.SetFloat ("npcatkdown_10_Value", NpcAtkDown_10);

			PlayerPrefs.SetString ("npcmatkdown_1_name", npcmatkdown_1_name); 
			PlayerPrefs.SetString ("npcmatkdown_2_name", npcmatkdown_2_name); 
			PlayerPrefs.SetString ("npcmatkdown_3_name", npcmatkdown_3_name); 
			PlayerPrefs.SetString ("npcmatkdown_4_name", npcmatkdown_4_name); 
			PlayerPrefs.SetString ("npcmatkdown_5_name", npcmatkdown_5_name); 
			PlayerPrefs.SetString ("npcmatkdown_6_name", npcmatkdown_6_name); 
			PlayerPrefs.SetString ("npcmatkdown_7_name", npcmatkdown_7_name); 
			PlayerPrefs.SetString ("npcmatkdown_8_name", npcmatkdown_8_name); 
			PlayerPrefs.SetString ("npcmatkdown_9_name", npcmatkdown_9_name); 
			PlayerPrefs.SetString ("npcmatkdown_10_name", npcmatkdown_10_name); 

			PlayerPrefs.SetFloat ("npcmatkdown_1_Value", NpcMatkDown_1);
			PlayerPrefs.SetFloat ("npcmatkdown_2_Value", NpcMatkDown_2);
			PlayerPrefs.SetFloat ("npcmatkdown_3_Value", NpcMatkDown_3);
			PlayerPrefs.SetFloat ("npcmatkdown_4_Value", NpcMatkDown_4);
			PlayerPrefs.SetFloat ("npcmatkdown_5_Value", NpcMatkDown_5);
			PlayerPrefs.SetFloat ("npcmatkdown_6_Value", NpcMatkDown_6);
			PlayerPrefs.SetFloat ("npcmatkdown_7_Value", NpcMatkDown_7);
			PlayerPrefs.SetFloat ("npcmatkdown_8_Value", NpcMatkDown_8);
			PlayerPrefs.SetFloat ("npcmatkdown_9_Value", NpcMatkDown_9);
			PlayerPrefs.SetFloat ("npcmatkdown_10_Value", NpcMatkDown_10);

			PlayerPrefs.SetString ("npcdefdown_1_name", npcdefdown_1_name); 
			PlayerPrefs.SetString ("npcdefdown_2_name", npcdefdown_2_name); 
			PlayerPrefs.SetString ("npcdefdown_3_name", npcdefdown_3_name); 
			PlayerPrefs.SetString ("npcdefdown_4_name", npcdefdown_4_name); 
			PlayerPrefs.SetString ("npcdefdown_5_name", npcdefdown_5_name); 
			PlayerPrefs.SetString ("npcdefdown_6_name", npcdefdown_6_name); 
			PlayerPrefs.SetString ("npcdefdown_7_name", npcdefdown_7_name); 
			PlayerPrefs.SetString ("npcdefdown_8_name", npcdefdown_8_name); 
			PlayerPrefs.SetString ("npcdefdown_9_name", npcdefdown_9_name); 
			PlayerPrefs.SetString ("npcdefdown_10_name", npcdefdown_10_name); 

			// NpcDefDown slot values are stored like the other npc…down ones.
			PlayerPrefs.SetFloat ("npcdefdown_1_Value", NpcDefDown_1);
			PlayerPrefs.SetFloat ("npcdefdown_2_Value", NpcDefDown_2);
			PlayerPrefs.SetFloat ("npcdefdown_3_Value", NpcDefDown_3);
			PlayerPrefs.SetFloat ("npcdefdown_4_Value", NpcDefDown_4);
			PlayerPrefs.SetFloat ("npcdefdown_5_Value", NpcDefDown_5);
			PlayerPrefs.SetFloat ("npcdefdown_6_Value", NpcDefDown_6);
			PlayerPrefs.SetFloat ("npcdefdown_7_Value", NpcDefDown_7);
			PlayerPrefs.SetFloat ("npcdefdown_8_Value", NpcDefDown_8);
			PlayerPrefs.SetFloat ("npcdefdown_9_Value", NpcDefDown_9);
			PlayerPrefs.SetFloat ("npcdefdown_10_Value", NpcDefDown_10);

			PlayerPrefs.SetString ("npcmdefdown_1_name", npcmdefdown_1_name); 
			PlayerPrefs.SetString ("npcmdefdown_2_name", npcmdefdown_2_name); 
			PlayerPrefs.SetString ("npcmdefdown_3_name", npcmdefdown_3_name); 
			PlayerPrefs.SetString ("npcmdefdown_4_name", npcmdefdown_4_name); 
			PlayerPrefs.SetString ("npcmdefdown_5_name", npcmdefdown_5_name); 
			PlayerPrefs.SetString ("npcmdefdown_6_name", npcmdefdown_6_name); 
			PlayerPrefs.SetString ("npcmdefdown_7_name", npcmdefdown_7_name); 
			PlayerPrefs.SetString ("npcmdefdown_8_name", npcmdefdown_8_name); 
			PlayerPrefs.SetString ("npcmdefdown_9_name", npcmdefdown_9_name); 
			PlayerPrefs.SetString ("npcmdefdown_10_name", npcmdefdown_10_name); 

			PlayerPrefs.SetFloat ("npcmdefdown_1_Value", NpcMdefDown_1);
			PlayerPrefs.SetFloat ("npcmdefdown_2_Value", NpcMdefDown_2);
			PlayerPrefs.SetFloat ("npcmdefdown_3_Value", NpcMdefDown_3);
			PlayerPrefs.SetFloat ("npcmdefdown_4_Value", NpcMdefDown_4);
			PlayerPrefs.SetFloat ("npcmdefdown_5_Value", NpcMdefDown_5);
			PlayerPrefs.SetFloat ("npcmdefdown_6_Value", NpcMdefDown_6);
			PlayerPrefs.SetFloat ("npcmdefdown_7_Value", NpcMdefDown_7);
			PlayerPrefs.SetFloat ("npcmdefdown_8_Value", NpcMdefDown_8);
			PlayerPrefs.SetFloat ("npcmdefdown_9_Value", NpcMdefDown_9);
			PlayerPrefs.SetFloat ("npcmdefdown_10_Value", NpcMdefDown_10);


			PlayerPrefs.SetString ("npchpdown_1_name", npchpdown_1_name); 
			PlayerPrefs.SetString ("npchpdown_2_name", npchpdown_2_name); 
			PlayerPrefs.SetString ("npchpdown_3_name", npchpdown_3_name); 
			PlayerPrefs.SetString ("npchpdown_4_name", npchpdown_4_name); 
			PlayerPrefs.SetString ("npchpdown_5_name", npchpdown_5_name); 
			PlayerPrefs.SetString ("npchpdown_6_name", npchpdown_6_name); 
			PlayerPrefs.SetString ("npchpdown_7_name", npchpdown_7_name); 
			PlayerPrefs.SetString ("npchpdown_8_name", npchpdown_8_name); 
			PlayerPrefs.SetString ("npchpdown_9_name", npchpdown_9_name); 
			PlayerPrefs.SetString ("npchpdown_10_name", npchpdown_10_name); 

			// NpcHpDown is the last group saved. Rate and the category totals are computed in this
			// pass but not written here.
			PlayerPrefs.SetFloat ("npchpdown_1_Value", NpcHpDown_1);
			PlayerPrefs.SetFloat ("npchpdown_2_Value", NpcHpDown_2);
			PlayerPrefs.SetFloat ("npchpdown_3_Value", NpcHpDown_3);
			PlayerPrefs.SetFloat ("npchpdown_4_Value", NpcHpDown_4);
			PlayerPrefs.SetFloat ("npchpdown_5_Value", NpcHpDown_5);
			PlayerPrefs.SetFloat ("npchpdown_6_Value", NpcHpDown_6);
			PlayerPrefs.SetFloat ("npchpdown_7_Value", NpcHpDown_7);
			PlayerPrefs.SetFloat ("npchpdown_8_Value", NpcHpDown_8);
			PlayerPrefs.SetFloat ("npchpdown_9_Value", NpcHpDown_9);
			// The key "npchpdown_10_Value" holds the last of 180 slot values.
			PlayerPrefs.SetFloat ("npchpdown_10_Value", NpcHpDown_10);

			//鎶戦害璁＄畻鍏紡
			if (Game.Scene_Num == 1)
            {
				// Rate_temp, summed just above, adds the clamped levels of all 180 slots, so it
				// runs from 0 to 18000. In scene 1 each level point counts 4: a level total of 250
				// gives a Rate of 1000, and the cap gives 72000.
				Rate = Rate_temp * 4;
			}

			// This test is the exact complement of the one above, so exactly one of the two
			// branches sets Rate in each pass.
			if (Game.Scene_Num != 1)
            {
				// Outside scene 1 each level point counts 3: a level total of 250 gives 750, and
				// the cap of 18000 gives 54000.
				Rate = Rate_temp * 3;
            }

		

			// This log sits inside the ReTurn block, so it prints the clamped Tab_num once per
			// recompute pass rather than every frame.
			Debug.Log  ("Tab_num" + Tab_num);

		}

		//椤堕儴
		if (UI_all.Panel_Artifact_on)
		{
			// Keeps AddButton_temp within 1..10 so the "_lv" key built below names one of the ten
			// slots of the current tab.
			AddButton_temp = Mathf.Clamp(AddButton_temp, 1, 10);
			//杩愮姸
			
			switch (Tab_num)
            {
				// Each case pairs a Tab_num with the key prefix for the row check below and a
				// summary line for label_tip. Percentage categories multiply by 100 and keep one
				// decimal, so Artifact_all of 0.08 shows as 8.0. Flat categories print the total
				// rounded with the format "0". A Tab_num outside 1..18 matches no case, and
				// AddButton_name and the label keep their previous values.
				case 1:
					// AddButton_name must equal the PlayerPrefs prefix of the category, because
					// the row check builds "<prefix><slot>_lv" from it: "all_" with slot 3 gives
					// "all_3_lv".
					AddButton_name = "all_";
					// The all_ tab shows Artifact_all itself, which has no factor of its own, and
					// it is the one case whose text ends with a space after the percent sign.
					label_tip.text = Game.Color_White + "所有神器属性加成 " + Game.Color_Yellow + (Artifact_all*100f).ToString("0.0") + "% ";
					break;
				case 2:
					AddButton_name = "hp_";
					// The Hp figure includes the (1 + Artifact_all) factor, so it differs from the
					// sum of the saved hp_ slot values whenever any all_ level is above 0.
					label_tip.text = Game.Color_White + "所有生命值加成 " + Game.Color_Yellow + (Artifact_Hp * 100f).ToString("0.0") + "%";
					break;
				case 3:
					AddButton_name = "hpup_";
					// The HpUp total is printed without decimals: 1944.4 shows as 1944.
					label_tip.text = Game.Color_White + "所有生命值增加 " + Game.Color_Yellow + Artifact_HpUp.ToString ("0");
					break;
				case 4:
					AddButton_name = "mp_";
					label_tip.text = Game.Color_White + "所有魔法值加成 " + Game.Color_Yellow + (Artifact_Mp * 100f).ToString("0.0") + "%";
					break;
				case 5:
					AddButton_name = "mpup_";
					label_tip.text = Game.Color_White + "所有魔法值增加 " + Game.Color_Yellow + Artifact_MpUp.ToString("0");
					break;
				case 6:
					AddButton_name = "atk_";
					label_tip.text = Game.Color_White + "所有物理攻击力加成 " + Game.Color_Yellow + (Artifact_Atk * 100f).ToString("0.0") + "%";
					break;
				case 7:
					AddButton_name = "atkup_";
					label_tip.text = Game.Color_White + "所有物理攻击力增加 " + Game.Color_Yellow + Artifact_AtkUp.ToString("0");
					break;
				case 8:
					AddButton_name = "matk_";
					label_tip.text = Game.Color_White + "所有魔法攻击力加成 " + Game.Color_Yellow + (Artifact_Matk * 100f).ToString("0.0") + "%";
					break;
				case 9:
					AddButton_name = "matkup_";
					label_tip.text = Game.Color_White + "所有魔法攻击力增加 " + Game.Color_Yellow + Artifact_MatkUp.ToString("0");
					break;
				case 10:
					AddButton_name = "def_";
					label_tip.text = Game.Color_White + "所有物理防御力加成 " + Game.Color_Yellow + (Artifact_Def * 100f).ToString("0.0") + "%";
					break;
				case 11:
					AddButton_name = "defup_";
					label_tip.text = Game.Color_White + "所有物理防御力增加 " + Game.Color_Yellow + Artifact_DefUp.ToString("0");
					break;
				case 12:
					AddButton_name = "mdef_";
					label_tip.text = Game.Color_White + "所有魔法防御力加成 " + Game.Color_Yellow + (Artifact_Mdef * 100f).ToString("0.0") + "%";
					break;
				case 13:
					AddButton_name = "mdefup_";
					label_tip.text = Game.Color_White + "所有魔法防御力增加 " + Game.Color_Yellow + Artifact_MdefUp.ToString("0");
					break;
				case 14:
					AddButton_name = "npcatkdown_";
					// The npc…down cases switch the number's prefix from Game.Color_Yellow to
					// Game.Color_Purple, keeping the rounded integer format of the flat
					// categories.
					label_tip.text = Game.Color_White + "所有勇者物理攻击力削减 " + Game.Color_Purple + Artifact_NpcAtkDown.ToString("0");
					break;
				case 15:
					AddButton_name = "npcmatkdown_";
					label_tip.text = Game.Color_White + "所有勇者魔法攻击力削减 " + Game.Color_Purple + Artifact_NpcMatkDown.ToString("0");
					break;
				case 16:
					AddButton_name = "npcdefdown_";
					label_tip.text = Game.Color_White + "所有勇者物理防御力削减 " + Game.Color_Purple + Artifact_NpcDefDown.ToString("0");
					break;
				case 17:
					AddButton_name = "npcmdefdown_";
					label_tip.text = Game.Color_White + "所有勇者魔法防御力削减 " + Game.Color_Purple + Artifact_NpcMdefDown.ToString("0");
					break;
				case 18:
					AddButton_name = "npchpdown_";
					// Case 18 is the last category, and its prefix "npchpdown_" matches the keys
					// read and saved at the end of the recompute block.
					label_tip.text = Game.Color_White + "所有勇者生命值削减 " + Game.Color_Purple + Artifact_NpcHpDown.ToString("0");
					break;
			}



			// Steps through one slot per frame instead of all ten at once. After slot 10 the clamp
			// above keeps it there, and the row is added only once.
			if (AddButton_temp <= 10)
            {

				// The level is read straight from PlayerPrefs rather than from the clamped field,
				// so it reflects the stored value even on frames without a recompute pass. Only a
				// slot above 0 gets a row. The first argument turns tab and slot into one number
				// from 1 to 180: tab 3, slot 4 gives 4 + 3 × 10 − 10 = 24. The second argument is
				// the key stem, for example "hpup_4".
				if (PlayerPrefs.GetInt (AddButton_name + AddButton_temp + "_lv", 0) > 0)
					AddButton_ReTurn (AddButton_temp + (Tab_num*10-10), AddButton_name + AddButton_temp);
				// AddButton_temp is the state the row loop carries between frames. Its value when
				// the panel block starts decides which slot of the current tab is checked, and it
				// is incremented whether or not a row was added.
				AddButton_temp++;
            }

		}


}

}

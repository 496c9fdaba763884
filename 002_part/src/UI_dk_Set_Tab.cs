/*
 * Acts as one tab header of the settings panel. A click sets UI_dk_Set.Set_TabID to this Num
 * (0-3). While the panel is open, the label turns gold when Num matches the current tab and white
 * otherwise, about once a second or when ReTurn is set.
 */
using UnityEngine;

public class UI_dk_Set_Tab : MonoBehaviour {

	public static bool ReTurn = false;

	/// <summary>
	/// It starts at 0, so the first highlight waits about a second unless ReTurn is set.
	/// </summary>
	private float ReTurnCD;

	public int Num;
	public UILabel label_text;
	
	// Update is called once per frame
	void LateUpdate () {

		if (UI_all.Panel_Set_on) {
			if (ReTurn == true || (ReTurnCD += Time.deltaTime) >= 1f * Time.timeScale) {
				ReTurnCD = 0f;
				ReTurn = false;
				
				if (UI_dk_Set.Set_TabID == Num) {
					label_text.color = new Color (1f, 0.8f, 0f);
				} else {
					label_text.color = new Color (1f, 1f, 1f);
				}

			}
		}
	}

	void OnClick(){
		switch (Num) {
		
		case 0:
			UI_dk_Set.Set_TabID = 0;
			break;

		case 1:
			UI_dk_Set.Set_TabID = 1;
			break;

		case 2:
			UI_dk_Set.Set_TabID = 2;
			break;

		case 3:
			UI_dk_Set.Set_TabID = 3;
			break;

		}
		Game.GameReTurn_All ();
	}

}

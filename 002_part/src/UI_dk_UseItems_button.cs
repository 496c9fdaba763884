/*
 * Provides the buttons of the item-use dialog. Num 0 raises UI_dk_UseItems.Use_on. Numbers 1 and 2
 * lower or raise static UseNum by one per click and keep stepping while held, and UI_dk_UseItems
 * clamps the result.
 */
using UnityEngine;

public class UI_dk_UseItems_button : MonoBehaviour {

	public int Num;

	bool pressed;

	float temp;

	bool on;

	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// 长按加速
	/// </summary>

	void FixedUpdate () {

		// Each fixed tick steps by (int)(1 + temp), where temp is the number of seconds held, so
		// the step is 2 after 1.5 seconds and 4 after 3 seconds.
		if (pressed) {
			switch (Num) {

			//-1

			case 1:

				UI_dk_UseItems.UseNum -= (int)(1f + temp);

				break;

			//+1

			case 2:

				UI_dk_UseItems.UseNum += (int)(1f + temp);

				break;

			}
			temp += Time.deltaTime;
		} else {
			temp = 0;
		}
	}

	void OnPress(bool state){
		pressed = state;
	}

	void LateUpdate () {

		if (on == true) {
			on = false;
		}

	}

	void OnClick(){

		switch (Num) {

		//使用道具

		case 0:

			// The on latch clears in the next LateUpdate, so this button sends at most one request
			// per frame, and only after the last request has been consumed.
			if(UI_dk_UseItems.Use_on == false && on == false){
				UI_dk_UseItems.Use_on = true;
				on = true;
				
			}

			break;

		//-1

		case 1:

			UI_dk_UseItems.UseNum -= 1;

			break;

		//+1

		case 2:

			UI_dk_UseItems.UseNum += 1;

			break;
		}

		Game.GameReTurn_All ();

	}

}

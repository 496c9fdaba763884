/*
 * Leaves the battle by queueing a move to scene 0, calling Close_UI(9999), then
 * Game.GameReTurn_All.
 */
using UnityEngine;

public class UI_fire_ExitButton : MonoBehaviour {
	
	void OnClick () {
		Game.Scene_ToNext = true;
		Game.Scene_Num = 0;
		UI_all.Close_UI(9999);
		Game.GameReTurn_All();
	}
}

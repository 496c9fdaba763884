/*
 * Fills the HUD for scene 8, a two-sided duel whose state lives in CY_War statics: names, health
 * bars, three skill counters per side, hit count, timer and win/loss record. Once button_on is set
 * elsewhere, it is cleared after 2 seconds of scaled time.
 */
using UnityEngine;

public class UI_fire_Cy : MonoBehaviour {

	public UISprite icon_P1;
	public UILabel label_name_P1;
	public UIScrollBar bar_P1;
	public UILabel label_Sk1_P1;
	public UILabel label_Sk2_P1;
	public UILabel label_Sk3_P1;

	public UISprite icon_P2;
	public UILabel label_name_P2;
	public UIScrollBar bar_P2;
	public UILabel label_Sk1_P2;
	public UILabel label_Sk2_P2;
	public UILabel label_Sk3_P2;

	public UILabel label_hit;
	public UILabel label_timer;
	public UILabel label_win;
	public UILabel label_lose;
	public UILabel label_rate;

	public static bool button_on = false;
	private float button_timer;

	void Start () {
	
	}
	
	void LateUpdate () {
		if(Game.Scene_Num == 8){
			label_name_P1.text = "Lv.??? " + Player.Name;
			// Health is out of 3, so Hp_P1 of 2 fills two thirds of the bar.
			bar_P1.barSize = Mathf.Clamp(CY_War.Hp_P1 / 3.0f,0,1);
			label_Sk1_P1.text = CY_War.Sk1_P1.ToString();
			label_Sk2_P1.text = CY_War.Sk2_P1.ToString();
			label_Sk3_P1.text = CY_War.Sk3_P1.ToString();

			label_name_P2.text = "Lv.??? " + CY_War.Npc_Name;
			bar_P2.barSize = Mathf.Clamp(CY_War.Hp_P2 / 3.0f,0,1);
			label_Sk1_P2.text = CY_War.Sk1_P2.ToString();
			label_Sk2_P2.text = CY_War.Sk2_P2.ToString();
			label_Sk3_P2.text = CY_War.Sk3_P2.ToString();

			label_hit.text = CY_War.Cy_hit.ToString();
			// Shows the timer seconds as mm:ss, each part clamped to 0 to 59: 125 gives 02:05.
			label_timer.text = ((int)Mathf.Clamp(CY_War.Cy_timer / 60.0f,0,59)).ToString("00") + ":" + ((int)Mathf.Clamp(CY_War.Cy_timer % 60.0f,0,59)).ToString("00");
			label_win.text = Game.CY_Win.ToString();
			label_lose.text = Game.CY_Loser.ToString();

			// Win rate as a percentage: 3 wins and 1 loss give 75.0%.
			label_rate.text = ((float)Game.CY_Win / (float)(Game.CY_Win + Game.CY_Loser) * 100).ToString("0.0") + "%";

			if(button_on){
				if((button_timer += Time.deltaTime) >= 2){
					button_timer = 0;
					button_on = false;
				}
			}

		}
	}
}

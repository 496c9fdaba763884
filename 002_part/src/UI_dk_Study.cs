/*
 * Shows the start-of-game card and handles the warning and skip buttons, with Num choosing the
 * role. Num 0 loads its counters at Start and opens UI 16 from LateUpdate. Numbers 1 and 2 record
 * the current AppVersionID as answered and close UI 17, and 1 also opens an external page. Number
 * 3 shows a tip, closes UI 16 and opens a page.
 */
using UnityEngine;

public class UI_dk_Study : MonoBehaviour {

	public int Num;

	bool on;

	int Study_temp;//开局关卡计数
	int Ads_temp;//官广计数

	public UILabel label_ads;//官广文本

	string text1;
	string text2;
	string text3;
	string text0;

	// Use this for initialization
	void Start () {

		switch (Num) {

		case 0://开局关卡

			//读取开局关卡计数
			Study_temp = PlayerPrefs.GetInt ("Study_temp", 0);
			Ads_temp = PlayerPrefs.GetInt ("Ads_temp", 0);

			break;
		}
	}
	
	// Update is called once per frame
	void LateUpdate () {
	
		switch (Num) {

		case 0:

			///开局关卡

			if (on == false //新开true卡
				&& PlayerPrefs.GetString ("Player_Name") != string.Empty
				&& on == false
				&& Study_temp < 3
				&& UI_all.Panel_3JDK_Tip_on == false) {
				on = true;
				Study_temp += 1;
				PlayerPrefs.SetInt ("Study_temp", Study_temp);//修改卡片计数
				UI_all.Open_UI (16);
				Game.GameReTurn_All ();
			}

			break;

		}
	}

	void OnClick(){

		switch (Num) {

		case 1:

			///听信警告

			Ads_temp = Game.AppVersionID;
			PlayerPrefs.SetInt ("Ads_temp", Ads_temp);
			UI_all.Close_UI (17);
			Game.GameReTurn_All ();

			Application.OpenURL ("https://games.example/app/100001");
			break;

		case 2:

			///默视警告

			Ads_temp = Game.AppVersionID;
			PlayerPrefs.SetInt ("Ads_temp", Ads_temp);
			UI_all.Close_UI (17);
			Game.GameReTurn_All ();
			break;

		case 3:

			///关卡跳过


			UI_all.Panel_3JDK_Tip_on = true;
			UI_all.Panel_3JDK_Tip_Text = Game.Color_White + "前往论坛查看攻略\n\nPs：就是个刷刷刷，能有什么攻略呢";
			UI_all.Close_UI (16);
			Game.GameReTurn_All ();

			Application.OpenURL ("https://games.example/app/100001/topic");
			break;

		}
	}
}

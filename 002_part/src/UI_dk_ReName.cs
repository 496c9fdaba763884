/*
 * Runs renaming for the main character, the six warriors and the castle through one shared panel,
 * with Num choosing each instance's role. A Num 2 opener button stores the target in static
 * ReName_ID, prefills the input and opens UI 53. A Num 1 confirm button is enabled only while the
 * input is non-empty. On click it saves the name under the PlayerPrefs key that ReName_ID picks,
 * clears the input, resets ReName_ID to 0 and closes UI 53. A Num 0 instance opens the panel at
 * start when no player name is saved.
 */
using UnityEngine;

public class UI_dk_ReName : MonoBehaviour {

	public int TagID;

	/// <summary>
	/// The field is static, so the opener and confirm instances share one target, and every confirm
	/// returns it to 0.
	/// </summary>
	public static int ReName_ID;//0主角，角色1-6

	public int Num;//0改名，1修改名，2窗口开关按钮
	public GameObject Panel_ReName;
	public UIInput input_Name;

	string Name_save;
	public UILabel label_text;

	bool followView;

		// Use this for initialization
	void Start () {

		switch (Num) {

		case 0:

			//玩家
			if (PlayerPrefs.GetString ("Player_Name") == string.Empty) {
				Panel_ReName.SetActive (true);
			}

			break;

		}

	}
	
	// Update is called once per frame
	void LateUpdate () {

		switch (Num) {

		case 0:

			break;

		case 1:

			//文本框为空禁按钮
			if (input_Name.GetComponent<UIInput> ().value.ToString () == string.Empty) {
				GetComponent<UIButton> ().isEnabled = false;
				label_text.color = new Color (0.4f, 0.4f, 0.4f);
			}
			//文本框非空开按钮
			if (input_Name.GetComponent<UIInput> ().value.ToString () != string.Empty) {
				GetComponent<UIButton> ().isEnabled = true;
				label_text.color = new Color (1f, 0.8f, 0.0f);
			}

			break;

		case 2:

			///防止未同步

			if (TagID == 0 || followView) {
				followView = true;
				TagID = UI_all.View_User_ID;
			}

			// C# matches case 7 exactly wherever it is written, so default covers 1-6 and any
			// other value, and for 7 the button keeps whatever state it had.
			switch (TagID) {

			//0主角，角色1-6，7城门

			case 0:

				GetComponent<UIButton> ().isEnabled = false;

				break;

			default:

				// The button is enabled only when the viewed warrior's "_Have" flag is 1.
				if (PlayerPrefs.GetInt ("Warrior_P" + UI_all.View_User_ID + "_Have", 0) == 1) {
					GetComponent<UIButton> ().isEnabled = true;
				} else {
					GetComponent<UIButton> ().isEnabled = false;
				}

				break;

			case 7:

				break;
			}
				
			break;

		}

	}

	void OnClick(){

		switch (Num) {

		case 0:

			break;

		case 1:

			input_Name.GetComponent<UIInput> ().savedAs = input_Name.GetComponent<UIInput> ().value;
			Name_save = input_Name.GetComponent<UIInput> ().savedAs;

			// For example, ReName_ID 3 writes "Warrior_P3_Name". ID 0 also updates Player.Name,
			// and ID 7 also updates Game.Castle_Name.
			switch (ReName_ID) {
			//0主角，角色1-6，7城门

			case 0:
				
				PlayerPrefs.SetString ("Player_Name", Name_save);
				Player.Name = Name_save;

				break;

			default:

				PlayerPrefs.SetString ("Warrior_P" + ReName_ID + "_Name", Name_save);

				break;

			case 7:

				PlayerPrefs.SetString ("Castle_Name", Name_save);
				Game.Castle_Name = Name_save;
				break;

			}
			Panel_ReName.SetActive (false);
			ReName_ID = 0;

			input_Name.GetComponent<UIInput> ().value = string.Empty;
			input_Name.GetComponent<UIInput> ().savedAs = string.Empty;
			Name_save = string.Empty;

			UI_all.Close_UI (53);

			Game.GameReTurn_All ();

			break;

		case 2:

			///防止未同步

			if (TagID == 0 || followView) {
				followView = true;
				TagID = UI_all.View_User_ID;
			}

			switch (TagID) {

			//0主角，角色1-6，7城门

			case 0:

				ReName_ID = 0;

				break;

			default:

				ReName_ID = UI_all.View_User_ID;
			
				// The input is prefilled with the saved name, or with empty text if none is saved.
				input_Name.GetComponent<UIInput> ().value = PlayerPrefs.GetString ("Warrior_P" + ReName_ID + "_Name", string.Empty);

				break;

			case 7:

				ReName_ID = 7;

				// With no saved castle name, the fixed default string is shown instead.
				input_Name.GetComponent<UIInput> ().value = PlayerPrefs.GetString ("Castle_Name", "永恒之地");
				break;

			}

			UI_all.Open_UI (53);

			Game.GameReTurn_All ();

			break;

		}

	}

}

/*
 * Artifact panel tab: while the panel is open, disables the button matching Game_Artifact.Tab_num
 * and enables the others. A click selects this tab and flags a refresh.
 */
using UnityEngine;

public class UI_dk_Artifact_tab_button : MonoBehaviour 
{
	public int Num;
	void LateUpdate()
	{
	    if(UI_all.Panel_Artifact_on)
		{
			if(Num == Game_Artifact.Tab_num)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			else
			{
				GetComponent<UIButton>().isEnabled = true;
			}
		}
	}
	void OnClick()
	{
		Game_Artifact.Tab_num = Num;
		Game_Artifact.AddButton_temp = 1;
		Game_Artifact.ReTurn = true;
	}
}

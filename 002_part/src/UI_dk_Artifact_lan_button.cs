/*
 * Drives one artifact upgrade button. Each LateUpdate it enables or disables the UIButton and sets
 * the label by comparing a stored item count with Price, then recomputes Price and reloads the
 * level from PlayerPrefs. Num 0 uses Lv, capped at 100; Num 1 uses Slv, capped at 3. OnClick
 * re-checks the same condition, sets on, hands Name and Price to Game_Artifact and requests a
 * refresh.
 */
using UnityEngine;

public class UI_dk_Artifact_lan_button : MonoBehaviour 
{
	public int Num;
	public int ID;
	public string Name;
	private bool on;
	public UILabel label_text;
	private int Price;
	private int Lv;
	private int Slv;
	private int TagLv;
	private int TagSlv;
	
	void LateUpdate()
	{
		if(on)
		{
			GetComponent<UIButton>().isEnabled = false;
			on = false;
		}
		switch(Num)
		{
		case 0:
		    if(PlayerPrefs.GetInt("Items_ArtifactUp",0) >= Price && !on && Lv < 100)
			{
				GetComponent<UIButton>().isEnabled = true;
				label_text.text = Price + " 碎片";
			}
			if(PlayerPrefs.GetInt("Items_ArtifactUp",0) < Price && Lv < 100)
			{
				GetComponent<UIButton>().isEnabled = false;
				label_text.text = Price + " 碎片";
			}
			if(Lv >= 100)
			{
				GetComponent<UIButton>().isEnabled = false;
				label_text.text = "已满级";
			}
			// Lv 5 gives 5*6+10 = 40. Price and Lv are set after the checks above, so those checks
			// use the previous frame's values, and Price is 0 on the first frame.
			Price = Lv*6 + 10; //碎片价格
			TagLv =  PlayerPrefs.GetInt(Name + "_lv",0);
			Lv = TagLv;
			break;
		case 1:
			if(PlayerPrefs.GetInt("Items_WorldTreeFruit",0) >= Price && !on && Slv < 3)
			{
				GetComponent<UIButton>().isEnabled = true;
				label_text.text = Price + " 果实";
			}
			if(PlayerPrefs.GetInt("Items_WorldTreeFruit",0) < Price && Slv < 3)
			{
				GetComponent<UIButton>().isEnabled = false;
				label_text.text = Price + " 果实";
			}
			if(Slv >= 3)
			{
				GetComponent<UIButton>().isEnabled = false;
				label_text.text = "已满级";
			}
			// Slv 2 gives 2*2*12+20 = 68.
			Price = Slv*Slv*12 + 20; //果实价格
			TagSlv =  PlayerPrefs.GetInt(Name + "_slv",0);
			Slv = TagSlv;
			break;
		}
	}
	/// <summary>
	/// Repeats the LateUpdate condition, so an unaffordable or capped click does nothing, but the
	/// refresh flags are set on every click.
	/// </summary>
	void OnClick()
	{
		switch(Num)
		{
		case 0:
		    if(PlayerPrefs.GetInt("Items_ArtifactUp",0) >= Price && !on && Lv < 100)
			{
				on = true;
				Game_Artifact.GetArtifactName(Name,Price);
			}
			break;
		case 1:
		    if(PlayerPrefs.GetInt("Items_WorldTreeFruit",0) >= Price && !on && Slv < 3)
			{
				on = true;
				Game_Artifact.GetArtifactSlvUpName(Name,Price);
			}
			break;
		}
		Game_Artifact.ReTurn = true;
		Game.GameReTurn_All();
	}
}

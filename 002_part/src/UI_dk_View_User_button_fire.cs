/*
 * Deploy/rest button for the selected guardian. A click deploys a living, owned guardian by
 * writing its ID to Game.WarriorNum. If that guardian is already deployed, the click sets
 * WarriorNum to 0 and clears Game.Warrior_on instead. Either action locks further clicks for about
 * one second.
 */
using UnityEngine;

public class UI_dk_View_User_button_fire : MonoBehaviour
{
	
	private int TagID;
	private int TagHave;
	private int TagDead;
	private bool on;
	private float timer;
	
	void Start()
	{
		on = false;
		
	}
	
	void LateUpdate()
	{
		if(on)
		{
			GetComponent<UIButton>().isEnabled = false;
			if((timer += Time.deltaTime) >= 1f)
			{
				timer = 0f;
				on = false;
				GetComponent<UIButton>().isEnabled = true;
			}
		}
	}

	void OnClick()
	{
		if(UI_all.Panel_View_User_on)
		{
			TagID = UI_all.View_User_ID;
			TagHave = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Have", 0);
			TagDead = PlayerPrefs.GetInt("Warrior_P"+TagID+"_Dead", 0);
			
			if(TagHave == 1&&TagDead == 0
				&&Game.WarriorNum != TagID&&!on)//上阵
			{
				Game.WarriorNum = TagID;
				on = true;
			}
			// Because the deploy branch sets on, this branch cannot undo a deploy made by the same
			// click.
			if(TagHave == 1&&Game.WarriorNum == TagID&&!on)//休息
			{
				Game.WarriorNum = 0;
				Game.Warrior_on = false;
				on = true;
			}
		}
		Game.GameReTurn_All();
	}
}

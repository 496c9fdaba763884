using UnityEngine;
using Xunit;

public class SlipTests
{
	public SlipTests()
	{
		Host.Reset();
		Game.Scene_Num = 0;
	}

	[Fact]
	public void UseDialogMinusAndPlusClicksChangeTheUseQuantity()
	{
		UI_dk_UseItems.UseNum = 5;
		UI_dk_BuyItems.BuyNum = 5;
		UI_dk_UseItems_button minus = Scene.Make<UI_dk_UseItems_button>();
		minus.Num = 1;
		UI_dk_UseItems_button plus = Scene.Make<UI_dk_UseItems_button>();
		plus.Num = 2;
		Host.Click(minus.gameObject);
		Host.Click(minus.gameObject);
		Host.Click(plus.gameObject);
		Assert.Equal(4, UI_dk_UseItems.UseNum);
		Assert.Equal(5, UI_dk_BuyItems.BuyNum);
	}

	[Fact]
	public void MagicDefenceReductionRowShowsItsOwnIconAndText()
	{
		UI_all.Panel_Artifact_on = true;
		Game_Artifact.Tab_num = 17;
		Game_Artifact.Open_on = new string('0', 181);
		UI_dk_Artifact_lan lan = Scene.Make<UI_dk_Artifact_lan>();
		lan.ID = 165;
		lan.Name = "npcmdefdown_5";
		foreach (UIButton button in new[] { lan.Button_LvUp, lan.Button_SlvUp })
			Scene.Wire(button.gameObject.AddComponent<UI_dk_Artifact_lan_button>());
		PlayerPrefs.SetInt("npcmdefdown_5_lv", 1);
		Host.Frame();
		Assert.Equal("Icon_Artifact_npcmdefdown", lan.Icon.spriteName);
		Assert.Contains("所有勇者魔法防御力", lan.Label_tip.text);
	}
}

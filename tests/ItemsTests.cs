/*
 * Exercises the buy and use-item dialogs against the item and currency counts saved in
 * PlayerPrefs. The constructor builds UI_all, Game_Items and both dialogs, with their buttons
 * parented under their panels, then resets the game state. Buttons are told apart by Num: 0
 * confirms, 1 lowers the quantity and 2 raises it. OpenBuy and OpenUse open a dialog the way a
 * player would, through an item slot or a guardian's item row. The tests then click and read
 * labels and saved counts.
 */
using UnityEngine;
using Xunit;

public class ItemsTests
{
	readonly UI_all ui;
	readonly UI_dk_BuyItems buyDialog;
	readonly UI_dk_BuyItems_button buy, buyMinus, buyPlus;
	readonly UI_dk_UseItems useDialog;
	readonly UI_dk_UseItems_button use, usePlus;

	public ItemsTests()
	{
		Scene.Reset();
		ui = Scene.Make<UI_all>();
		Scene.Make<Game_Items>();
		// The second argument to Scene.Make is the parent, so each dialog part sits under its
		// panel.
		buyDialog = Scene.Make<UI_dk_BuyItems>(null, ui.Panel_BuyItems);
		buy = Scene.Make<UI_dk_BuyItems_button>(null, ui.Panel_BuyItems);
		buyMinus = Scene.Make<UI_dk_BuyItems_button>(null, ui.Panel_BuyItems);
		buyMinus.Num = 1;
		buyPlus = Scene.Make<UI_dk_BuyItems_button>(null, ui.Panel_BuyItems);
		buyPlus.Num = 2;
		useDialog = Scene.Make<UI_dk_UseItems>(null, ui.Panel_UseItems);
		use = Scene.Make<UI_dk_UseItems_button>(null, ui.Panel_UseItems);
		usePlus = Scene.Make<UI_dk_UseItems_button>(null, ui.Panel_UseItems);
		usePlus.Num = 2;
		// GameReTurn_All runs only after every component exists, followed by one frame.
		Game.GameReTurn_All();
		Host.Frame();
	}

	// The settings tab's item slot opens the buy dialog.
	static void OpenBuy(string item)
	{
		UI_dk_Set_Items_button slot = Scene.Make<UI_dk_Set_Items_button>();
		slot.ItemsName = item;
		Host.Click(slot.gameObject);
		// Two frames let the dialog open and fill its labels.
		Host.Frames(2);
	}

	// The viewed guardian's exp book row opens the use dialog.
	static void OpenUse(int warrior, int owned, int dead)
	{
		// Ownership, the dead flag and the book count are saved before the row is clicked, so the
		// dialog reads them on opening.
		PlayerPrefs.SetInt("Warrior_P" + warrior + "_Have", 1);
		PlayerPrefs.SetInt("Warrior_P" + warrior + "_Dead", dead);
		PlayerPrefs.SetInt("Items_Exp1", owned);
		UI_all.View_User_ID = warrior;
		UI_View_UserItems_lan_button row = Scene.Make<UI_View_UserItems_lan_button>();
		row.ID = 8;
		Host.Click(row.gameObject);
		Host.Frames(2);
	}

	[Fact]
	public void BuyDialogSetsQuantityPaysAndAddsTheItems()
	{
		PlayerPrefs.SetInt("Soul", 1000);
		OpenBuy("Items_ArtifactUp");
		Assert.True(ui.Panel_BuyItems.gameObject.activeSelf);
		Assert.Equal("神器碎片", buyDialog.label_name.text);

		// Starting from 1, three raises and one lower give 3, and the price reads 300 soul, so 100
		// each.
		Host.Click(buyPlus.gameObject);
		Host.Click(buyPlus.gameObject);
		Host.Click(buyPlus.gameObject);
		Host.Click(buyMinus.gameObject);
		Host.Frame();
		Assert.Equal("3", buyDialog.label_BuyNum.text);
		Assert.Equal("价格 " + Game.Color_Blue + "300灵魂", buyDialog.label_Pirce.text);

		Host.Click(buy.gameObject);
		Host.Frame();
		// 1000 - 300 leaves 700 soul, and the dialog closes after buying.
		Assert.Equal(700, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(3, PlayerPrefs.GetInt("Items_ArtifactUp"));
		Assert.False(ui.Panel_BuyItems.gameObject.activeSelf);
	}

	[Fact]
	public void BuyIsRefusedWhenSoulOrGoldIsShort()
	{
		// 50 of each covers neither item: the artifact costs soul and the hp potion costs gold.
		// Each refusal shows its own tip, and no count changes.
		PlayerPrefs.SetInt("Soul", 50);
		PlayerPrefs.SetInt("Gold", 50);
		OpenBuy("Items_ArtifactUp");
		Host.Click(buy.gameObject);
		Host.Frame();
		Assert.Equal("缺少灵魂", UI_all.Panel_BRINOVO_Tip_Text);

		OpenBuy("Items_Hp");
		Host.Click(buy.gameObject);
		Host.Frame();
		Assert.Equal("缺少金币", UI_all.Panel_BRINOVO_Tip_Text);
		Assert.Equal(50, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("Items_ArtifactUp"));
		Assert.Equal(0, PlayerPrefs.GetInt("Items_Hp"));
	}

	[Fact]
	public void ExpItemGivesTheViewedGuardianExpAndIsTaken()
	{
		OpenUse(2, 3, 0);
		Assert.True(ui.Panel_UseItems.gameObject.activeSelf);
		Assert.Equal("经验之书", useDialog.label_name.text);
		Assert.Equal("拥有：3", useDialog.label_num.text);

		// Starting from 1, one raise gives 2.
		Host.Click(usePlus.gameObject);
		Host.Frame();
		Assert.Equal("2", useDialog.label_UseNum.text);

		Host.Click(use.gameObject);
		Host.Frames(2);
		// Two books give 2000 exp, so 1000 each, and leave 1 of 3.
		Assert.Equal(2000, PlayerPrefs.GetInt("Warrior_P2_Exp"));
		Assert.Equal(1, PlayerPrefs.GetInt("Items_Exp1"));
		Assert.False(ui.Panel_UseItems.gameObject.activeSelf);
	}

	[Fact]
	public void ExpItemDoesNothingWithNoneOwnedOrADeadGuardian()
	{
		// With no books owned, the click changes nothing and the count stays at 0.
		OpenUse(2, 0, 0);
		Host.Click(use.gameObject);
		Host.Frames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("Warrior_P2_Exp"));
		Assert.Equal(0, PlayerPrefs.GetInt("Items_Exp1"));

		// A dead guardian is refused with the red tip, and all 3 books are kept.
		OpenUse(3, 3, 1);
		Host.Click(use.gameObject);
		Host.Frames(2);
		Assert.Equal(Game.Color_Red + "条件不足", UI_all.Panel_3JDK_Tip_Text);
		Assert.Equal(0, PlayerPrefs.GetInt("Warrior_P3_Exp"));
		Assert.Equal(3, PlayerPrefs.GetInt("Items_Exp1"));
	}
}

/*
 * Tests the phone store page: the constructor builds UI_all and the page with an iOS_BuyButton
 * carrying Num 0 to 5 on its six buttons, and PhoneStore.NextPaid decides whether the next
 * purchase comes back paid. Purchases are only answered once StoreCallbacks has made the object
 * named AppStore, so the first test leaves them pending.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
	readonly UI_all ui;
	readonly AppStore_obj page;
	readonly iOS_BuyButton[] packs = new iOS_BuyButton[6];

	// The store page with its six pack buttons, in the third world (two countries conquered).
	public StoreTests()
	{
		Scene.Reset();
		PhoneStore.NextPaid = false;
		// Two conquered countries put the game in the third world, where packs show a bonus of
		// half their souls: 6000 gains 3000 and 998000 gains 499000.
		PlayerPrefs.SetInt("Country_Conquer_1", 1);
		PlayerPrefs.SetInt("Country_Conquer_2", 1);
		ui = Scene.Make<UI_all>();
		page = Scene.Make<AppStore_obj>();
		page.gameObject.AddComponent<UI_dk_Set_Store>();
		UIButton[] buttons = { page.button_Buy0, page.button_Buy1, page.button_Buy2, page.button_Buy3, page.button_Buy4, page.button_Buy5 };
		for (int i = 0; i < 6; i++)
		{
			packs[i] = buttons[i].gameObject.AddComponent<iOS_BuyButton>();
			packs[i].Num = i;
		}
		Host.Frame();
	}

	// The object the phone's store calls back by name.
	static void StoreCallbacks()
	{
		new GameObject("AppStore").AddComponent<AppStore>();
	}

	bool Locked()
	{
		// True only when all six pack buttons are disabled.
		return !page.button_Buy0.isEnabled && !page.button_Buy1.isEnabled && !page.button_Buy2.isEnabled
			&& !page.button_Buy3.isEnabled && !page.button_Buy4.isEnabled && !page.button_Buy5.isEnabled;
	}

	[Fact]
	public void PageShowsPacksWithWorldBonusAndLocksWhilePurchasePending()
	{
		Assert.Contains("24小时", page.Buy0_label.text);
		Assert.Contains("6000（[0066ff]+3000", page.Buy1_label.text);
		Assert.Contains("998000（[0066ff]+499000", page.Buy5_label.text);
		Assert.True(page.button_Buy3.isEnabled);

		// No answer from the store yet: the purchase stays pending and the page locks on its next refresh.
		// A second pack clicked before the lock shows is ignored.
		Host.Click(packs[3].gameObject);
		Host.Click(packs[1].gameObject);
		Assert.Equal(3, AppStore.BuyID);
		Host.Frames(60);
		Assert.True(AppStore.buying);
		Assert.True(Locked());
		Assert.Equal(new Color(0.4f, 0.4f, 0.4f), page.label_Buy3.color);
	}

	[Fact]
	public void RefusedPurchaseRemovesOverlayUnlocksAndTellsFailure()
	{
		StoreCallbacks();
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		GameObject mask = new GameObject("paymoneywaittingmask");
		mask.transform.SetParent(prefabs.transform);
		BuyBtn buy = Scene.Make<BuyBtn>();
		buy.WaitingOb = mask;
		buy.IapID = "DKsoul_1";
		buy.ObjName = "AppStore";

		Host.Click(buy.gameObject);
		Host.Click(packs[1].gameObject);
		Assert.NotNull(GameObject.Find("paymoneywaittingmask(Clone)"));
		// While the purchase waits, the tip window sits at x 3000.
		Assert.Equal(3000f, buy.mTipWindow.transform.position.x);
		Assert.True(AppStore.buying);

		// One frame of a full second locks the page; three more let the refusal arrive, remove the
		// overlay clone and unlock the buttons.
		Host.Frame(1f);
		Assert.True(Locked());
		Host.Frames(3);
		Assert.Null(GameObject.Find("paymoneywaittingmask(Clone)"));
		Assert.False(AppStore.buying);
		Assert.False(Locked());
		Assert.True(ui.Panel_BRINOVO_Tip.gameObject.activeSelf);
		Assert.Equal("购买失败,请重试", ui.Label_BRINOVO_Tip_Text.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Soul"));
	}

	[Fact]
	public void PaidPurchaseGrantsPactTimeOrSoulsOnce()
	{
		StoreCallbacks();
		PhoneStore.NextPaid = true;
		Host.Click(packs[0].gameObject);
		Host.Frames(5);
		Assert.Equal(86400f, Game.Vip_timer);
		Assert.Equal(86400f, PlayerPrefs.GetFloat("Vip_timer", 0));

		PhoneStore.NextPaid = true;
		Host.Click(packs[2].gameObject);
		Host.Frames(60);
		// Pack 2 pays 20000 souls plus a 10000 gift, 30000 in all, and leaves the 86400 seconds of
		// pact time from pack 0 unchanged.
		Assert.Equal(30000, PlayerPrefs.GetInt("Soul"));
		Assert.Equal(86400f, Game.Vip_timer);
		Assert.Equal("[ffff00]获得 20000灵魂[0066ff]\n并获得赠送 10000灵魂", ui.Label_BRINOVO_Tip_Text.text);
		Assert.False(AppStore.buying);
	}
}

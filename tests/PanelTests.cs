/*
 * Drives the main UI through simulated clicks and frames: each test builds the buttons it needs
 * with Scene.Make, sets static flags or IDs, and lets Host.Frame run the game's updates before
 * asserting on panels. The constructor runs before every test, so Scene.Reset gives each one fresh
 * statics and a new UI_all.
 */
using UnityEngine;
using Xunit;

public class PanelTests
{
	readonly UI_all ui;

	public PanelTests()
	{
		Scene.Reset();
		ui = Scene.Make<UI_all>();
		Host.Frame();
	}

	[Fact]
	public void OpenButtonShowsPanelAndCloseButtonHidesIt()
	{
		UI_dk_Open open = Scene.Make<UI_dk_Open>();
		open.Open_Panel_ID = 12;
		open.gameObject.AddComponent<UIButton>();
		UI_dk_Close close = Scene.Make<UI_dk_Close>();
		close.Close_Panel_ID = 12;
		// The flag is cleared and GameReTurn_All called so the panel starts hidden, which the
		// first assertion checks.
		UI_all.Panel_Artifact_on = false;
		Game.GameReTurn_All();
		Host.Frame();
		Assert.False(ui.Panel_Artifact.gameObject.activeSelf);

		Host.Click(open.gameObject);
		Host.Frame();
		Assert.True(ui.Panel_Artifact.gameObject.activeSelf);
		Assert.True(ui.Panel_Artifact.GetComponent<TweenScale>().Forward);

		Host.Click(close.gameObject);
		Host.Frame();
		Assert.False(ui.Panel_Artifact.gameObject.activeSelf);
	}

	[Fact]
	public void TabButtonSwitchesTabOnlyInMainScene()
	{
		UI_Tab_Button tab = Scene.Make<UI_Tab_Button>();
		tab.Num = 3;
		Host.Click(tab.gameObject);
		Host.Frame();
		Assert.Equal(3, UI_all.Bottom_Tab_ID);
		Assert.True(ui.Panel_Bottom_Tab_3.gameObject.activeSelf);
		Assert.False(ui.Panel_Bottom_Tab_1.gameObject.activeSelf);

		// With Scene_Num set to 2 the click must leave the tab ID at 3.
		Game.Scene_Num = 2;
		tab.Num = 5;
		Host.Click(tab.gameObject);
		Host.Frame();
		Assert.Equal(3, UI_all.Bottom_Tab_ID);
	}

	[Fact]
	public void TipPanelShowsTextWrittenThroughEitherName()
	{
		UI_all.Panel_3JDK_Tip_on = true;
		UI_all.Panel_3JDK_Tip_Text = "tip";
		Game.GameReTurn_All();
		Host.Frame();
		Assert.True(ui.Panel_BRINOVO_Tip.gameObject.activeSelf);
		Assert.Equal("tip", ui.Label_BRINOVO_Tip_Text.text);
	}

	[Fact]
	public void SceneChangeRequestSpawnsTheTransitionOnce()
	{
		Game.Scene_ToNext = true;
		Host.Frame();
		// One frame consumes the request, clearing Scene_ToNext, and exactly one transition clone
		// must exist.
		Assert.False(Game.Scene_ToNext);
		Assert.Single(Host.Objects.FindAll(o => o.name == "ToNext_obj(Clone)"));
	}
}

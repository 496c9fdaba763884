/*
 * Checks the settings, sound, rename, store and help buttons by building each as a scene object,
 * clicking it through Host and stepping frames until the effect shows on labels, statics or
 * PlayerPrefs. The constructor restores every static with Scene.Reset, then GameReTurn_All and one
 * frame bring the new UI_all to its starting state. Button<T> attaches the UIButton that clicks
 * need and sets Num, and Click asserts the click was taken and runs one frame.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
	readonly UI_all ui;

	public SettingsTests()
	{
		Scene.Reset();
		ui = Scene.Make<UI_all>();
		Game.GameReTurn_All();
		Host.Frame();
	}

	// A scene object carrying T and the UIButton its clicks go through.
	static T Button<T>(int num) where T : Component, new()
	{
		T c = Scene.Make<T>();
		c.gameObject.AddComponent<UIButton>();
		// Num is set by reflection because T is only known to be a Component; a button type
		// without a public Num field makes GetField return null and this line throw.
		typeof(T).GetField("Num").SetValue(c, num);
		return c;
	}

	static void Click(Component button)
	{
		// A refused click fails the test here, so clicks that are meant to be refused call
		// Host.Click directly.
		Assert.True(Host.Click(button.gameObject));
		Host.Frame();
	}

	[Fact]
	public void SpeedButtonGoesToX3OnlyWhilePactRunsAndBackAfterIt()
	{
		UI_button_say speed = Button<UI_button_say>(1);
		Click(speed);
		Assert.Equal("x2", speed.label_text.text);
		Click(speed);
		Assert.Equal("x1", speed.label_text.text);

		// With pact time left, two clicks from x1 reach x3; once the timer is zero the next click
		// puts the time scale back to 1.
		Game.Vip_timer = 60;
		Click(speed);
		Click(speed);
		Assert.Equal("x3", speed.label_text.text);
		Game.Vip_timer = 0;
		Click(speed);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutesMusicAndSounds()
	{
		// A stored 1 for both settings leaves music and sounds muted at start; after the click
		// both keys read 0, as the sum below checks.
		PlayerPrefs.SetInt("Set_music", 1);
		PlayerPrefs.SetInt("Set_sound", 1);
		Scene.Make<Game>();
		AudioSource music = Scene.Make<Set_Music>().gameObject.AddComponent<AudioSource>();
		AudioSource sound = Scene.Make<Set_Sound>().gameObject.AddComponent<AudioSource>();
		UI_button_say button = Button<UI_button_say>(2);
		Host.Frame();
		Assert.True(music.mute && sound.mute);
		Assert.Equal("UI_say_button2_off", button.button_di.spriteName);

		Click(button);
		Host.Frames(50);
		Assert.False(music.mute || sound.mute);
		Assert.Equal("UI_say_button2_over", button.button_di.spriteName);
		Assert.Equal(0, PlayerPrefs.GetInt("Set_music", 1) + PlayerPrefs.GetInt("Set_sound", 1));

		Click(button);
		Host.Frames(50);
		Assert.True(music.mute && sound.mute);
	}

	[Fact]
	public void AutoBattleButtonTogglesOnlyInBattle()
	{
		// Scene 2 allows auto battle, while scene 9 refuses it with a tip and leaves the flag off.
		Game.Scene_Num = 2;
		UI_fire_User_Skill_button.AutoSkill_on = false;
		UI_button_say auto = Button<UI_button_say>(4);
		Click(auto);
		Assert.True(UI_fire_User_Skill_button.AutoSkill_on);
		Assert.Equal("UI_say_button4_off", auto.button_di.spriteName);
		Assert.Contains("已开启自动战斗", ui.Label_BRINOVO_Tip_Text.text);
		Click(auto);
		Assert.False(UI_fire_User_Skill_button.AutoSkill_on);

		Game.Scene_Num = 9;
		Click(auto);
		Assert.False(UI_fire_User_Skill_button.AutoSkill_on);
		Assert.Contains("此场景无法使用自动战斗", ui.Label_BRINOVO_Tip_Text.text);
	}

	[Fact]
	public void TipButtonShowsItsText()
	{
		UI_button_tip tip = Scene.Make<UI_button_tip>();
		tip.Tip = "灵魂可用于购买道具";
		Click(tip);
		Assert.True(ui.Panel_BRINOVO_Tip.gameObject.activeSelf);
		Assert.Equal(Game.Color_White + "灵魂可用于购买道具", ui.Label_BRINOVO_Tip_Text.text);
	}

	[Fact]
	public void MessageLogShowsLinesAndWarNews()
	{
		UI_say log = Scene.Make<UI_say>();
		Host.Frame();
		UI_say.Say("你好");
		Host.Frame();
		Assert.EndsWith("\n你好", log.label_say1.text);
		// War news arrives later, so RunUntil steps frames until a line shows, up to the limit of
		// 1000 it is given.
		Assert.True(Host.RunUntil(() => log.label_say1.text.Contains("[战报]"), 1000, 1f));
	}

	[Fact]
	public void RenameSavesTheViewedWarriorsNameOnlyWhenTyped()
	{
		PlayerPrefs.SetInt("Warrior_P3_Have", 1);
		PlayerPrefs.SetString("Warrior_P3_Name", "暗黑剑士");
		UI_all.Panel_View_on = true;
		UI_dk_View view = Scene.Make<UI_dk_View>();
		UIInput input = new GameObject("input_Name").AddComponent<UIInput>();
		UI_dk_ReName open = Button<UI_dk_ReName>(2);
		UI_dk_ReName confirm = Button<UI_dk_ReName>(1);
		open.input_Name = confirm.input_Name = input;
		confirm.Panel_ReName = ui.Panel_ReNameWarrior.gameObject;
		Host.Frame();
		// Until View_User_ID names a warrior, here 3, which PlayerPrefs marks as owned, the rename
		// button stays disabled.
		Assert.False(open.GetComponent<UIButton>().isEnabled);

		UI_all.View_User_ID = 3;
		Host.Frame();
		Click(open);
		Assert.True(ui.Panel_ReNameWarrior.gameObject.activeSelf);
		Assert.Equal("暗黑剑士", input.value);
		// An emptied input makes the confirm click refused, so nothing is saved until a name is
		// typed.
		input.value = "";
		Host.Frame();
		Assert.False(Host.Click(confirm.gameObject));

		input.value = "黑骑士";
		Host.Frame();
		Click(confirm);
		Assert.Equal("黑骑士", PlayerPrefs.GetString("Warrior_P3_Name"));
		Assert.False(ui.Panel_ReNameWarrior.gameObject.activeSelf);
		Assert.Equal("Lv.1 黑骑士", view.label_name[3].text);
	}

	[Fact]
	public void RenameCastleShowsOnMainCity()
	{
		Scene.Make<Game>();
		UI_tab1 city = Scene.Make<UI_tab1>();
		UIInput input = new GameObject("input_Name").AddComponent<UIInput>();
		UI_dk_ReName open = Button<UI_dk_ReName>(2);
		// TagID 7 makes this open button work on the castle name, so the input starts with the
		// current castle name.
		open.TagID = 7;
		UI_dk_ReName confirm = Button<UI_dk_ReName>(1);
		open.input_Name = confirm.input_Name = input;
		Host.Frame();
		Click(open);
		Assert.Equal("永恒之地", input.value);
		input.value = "深渊城";
		Host.Frame();
		Click(confirm);
		Host.Frame();
		Assert.Equal("深渊城", PlayerPrefs.GetString("Castle_Name"));
		Assert.Equal("深渊城", city.label_name.text);
	}

	[Fact]
	public void FirstRunForcesNamingPanelAndSavesPlayerName()
	{
		UI_dk_ReName first = Scene.Make<UI_dk_ReName>();
		first.Panel_ReName.SetActive(false);
		UIInput input = new GameObject("input_Name").AddComponent<UIInput>();
		UI_dk_ReName confirm = Button<UI_dk_ReName>(1);
		confirm.input_Name = input;
		confirm.Panel_ReName = first.Panel_ReName;
		// ReName_ID 0 makes the next frame reopen the naming panel that was hidden above.
		UI_dk_ReName.ReName_ID = 0;
		Host.Frame();
		Assert.True(first.Panel_ReName.activeSelf);

		input.value = "魔王";
		Host.Frame();
		Click(confirm);
		Assert.Equal("魔王", PlayerPrefs.GetString("Player_Name"));
		Assert.Equal("魔王", Player.Name);
		Assert.False(first.Panel_ReName.activeSelf);
	}

	[Fact]
	public void SettingsPagesShowItemsAndPactTime()
	{
		UI_dk_Open open = Scene.Make<UI_dk_Open>();
		open.Open_Panel_ID = 10;
		UI_dk_Set set = Scene.Make<UI_dk_Set>();
		UI_dk_Set_Tab game = Button<UI_dk_Set_Tab>(0), store = Button<UI_dk_Set_Tab>(1);
		UI_dk_Set_Items_button slot = Scene.Make<UI_dk_Set_Items_button>();
		slot.ItemsName = "Items_Hp";
		PlayerPrefs.SetInt("Items_Hp", 3);
		// 3725 seconds are 3600 + 120 + 5, one hour, two minutes and five seconds, shown on the
		// store tab as 01:02:05.
		Game.Vip_timer = 3725;
		Click(open);
		Assert.True(ui.Panel_Set.gameObject.activeSelf);
		Assert.True(set.Tab_0.gameObject.activeSelf);
		Assert.Equal("拥有 " + Game.Color_Yellow + "3", slot.label_num.text);

		Click(store);
		Host.Frames(50);
		Assert.False(set.Tab_0.gameObject.activeSelf);
		Assert.True(set.Tab_1.gameObject.activeSelf);
		Assert.Equal(new Color(1f, 0.8f, 0f), store.label_text.color);
		Assert.Equal("契约剩余时间 01:02:05", set.label_vipTimer.text);
		Assert.Equal(Game.Color_Green + "+50%", set.label_vipSoulUp.text);
	}

	[Fact]
	public void GiftPackPaysThenWaitsOutItsTimer()
	{
		UI_all.Panel_Set_on = true;
		UI_dk_Set.Set_TabID = 1;
		Scene.Make<Game>();
		UI_dk_Set_Store_button pack = Button<UI_dk_Set_Store_button>(3);
		UI_dk_Set_Store_button vipPack = Button<UI_dk_Set_Store_button>(5);
		// With both pack timers at zero pack 3 can be bought, while pack 5 is still disabled on
		// the first frame.
		Game.Libao1_timer = Game.Libao3_timer = 0;
		Host.Frame();
		Assert.False(vipPack.GetComponent<UIButton>().isEnabled);

		Click(pack);
		// The pack grants one to four HP items; its label then counts down from 09:59 and clicks
		// are refused until RunUntil sees the button enabled again.
		Assert.InRange(PlayerPrefs.GetInt("Items_Hp"), 1, 4);
		Assert.True(ui.Panel_BRINOVO_Tip.gameObject.activeSelf);
		Assert.Equal("09:59", pack.label_text.text);
		Assert.False(Host.Click(pack.gameObject));
		Assert.True(Host.RunUntil(() => pack.GetComponent<UIButton>().isEnabled, 700, 1f));
	}

	[Fact]
	public void VersionGiftIsPaidOnce()
	{
		UI_all.Panel_Set_on = true;
		UI_dk_Set.Set_TabID = 1;
		Scene.Make<Game>();
		UI_dk_Set_Store_button gift = Button<UI_dk_Set_Store_button>(7);
		Host.Frame();
		Click(gift);
		Assert.Equal(10000, PlayerPrefs.GetInt("Soul"));
		Assert.Equal("获得 10000个灵魂", ui.Label_BRINOVO_Tip_Text.text);
		Assert.False(Host.Click(gift.gameObject));

		// Even with Libao5_save cleared and Game made again, a refresh forced through ReTurn must
		// leave the paid gift disabled.
		Game.Libao5_save = 0;
		Scene.Make<Game>();
		UI_dk_Set_Store_button.ReTurn = true;
		Host.Frame();
		Assert.False(gift.GetComponent<UIButton>().isEnabled);
	}

	[Fact]
	public void LinksOpenTheirPages()
	{
		UI_dk_Set_Store_button review = Button<UI_dk_Set_Store_button>(11), devlog = Button<UI_dk_Set_Store_button>(12);
		UI_dk_Study heed = Button<UI_dk_Study>(1), forum = Button<UI_dk_Study>(3);
		// Each link button records its page in Application.LastOpenedURL, and the review link also
		// shows a tip.
		Click(review);
		Assert.Equal("https://games.example/app/100001", Application.LastOpenedURL);
		Assert.Equal("攻略评论", ui.Label_BRINOVO_Tip_Text.text);
		Click(devlog);
		Assert.Equal("https://devlog.example/space/100002", Application.LastOpenedURL);
		Click(heed);
		Assert.Equal("https://games.example/app/100001", Application.LastOpenedURL);
		Click(forum);
		Assert.Equal("https://games.example/app/100001/topic", Application.LastOpenedURL);
	}

	[Fact]
	public void StudyPromptShowsOnFirstThreeNamedLaunches()
	{
		PlayerPrefs.SetString("Player_Name", "魔王");
		// Each pass acts as a launch: flags reset, a new prompt made and destroyed after two
		// frames; with a name stored the panel shows on launches 1 to 3 only and the counter stops
		// at 3.
		for (int launch = 1; launch <= 4; launch++)
		{
			UI_all.Panel_Study_on = false;
			Game.GameReTurn_All();
			UI_dk_Study prompt = Scene.Make<UI_dk_Study>();
			Host.Frames(2);
			Assert.Equal(launch <= 3, ui.Panel_Study.gameObject.activeSelf);
			Object.Destroy(prompt.gameObject);
		}
		Assert.Equal(3, PlayerPrefs.GetInt("Study_temp"));
	}

	[Fact]
	public void NoticePanelOpensByIdAndIgnoreClosesIt()
	{
		UI_dk_Open open = Scene.Make<UI_dk_Open>();
		open.Open_Panel_ID = 17;
		UI_dk_Study ignore = Button<UI_dk_Study>(2);
		Click(open);
		Assert.True(ui.Panel_Ads.gameObject.activeSelf);
		Click(ignore);
		Assert.False(ui.Panel_Ads.gameObject.activeSelf);
		// Ignoring stores the current AppVersionID under Ads_temp and opens no page.
		Assert.Equal(Game.AppVersionID, PlayerPrefs.GetInt("Ads_temp"));
		Assert.Null(Application.LastOpenedURL);
	}
}

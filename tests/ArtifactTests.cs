/*
 * Exercises the artifact panel: which owned artifacts are listed, their names, bonus text, upgrade
 * costs and what upgrades take from PlayerPrefs. The constructor gives Game_Artifact a row
 * template from RowTemplate and puts its grid under the artifact panel; OpenTab opens panel 12 and
 * clicks a tab button, and Rows gathers the cloned rows sorted by ID. Ownership is seeded through
 * keys "<kind>_<slot>_lv" and "_slv", and the expected IDs follow (tab − 1) × 10 + slot, so tab 2
 * slot 10 is ID 20.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ArtifactTests
{
	readonly UI_all ui;
	readonly Game_Artifact artifact;

	public ArtifactTests()
	{
		Scene.Reset();
		ui = Scene.Make<UI_all>();
		artifact = Scene.Make<Game_Artifact>();
		// Rows are cloned from this template, and the clones are named "Artifact_lan(Clone)", the
		// name Rows looks for.
		artifact.Artifact_lan = RowTemplate();
		// Placing the grid under the panel makes its rows active in the hierarchy only while the
		// panel is.
		artifact.Grid_Tag.transform.SetParent(ui.Panel_Artifact.transform);
	}

	// The row prefab: a UI_dk_Artifact_lan with its icon, labels and the two buttons as children.
	static GameObject RowTemplate()
	{
		GameObject holder = new GameObject("prefabs");
		// The inactive holder makes the template inactive in the hierarchy, so GameObject.Find
		// skips it and it is not picked up as a listed row.
		holder.SetActive(false);
		UI_dk_Artifact_lan row = Scene.Make<UI_dk_Artifact_lan>();
		row.gameObject.name = "Artifact_lan";
		row.transform.SetParent(holder.transform);
		foreach (Component c in new Component[] { row.Icon, row.Label_name, row.Label_tip, row.Button_LvUp, row.Button_SlvUp })
			c.transform.SetParent(row.transform);
		// Num 0 is the level-up button and 1 the star-up button; each gets its script wired and
		// its label moved under the button.
		for (int num = 0; num < 2; num++)
		{
			UIButton b = num == 0 ? row.Button_LvUp : row.Button_SlvUp;
			UI_dk_Artifact_lan_button lb = b.gameObject.AddComponent<UI_dk_Artifact_lan_button>();
			lb.Num = num;
			Scene.Wire(lb);
			lb.label_text.transform.SetParent(b.transform);
		}
		return row.gameObject;
	}

	static UI_dk_Artifact_lan[] Rows()
	{
		// Matching on the clone name leaves out the template itself, and ordering by ID makes
		// index 0 the lowest ID.
		return Host.Objects.Where(o => o.name == "Artifact_lan(Clone)").Select(o => o.GetComponent<UI_dk_Artifact_lan>()).OrderBy(r => r.ID).ToArray();
	}

	// Opens the panel with its open button and picks tab num with its tab button; one slot is checked per frame.
	static void OpenTab(int num)
	{
		UI_dk_Open open = Scene.Make<UI_dk_Open>();
		// Panel 12 is the artifact panel opened by these tests.
		open.Open_Panel_ID = 12;
		Host.Click(open.gameObject);
		UI_dk_Artifact_tab_button tab = Scene.Make<UI_dk_Artifact_tab_button>();
		tab.gameObject.AddComponent<UIButton>();
		tab.Num = num;
		Host.Frame();
		Host.Click(tab.gameObject);
		// Slots are checked one per frame, and 12 frames cover every slot used here, up to slot
		// 10.
		Host.Frames(12);
	}

	[Fact]
	public void TabListsTheOwnedArtifactsWithNamesAndBonuses()
	{
		PlayerPrefs.SetInt("all_1_lv", 10);
		PlayerPrefs.SetInt("hp_2_lv", 10);
		PlayerPrefs.SetInt("hp_2_slv", 1);
		PlayerPrefs.SetInt("hp_10_lv", 1);
		OpenTab(1);
		// all_1 on tab 1 lists ID 1; on tab 2, hp_2 and hp_10 give IDs 12 and 20.
		Assert.Equal(new[] { 1 }, Rows().Select(r => r.ID));

		OpenTab(2);
		UI_dk_Artifact_lan[] rows = Rows();
		Assert.Equal(new[] { 12, 20 }, rows.Select(r => r.ID));
		Assert.Equal(Game.Color_Yellow + "Lv.10 二号生命值加成", rows[0].Label_name.text);
		Assert.Equal(Game.Color_Grey + "提升" + Game.Color_Yellow + "30.0% " + Game.Color_Grey + "所有生命值加成", rows[0].Label_tip.text);
		Assert.Equal(Game.Color_White + "Lv.1 十号生命值加成", rows[1].Label_name.text);
		Assert.Equal(Game.Color_White + "所有生命值加成 " + Game.Color_Yellow + "40.4%", artifact.label_tip.text);
		// Compared to four decimal places, as float sums are not exact.
		Assert.Equal(0.404f, Game_Artifact.Artifact_Hp, 4);

		PlayerPrefs.SetInt("npcmdefdown_1_lv", 1);
		OpenTab(17);
		// Tab 17's tip is a flat 100 off magic defence rather than a percentage.
		Assert.Equal(Game.Color_Grey + "削减" + Game.Color_Purple + "100" + Game.Color_Grey + "所有勇者魔法防御力", Rows().Single().Label_tip.text);
	}

	[Fact]
	public void ShardsLevelUpAndFruitStarsUpAnArtifact()
	{
		PlayerPrefs.SetInt("hp_2_lv", 5);
		PlayerPrefs.SetInt("Items_ArtifactUp", 100);
		PlayerPrefs.SetInt("Items_WorldTreeFruit", 20);
		OpenTab(2);
		UI_dk_Artifact_lan row = Rows().Single();
		UI_dk_Artifact_lan_button lvUp = row.Button_LvUp.GetComponent<UI_dk_Artifact_lan_button>();
		UI_dk_Artifact_lan_button slvUp = row.Button_SlvUp.GetComponent<UI_dk_Artifact_lan_button>();
		// At level 5 the next level costs 40 shards, and the first star costs 20 fruit.
		Assert.Equal("40 碎片", lvUp.label_text.text);
		Assert.Equal("20 果实", slvUp.label_text.text);

		Assert.True(Host.Click(row.Button_LvUp.gameObject));
		Host.Frames(3);
		// 100 − 40 = 60 shards, and the bonus at level 6 is 0.12, that is 0.02 per level.
		Assert.Equal(60, PlayerPrefs.GetInt("Items_ArtifactUp"));
		Assert.Equal(Game.Color_White + "Lv.6 二号生命值加成", row.Label_name.text);
		Assert.Equal(0.12f, Game_Artifact.Artifact_Hp, 4);

		Assert.True(Host.Click(row.Button_SlvUp.gameObject));
		Host.Frames(3);
		Assert.Equal(0, PlayerPrefs.GetInt("Items_WorldTreeFruit"));
		Assert.Equal(1, PlayerPrefs.GetInt("hp_2_slv"));
		// All 20 fruit are spent, and the first star lifts 0.12 to 0.18.
		Assert.Equal(0.18f, Game_Artifact.Artifact_Hp, 4);
		// After level 6 and one star the next level costs 46 shards.
		Assert.Equal("46 碎片", lvUp.label_text.text);
	}

	[Fact]
	public void UpgradesAreRefusedWhenShortOrAtTheTop()
	{
		PlayerPrefs.SetInt("hp_1_lv", 100);
		PlayerPrefs.SetInt("hp_1_slv", 3);
		PlayerPrefs.SetInt("hp_2_lv", 1);
		PlayerPrefs.SetInt("Items_ArtifactUp", 15);
		PlayerPrefs.SetInt("Items_WorldTreeFruit", 19);
		OpenTab(2);
		UI_dk_Artifact_lan[] rows = Rows();
		// Every button is refused: the first row is at its top, level 100 and star 3, and the
		// second row is short of what it needs.
		foreach (UIButton b in rows.SelectMany(r => new[] { r.Button_LvUp, r.Button_SlvUp }))
			Assert.False(Host.Click(b.gameObject));
		Assert.Equal("已满级", rows[0].Button_LvUp.GetComponent<UI_dk_Artifact_lan_button>().label_text.text);
		Assert.Equal("已满级", rows[0].Button_SlvUp.GetComponent<UI_dk_Artifact_lan_button>().label_text.text);
		// The second row needs 16 shards and 20 fruit, against the 15 and 19 held.
		Assert.Equal("16 碎片", rows[1].Button_LvUp.GetComponent<UI_dk_Artifact_lan_button>().label_text.text);
		Assert.Equal("20 果实", rows[1].Button_SlvUp.GetComponent<UI_dk_Artifact_lan_button>().label_text.text);
		Host.Frames(3);
		Assert.Equal(15, PlayerPrefs.GetInt("Items_ArtifactUp"));
		Assert.Equal(19, PlayerPrefs.GetInt("Items_WorldTreeFruit"));
		// Neither stock nor level changed, so the refused clicks spent nothing.
		Assert.Equal(100, PlayerPrefs.GetInt("hp_1_lv"));
		Assert.Equal(1, PlayerPrefs.GetInt("hp_2_lv"));
	}

	[Fact]
	public void EnemyDropAddsTheArtifactToTheOpenList()
	{
		OpenTab(2);
		Assert.Empty(Rows());

		// As an enemy in world 10 drops it: tab 2, slot 10.
		Game_Artifact.GetArtifact(20);
		// Called directly instead of through an enemy; the frames let the slot scan add the row.
		Host.Frames(12);
		Game_Artifact.GetArtifact(20);
		Host.Frames(12);
		UI_dk_Artifact_lan row = Rows().Single();
		Assert.Equal(20, row.ID);
		// Two drops give level 2, and slot 10's bonus is 0.2 at that level.
		Assert.Equal(Game.Color_White + "Lv.2 十号生命值加成", row.Label_name.text);
		Assert.Equal(0.2f, Game_Artifact.Artifact_Hp, 4);
	}
}

/*
 * Exercises the start screen's loading label and its switch to the playing scene; parallel test
 * runs are turned off for the assembly because every test shares the static state that Scene.Reset
 * and Host rewrite.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartScreenTests
{
	static (Scene_Start start, GameObject skip) BuildStartScreen()
	{
		Scene.Reset();
		Scene_Start start = new GameObject("Scene_Start").AddComponent<Scene_Start>();
		start.label_toNext = new GameObject("label_toNext").AddComponent<UILabel>();
		GameObject skip = new GameObject("Button_Skip");
		// A second Scene_Start with Num 1 serves as the skip button.
		skip.AddComponent<Scene_Start>().Num = 1;
		return (start, skip);
	}

	[Fact]
	public void LoadingCountsToHundredAndActivatesPlaying()
	{
		var (start, _) = BuildStartScreen();
		string loaded = null;
		Host.SceneLoaded += name => loaded = name;
		// After 900 frames loading has not begun on its own and the label is still empty; RunUntil
		// then waits for the load, which ends with the label at 100%.
		Host.Frames(900);
		Assert.True(string.IsNullOrEmpty(start.label_toNext.text));
		Assert.True(Host.RunUntil(() => loaded != null));
		Assert.Equal("[ 读取中...100% ]", start.label_toNext.text);
		Assert.Equal("playing", loaded);
		Assert.Equal("playing", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SkipButtonStartsLoadingAtOnce()
	{
		var (start, skip) = BuildStartScreen();
		Host.Frame();
		Assert.True(Host.Click(skip));
		string loaded = null;
		Host.SceneLoaded += name => loaded = name;
		Assert.True(Host.RunUntil(() => loaded == "playing", 200));
		Assert.Equal("[ 读取中...100% ]", start.label_toNext.text);
	}
}

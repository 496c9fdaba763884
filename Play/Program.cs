// The host's part for the first scene: it builds the start screen as the scene holds it,
// runs frames on the engine stand-in and prints the loading label until "playing" activates.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Host.Reset();
		string loaded = null;
		Host.SceneLoaded += name => loaded = name;

		GameObject title = new GameObject("Scene_Start");
		Scene_Start start = title.AddComponent<Scene_Start>();
		start.Num = 0;
		start.label_toNext = new GameObject("label_toNext").AddComponent<UILabel>();
		GameObject skip = new GameObject("Button_Skip");
		skip.AddComponent<Scene_Start>().Num = 1;
		UILabel label = start.label_toNext;

		if (Array.IndexOf(args, "--skip") >= 0)
		{
			Host.Frame();
			Host.Click(skip);
			Console.WriteLine("skip clicked");
		}
		string shown = label.text;
		for (int frame = 0; frame < 100000 && loaded == null; frame++)
		{
			Host.Frame();
			if (label.text != shown)
			{
				shown = label.text;
				Console.WriteLine(shown);
			}
		}
		Console.WriteLine(loaded == null ? "the scene did not load" : "scene activated: " + loaded);
		return loaded == "playing" ? 0 : 1;
	}
}
